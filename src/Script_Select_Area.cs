/*
 * Keeps one chosen area, shows only that area's object from OB_SELECT_AREA and, once an area other
 * than 0 is chosen, lets togo_area store it as the stage element and load the loading scene.
 */
using UnityEngine;

public class Script_Select_Area : MonoBehaviour {
	
	private int Now_Selected_Area;
	
	public UnityEngine.GameObject [] OB_SELECT_AREA = new UnityEngine.GameObject[6] ;
	
	public UISprite Sprite_alpha_btn_go;
	
	// Use this for initialization
	void Awake () 
	{
		Now_Selected_Area = 0;
		
		SetUI_Area();
	}
	
	void Start(){
		FrameManager.instance.SetFrame();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void Select_Area ( int area_numb_)
	{
		Now_Selected_Area = area_numb_;
		
		SetUI_Area();
		
	}
	
	void SetUI_Area(){
		for (int i = 0 ; i < OB_SELECT_AREA.Length ; i ++ )
		{
			OB_SELECT_AREA[i].SetActive(false);
		}
		
		OB_SELECT_AREA[Now_Selected_Area].SetActive(true);
		
		// Index 0 means nothing chosen yet: the go button is dimmed to 0.3 alpha, matching
		// togo_area, which does nothing for 0.
		if(Now_Selected_Area == 0){
			Sprite_alpha_btn_go.alpha = 0.3f;
		}
		else
		{
			Sprite_alpha_btn_go.alpha = 1f;
		}
	}
	
	void togo_area(){
		if(Now_Selected_Area != 0){
			DataManager.Instance.gameData.Now_Stage = 1;
			DataManager.Instance.gameData.NOW_STAGE_ELEMENTAL = Now_Selected_Area;
			DataManager.Instance.SaveData();
			Application.LoadLevel("5_Loading_tolobby_move");
		}
	}
}
