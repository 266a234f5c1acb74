/*
 * Shows the ticket maximum, the time value with a localized suffix, and the stage value with its
 * added range, all read from DataBaseScript on the first Start and on each later enable.
 */
using UnityEngine;

public class Btn_Frame_Rush : MonoBehaviour 
{
	public bool StartBool;

	public UILabel Label_Max;
	public UILabel Label_Cooltime;
	public UILabel Label_Stage;
	
	private int Max_Rush;
	private int Time_Rush;
	private int Stage_Rush;
	private int Added_Stage_Rush;
	
	void Start()
	{
		if(!StartBool)
		{
			SetUI();
			StartBool = true;
		}
	}
	
	void OnEnable()
	{
		if(StartBool)
		{
			SetUI();
		}
	}
	
	void SetUI()
	{
		Max_Rush = DataBaseScript.instance.MAX_FASTMOVE_TICKET();
		Time_Rush = DataBaseScript.instance.MAX_TIME_FASTMOVE();
		Stage_Rush = DataBaseScript.instance.GetData_FastMove_Stage();
		Added_Stage_Rush = DataBaseScript.instance.GetData_FastMove_Stage_Added();
		
		Label_Max.text = "" + Max_Rush;
		Label_Cooltime.text = "" + Time_Rush + "" + DataTableManager.Instance.GetLanguageData(250);
		// With stage 10 and added 3 this reads "10 + (0 ~ 3)".
		Label_Stage.text = "" + Stage_Rush + " + (0 ~ " + Added_Stage_Rush + ")";
	}
}
