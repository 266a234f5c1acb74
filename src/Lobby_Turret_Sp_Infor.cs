/*
 * On each enable, writes the name and value text for special indices 1 to 15 into the matching
 * label slots. Slot 0 is left untouched, so both arrays need at least 16 entries.
 */
using UnityEngine;

public class Lobby_Turret_Sp_Infor : MonoBehaviour {
	//Infor
	public UILabel[] Label_Sp_Name;
	public UILabel[] Label_Sp_Value;

	// Use this for initialization
	void Start () {
	
	}
	void OnEnable(){
		SetUI_Enable();
	}
	void SetUI_Enable(){
		//sp_index
		for(int i=1;i<16;i++){
			Label_Sp_Name[i].text = string.Empty + DataBaseScript.instance.Get_Name_Sp(i);
			Label_Sp_Value[i].text = string.Empty + DataBaseScript.instance.Get_Name_Sp_Value(i);
		}
	}
}
