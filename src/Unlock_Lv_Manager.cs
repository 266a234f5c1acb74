/*
 * Holds the player levels at which lobby buttons and tabs unlock, and turns a level into the three
 * text lines of an unlock popup. Other scripts reach it through the static instance set in Awake.
 * The level checks read the thresholds through that instance.
 */
using UnityEngine;


public class Unlock_Lv_Manager : MonoBehaviour 
{
	
	/// <summary>
	/// This is null until Awake runs, and with several managers the last one to wake wins.
	/// </summary>
	public static Unlock_Lv_Manager instance;

	
	public int LV_0_MONSTER_BTN;
	public int LV_1_LAB_BTN;
	public int LV_2_TRAINER_BTN;
	public int LV_3_SHOP_BTN;
	public int LV_8_BATTLE_BTN;
 
	public int LV_RUNE_TAP; 
	public int LV_SKILL_TAP; 
	public int LV_TRAININGBOOK_TAP; 
	public int LV_SHOP_ITEM_TAP; 
	public int LV_SHOP_MONSTER_TAP; 
	

	public int LV_BATTLE_2_TAP;	
	public int LV_BATTLE_3_TAP;	
	public int LV_BATTLE_4_TAP;	
	public int LV_BATTLE_5_TOWER;	
	 
 
	public int LV_RETURN;
	 
	public int LV_RUSH;
	
	public int LV_EVENT_7;
	/// <summary>
	/// Only this field and the next two have code defaults; the others start at 0 unless set in the
	/// Inspector.
	/// </summary>
	public int LV_QUEST_FIRST_GET_EVOL = 7;
	public int LV_AUTO_MAKE = 5;
	public int LV_MAGICSHOP_TAP = 5;

	// Use this for initialization
	void Awake( )  
	{
		instance = this;
		SetIOS();
	}

	void SetIOS()
	{
		
	}


	#region GET_UNLOCK_POP_Value

	/// <summary>
	/// Tests the level against the thresholds in written order and fills the array from the first
	/// match only. For example, if LV_1_LAB_BTN and LV_MAGICSHOP_TAP were both 5, level 5 would
	/// return the lab text.
	/// </summary>
	public string[] Get_Unlock_String_By_Level(int level_p_)
	{
		// A level that matches no threshold gets these three empty strings, never null.
		string[] result = new string[3] {string.Empty,string.Empty,string.Empty}; 

		 
		//0번
		if(level_p_ == LV_0_MONSTER_BTN )
		{

			result[0] = "["+DataTableManager.Instance.GetLanguageData(542)+"]";
			result[1] = string.Empty+DataTableManager.Instance.GetLanguageData(464);
			result[2] = string.Empty;

		}
		//1번
		else if(level_p_ == instance.LV_1_LAB_BTN )
		{

			result[0] = "["+DataTableManager.Instance.GetLanguageData(542) +"]";
			result[1] = string.Empty+DataTableManager.Instance.GetLanguageData(65);
			result[2] = string.Empty+DataTableManager.Instance.GetLanguageData(24);

		}


		//2번	
		else if(level_p_ == instance.LV_2_TRAINER_BTN )
		{

			result[0] = "["+DataTableManager.Instance.GetLanguageData(542) +"]";
			result[1] = string.Empty+DataTableManager.Instance.GetLanguageData(465);
			result[2] = string.Empty ;

		}
		 
		//스킬탭 		
		else if(level_p_ == instance.LV_SKILL_TAP )
		{

			result[0] = "["+DataTableManager.Instance.GetLanguageData(542) +"]";
			result[1] = string.Empty+DataTableManager.Instance.GetLanguageData(86);
			result[2] = string.Empty ;

		}
		 
		//8번	 
		else if(level_p_ == instance.LV_8_BATTLE_BTN )
		{

			result[0] = "["+DataTableManager.Instance.GetLanguageData(542) +"]";
			result[1] = DataTableManager.Instance.GetLanguageData(507)+"("+DataTableManager.Instance.GetLanguageData(533)+")";
			result[2] = string.Empty ;

		}		
		//2스테이지
		else if(level_p_ == instance.LV_BATTLE_2_TAP )
		{

			result[0] = "["+DataTableManager.Instance.GetLanguageData(542) +"]";
			result[1] = DataTableManager.Instance.GetLanguageData(507)+"("+DataTableManager.Instance.GetLanguageData(534)+")";
			result[2] = string.Empty +DataTableManager.Instance.GetLanguageData(488);


		}					
		//3
		else if(level_p_ == instance.LV_BATTLE_3_TAP )
		{

			result[0] = "["+DataTableManager.Instance.GetLanguageData(542) +"]";
			result[1] = DataTableManager.Instance.GetLanguageData(507)+"("+DataTableManager.Instance.GetLanguageData(535)+")";
			result[2] =  string.Empty ;


		}		
		
		//5층
		else if(level_p_ == instance.LV_BATTLE_5_TOWER )
		{

			result[0] = "["+DataTableManager.Instance.GetLanguageData(542) +"]";
			
			result[1] = DataTableManager.Instance.GetLanguageData(507)+"("+DataTableManager.Instance.GetLanguageData(537)+")"; 
			result[2] =  string.Empty ;


		}		
	
		//특별훈련탭
		else if(level_p_ == instance.LV_TRAININGBOOK_TAP )
		{ 

			result[0] = "["+DataTableManager.Instance.GetLanguageData(542) +"]";
			
			result[1] = string.Empty+DataTableManager.Instance.GetLanguageData(115); 
			result[2] =  string.Empty ;


		}		
		else if(level_p_ == instance.LV_QUEST_FIRST_GET_EVOL )
		{
			
			// With the default 7 and no earlier field equal to 7, level 7 gives the bracketed
			// heading, text 437 and an empty third line.
			result[0] = "["+DataTableManager.Instance.GetLanguageData(542) +"]";
			
			result[1] = string.Empty+DataTableManager.Instance.GetLanguageData(437); 
			result[2] =  string.Empty ;
		}		

		else if(level_p_ == instance.LV_RETURN )//귀환주문서
		{
			
			result[0] = "["+DataTableManager.Instance.GetLanguageData(542) +"]";
			
			result[1] = string.Empty+DataTableManager.Instance.GetLanguageData(141); 
			result[2] =  string.Empty ;
		}		
		else if(level_p_ == instance.LV_MAGICSHOP_TAP )
		{
			
			result[0] = "["+DataTableManager.Instance.GetLanguageData(542) +"]";
			
			result[1] = string.Empty+DataTableManager.Instance.GetLanguageData(599); 
			result[2] = string.Empty+DataTableManager.Instance.GetLanguageData(452); 
		}



		// LV_3_SHOP_BTN, LV_RUNE_TAP, LV_SHOP_ITEM_TAP, LV_SHOP_MONSTER_TAP, LV_BATTLE_4_TAP,
		// LV_RUSH, LV_EVENT_7 and LV_AUTO_MAKE are never tested here.
		return result;
	}
	#endregion

}
