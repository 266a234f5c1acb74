/*
 * Drives one of six upgrade rows for the Mergemon selected in the lobby. Numb picks the bonus stat
 * the row reads (damage, hp, crit rate, defense, crit damage or true damage percent), along with
 * its saved plus level and the element stone balance used to pay. SetUI shows the current and next
 * percent and the stone price, then either the upgrade button, the max marker, or a locked panel
 * when the grade is below Value_Need_star. It runs only on the first Start and on each enable,
 * because Update does nothing.
 */
using UnityEngine;

public class Btn_Upgrade_Mergemon : MonoBehaviour
{
	/// <summary>
	/// Valid values are 1 to 6; any other value leaves the level, balance and both percents at
	/// zero.
	/// </summary>
	public int Numb;

	private int Index_ = 1;
	public bool StartBool;

	public UILabel Label_Name;
	public UILabel Label_Lv;
	public UILabel Label_UpgradePrice;

	public UILabel Label_Value;
	
	private float Time_Repeat = 1f;
	private float Stream_Time;
	public UISprite Sprite_Upgrade;
	public UISprite Sprite_Stone;
	
	// OB_UI
	public GameObject UI_ACTIVE;
	public GameObject UI_LOCKED;
	public GameObject Btn_Upgrade;
	public GameObject Btn_Max;

	// 변수 
	private int This_Lv;
	/// <summary>
	/// Grade the Mergemon must reach before this row unlocks; for example, 3 with grade 2 shows
	/// UI_LOCKED.
	/// </summary>
	public int Value_Need_star;
	private int Value_Now_star;
	private double Value_Need;
	private double Value_Now;

	private string f_string;
	private string b_string;
	
	private float Now_Data;
	private float Next_Data;

	// Bool
	private bool Bool_Unlocked;
	private string string_sprite_stone;

	private int Elemental_type;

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
		Index_ = GameScript_Lobby_MMS.instance.State_Mergemon_T_Select_Numb;

		// A lobby selection of 0 is replaced by Mergemon 12 before the table lookup.
		if(Index_ == 0)
		{
			Index_ = 12;
		}

		Elemental_type = DataTableManager.Instance.refMergemon[Index_].MM_ELEMENTAL;

		if(Index_ == 0)
		{
			Index_ = 1;
		}

		This_Lv = 0;
		Value_Now = 0;
		
		Now_Data = 0;
		Next_Data = 0;

		switch(Numb)
		{
		case 1:
			// Lv 
			This_Lv = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_1[Index_];
			// All six cases pay with the stone of the Mergemon's element, so only the level array
			// and the percent function differ.
			Value_Now = GameScript_Lobby_MMS.instance.Now_Ele_Stone(Elemental_type);
			Now_Data = DataBaseScript.instance.Get_Plus_Damage_Persent_By_Lv(This_Lv);
			Next_Data = DataBaseScript.instance.Get_Plus_Damage_Persent_By_Lv(This_Lv+1);
			break;
		case 2:
			This_Lv = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_2[Index_];
			Value_Now = GameScript_Lobby_MMS.instance.Now_Ele_Stone(Elemental_type);
			Now_Data = DataBaseScript.instance.Get_Plus_Hp_Persent_By_Lv(This_Lv);
			Next_Data = DataBaseScript.instance.Get_Plus_Hp_Persent_By_Lv(This_Lv+1);
			break;
		case 3:
			This_Lv = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_3[Index_];
			Value_Now = GameScript_Lobby_MMS.instance.Now_Ele_Stone(Elemental_type);
			Now_Data = DataBaseScript.instance.Get_Plus_Cri_Per_Persent_By_Lv(This_Lv);
			Next_Data = DataBaseScript.instance.Get_Plus_Cri_Per_Persent_By_Lv(This_Lv+1);
			break;
		case 4:
			This_Lv = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_4[Index_];
			Value_Now = GameScript_Lobby_MMS.instance.Now_Ele_Stone(Elemental_type);
			Now_Data = DataBaseScript.instance.Get_Plus_Defense_Persent_By_Lv(This_Lv);
			Next_Data = DataBaseScript.instance.Get_Plus_Defense_Persent_By_Lv(This_Lv+1);
			break;
		case 5:
			This_Lv = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_5[Index_];
			Value_Now = GameScript_Lobby_MMS.instance.Now_Ele_Stone(Elemental_type);
			Now_Data = DataBaseScript.instance.Get_Plus_Cri_Dam_Persent_By_Lv(This_Lv);
			Next_Data = DataBaseScript.instance.Get_Plus_Cri_Dam_Persent_By_Lv(This_Lv+1);
			break;
		case 6:
			This_Lv = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_6[Index_];
			Value_Now = GameScript_Lobby_MMS.instance.Now_Ele_Stone(Elemental_type);
			Now_Data = DataBaseScript.instance.Get_Plus_TrueDam_Persent_By_Lv(This_Lv);
			Next_Data = DataBaseScript.instance.Get_Plus_TrueDam_Persent_By_Lv(This_Lv+1);
			break;
		}

		// Stone Sprite
		Sprite_Stone.spriteName = "E_Stone_"+Elemental_type;
		Label_UpgradePrice.color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(Elemental_type);

		// 가격
		Value_Need = DataBaseScript.instance.Get_Price_Upgrade_Mergemon_Rare(This_Lv);
		
		f_string= "+";
		b_string = "%";
		
		Value_Now_star = Singleton<DataManager>.Instance.gameData.MergeMon_Grade[Index_];
		
		if(Value_Need_star <= Value_Now_star)
		{
			Bool_Unlocked = true;
		}
		else
		{
			Bool_Unlocked = false;
		}
		
		Label_Lv.text = "+"+This_Lv;
		
		if(Bool_Unlocked)
		{
			UI_ACTIVE.SetActive(true);
			UI_LOCKED.SetActive(false);

			// 데이터 
			Label_Value.text = "" + f_string + Now_Data + b_string + " -> [99ff00]" + f_string + Next_Data + b_string;

			// 가격
			Label_UpgradePrice.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Value_Need);
			
			if(DataBaseScript.instance.MAX_Upgrade_Elemental_Stone() > This_Lv)
			{
				Btn_Upgrade.SetActive(true);
				// The upgrade button gets Numb, the stat slot, rather than the Mergemon index.
				Btn_Upgrade.SendMessage("GetNumb_", Numb, SendMessageOptions.RequireReceiver);
				
				Btn_Max.SetActive(false);
			}
			else
			{
				Btn_Upgrade.SetActive(false);
				Btn_Max.SetActive(true);

				// 데이터 
				Label_Value.text = "[99ff00]" + f_string + Now_Data + b_string;
			}
		}
		else
		{
			UI_ACTIVE.SetActive(false);
			UI_LOCKED.SetActive(true);
		}
		
		CheckBtn();
	}
	
	void Update () 
	{
	}
	
	void CheckBtn()
	{
		// Only the sprite alpha reflects affordability here: 1 when the stones cover the price,
		// otherwise 0.4.
		if(Value_Need <= Value_Now)
		{
			Sprite_Upgrade.alpha = 1f;
		}
		else
		{
			Sprite_Upgrade.alpha = 0.4f;
		}
	}
}
