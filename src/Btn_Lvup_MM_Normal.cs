/*
 * Drives one row for levelling up the normal Mergemon chosen by Index_. SetUI reads the saved
 * level, owned count, unlock flag and gold, and fetches stats for the current and next level. It
 * then picks one of three layouts (upgradable, max level or locked) and ends with CheckBtn dimming
 * the upgrade sprite. SetUI runs on the first Start, on each later enable and about once a second
 * from Update, so the row follows gold and level changes without outside calls.
 */
using UnityEngine;

public class Btn_Lvup_MM_Normal : MonoBehaviour
{
	public int Index_ = 1;
	/// <summary>
	/// Unity calls OnEnable before the first Start, so while this is false OnEnable skips and Start
	/// does the first fill; after that, every re-enable refreshes the row.
	/// </summary>
	public bool StartBool;

	public UILabel Label_Name;
	public UILabel Label_Lv;
	public UILabel Label_UpgradePrice;

	public UILabel Label_Have;
	public UISprite Sprite_MM;

	/// <summary>
	/// Refresh period in seconds for Update; Stream_Time accumulates frame time toward it.
	/// </summary>
	private float Time_Repeat = 1f;
	private float Stream_Time;
	public UISprite Sprite_Upgrade;

	// OB_UI
	public GameObject Btn_Upgrade;
	public GameObject Btn_Lock;
	public GameObject Btn_Max;

	// 변수 
	private int This_Lv;
	private double Value_Need_Price;
	private double Value_Now_Have_Price;

	/// <summary>
	/// Slot 0 is damage, 1 is hp and 2 is defense, for the current level and the level above.
	/// </summary>
	public float[] Now_Data_ = new float[3];
	public float[] Next_Data_ = new float[3];
	public UILabel[] Label_Data;

	// Bool
	private bool Bool_Unlocked;
	private int Mergemon_Have;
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
		Elemental_type = DataTableManager.Instance.refMergemon[Index_].MM_ELEMENTAL;
		Sprite_MM.spriteName = "mm_"+Index_;
		Label_Name.text = "" + DataBaseScript.instance.Get_Name_Mergemon(Index_);
		
		This_Lv = 0;
		Value_Need_Price = 0;
		Value_Now_Have_Price  = 0;
		
		Now_Data_[0] = 0;
		Next_Data_[0] = 0;
		
		Now_Data_[1] = 0;
		Next_Data_[1] = 0;
		
		Now_Data_[2] = 0;
		Next_Data_[2] = 0;
		
		This_Lv = Singleton<DataManager>.Instance.gameData.MergeMon_Lv[Index_];
		Value_Now_Have_Price = GameScript_Lobby_MMS.instance.Now_Gold();
		Value_Need_Price = DataBaseScript.instance.Get_Price_Lvup_Mergemon_Normal(This_Lv);
		
		Mergemon_Have = DataBaseScript.instance.Check_Have_Normal_Mergemon(Index_);
		
		Now_Data_[0] = DataBaseScript.instance.Get_Damage_By_Lv(Index_, This_Lv);
		Now_Data_[1] = (float)DataBaseScript.instance.Get_Hp_By_Lv(Index_, This_Lv);
		Now_Data_[2] = DataBaseScript.instance.Get_Defense_By_Lv(Index_, This_Lv);
		
		Next_Data_[0] = DataBaseScript.instance.Get_Damage_By_Lv(Index_, This_Lv+1);
		Next_Data_[1] = (float)DataBaseScript.instance.Get_Hp_By_Lv(Index_, This_Lv+1);
		Next_Data_[2] = DataBaseScript.instance.Get_Defense_By_Lv(Index_, This_Lv+1);
		
		if(Singleton<DataManager>.Instance.gameData.MergeMon_Bool[Index_])
		{
			Bool_Unlocked = true;
		}
		else
		{
			Bool_Unlocked = false;
		}
		
		// Lv
		Label_Lv.text = "Lv." + This_Lv;
		
		for(int i=0; i<3; i++)
		{
			Label_Data[i].color = Color.white;
		}
		
		if(Bool_Unlocked)
		{
			Label_Have.text = "x"+Mergemon_Have;
			Label_Have.color = Color.white;
			if(Mergemon_Have <= 0)
			{
				Label_Have.color = Color.red;
			}
			
			// 가격
			Label_UpgradePrice.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Value_Need_Price);
			
			// Below the level cap the row shows current and next values and hands the index to the
			// upgrade button.
			if(DataBaseScript.instance.MAX_Lv_Mergemon_Normal() > This_Lv)
			{
				Btn_Upgrade.SetActive(true);
				Btn_Upgrade.SendMessage("GetNumb_", Index_, SendMessageOptions.RequireReceiver);
				
				Btn_Max.SetActive(false);
				Btn_Lock.SetActive(false);
				
				// Label_Data
				for(int i=0; i<2; i++)
				{
					Label_Data[i].text = "" + Now_Data_[i] + " -> [66FA33]" + Next_Data_[i];
				}
				
				Label_Data[2].text = "" + Now_Data_[2];
			}
			else
			{
				Btn_Upgrade.SetActive(false);
				Btn_Max.SetActive(true);
				Btn_Lock.SetActive(false);
				
				// Label_Data
				for(int i=0; i<3; i++)
				{
					Label_Data[i].text = "" + Now_Data_[i];
					Label_Data[i].color = Color.green;
				}
			}
		}
		else
		{
			// Have
			Label_Have.text = "";
			
			// Lv
			Label_Lv.text = "";
			
			Btn_Upgrade.SetActive(false);
			Btn_Max.SetActive(false);
			Btn_Lock.SetActive(true);
			
			// Label_Data
			for(int i=0; i<3; i++)
			{
				Label_Data[i].text = "" + Now_Data_[i];
				Label_Data[i].color = Color.gray;
			}
		}
		
		CheckBtn();
	}
	
	void Update () 
	{
		// The frame that crosses the period runs SetUI instead of adding its delta, so a refresh
		// comes a little over one second after the previous one.
		if(Time_Repeat < Stream_Time)
		{
			SetUI();
			
			Stream_Time = 0;
		}
		else
		{
			Stream_Time += Time.deltaTime;
		}
	}
	
	void CheckBtn()
	{
		// Equal amounts count as affordable; here the sprite is only dimmed to 0.4 and the button
		// itself stays active.
		if(Value_Need_Price <= Value_Now_Have_Price)
		{
			Sprite_Upgrade.alpha = 1f;
		}
		else
		{
			Sprite_Upgrade.alpha = 0.4f;
		}
	}
}
