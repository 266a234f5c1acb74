/*
 * Shows one trainer skill, chosen by Numb, with its level, current and next value, cooldown, learn
 * and upgrade prices, and a prerequisite lock. SetUI reads the table rows for the saved level and
 * for the level after it. It then uses gameData.Skill_Bool to choose among the learn, locked,
 * upgrade and max buttons. CheckBtn compares both prices with the ruby balance and dims each one
 * that can't be paid to 0.4. Start, OnEnable and a one-second Update poll all drive SetUI.
 */
using UnityEngine;

public class Btn_Skill_Lab : MonoBehaviour {
	public int Numb;
	public bool StartBool; //초기화 체크변수

	public UILabel Label_Name;
	public UILabel Label_Infor;
	public UILabel Label_Infor_2;
	public UILabel Label_Lv;
	public UILabel Label_LearnPrice;
	public UILabel Label_UpgradePrice;
	public UILabel Label_Value;
	public UILabel Label_Coldtime;
	public UILabel Label_LockText;

	private float Stream_Time;  //갱신에 필요한 스트림타임
	public UISprite Sprite_Learn;
	public UISprite Sprite_Upgrade;
	public GameObject Btn_Learn;
	public GameObject Btn_Upgrade;
	public GameObject Btn_Max;
	public GameObject Btn_Locked;

	private int This_Lv;
	private double Value_Need_Price_Learn;
	private double Value_Now_Price_Learn;
	private double Value_Need_Price;
	private double Value_Now_Price;

	private string f_string;
	private string b_string;

	private float Now_Data;
	private float Next_Data;
	private float Now_Cooltime;

	private bool Can_Learn;
	private int Need_Sk_Index;
	private int Need_Sk_Value;


	private float Time_Repeat = 1.0f; //갱신주기

	void Start () {
		if (!StartBool) {
			SetUI ();
			StartBool = true;
		}
	}

	//제대로된 갱신을 위해 OnEnable 사용
	void OnEnable () {
		if(StartBool){
			SetUI ();
		}
	}

	void SetUI () {
		This_Lv = Singleton<DataManager>.Instance.gameData.Skill_Lv[Numb];
		float[] Skill_Row = DataBaseScript.instance.Get_Data_Trainer_Skill_Value(Numb, This_Lv);
		// The next row is read even at max level, so the data must return a row for This_Lv + 1.
		float[] Next_Skill_Row = DataBaseScript.instance.Get_Data_Trainer_Skill_Value(Numb, This_Lv+1);
		Value_Now_Price_Learn = GameScript_Lobby_MMS.instance.Now_Ruby ();
		// Row layout as used here: [0] cooldown, [1] skill value, [2] learn price, [3] upgrade
		// price, [4] prerequisite skill index, [5] prerequisite level. The int casts truncate
		// prices to whole numbers.
		Value_Need_Price_Learn = (int)Skill_Row[2];
		Value_Now_Price = GameScript_Lobby_MMS.instance.Now_Ruby ();
		Value_Need_Price = (int)Skill_Row[3];
		Now_Data = Skill_Row[1];
		Next_Data = Next_Skill_Row[1];
		Can_Learn = false;
		Need_Sk_Index = (int)Skill_Row[4];
		Need_Sk_Value = (int)Skill_Row[5];
		Now_Cooltime = Skill_Row[0];

		Label_Name.text = "" + DataBaseScript.instance.Get_String_Trainer_Skill_Name (Numb);

		// Learning is allowed once the prerequisite skill at index Skill_Row[4] reaches level Skill_Row[5]; equal
		// counts as met.
		if (Singleton<DataManager>.Instance.gameData.Skill_Lv[Need_Sk_Index] >= Need_Sk_Value) {
			Can_Learn = true;
		} else {
			Can_Learn = false;
		}
		Label_LockText.text = "" + DataBaseScript.instance.Get_String_Trainer_Skill_Name (Need_Sk_Index) + " Lv." + Need_Sk_Value;

		string[] f_b_string = DataBaseScript.instance.Get_String_Trainer_Skill_FB (Numb);
		f_string = f_b_string [0];
		b_string = f_b_string [1];

		Label_Lv.text = "Lv." + This_Lv;
		// Shows "current -> next", with the next part inside the [99ff00] color tag. For example,
		// prefix "+", value 10, suffix "%" and next value 12 give "+10% -> [99ff00]+12%".
		Label_Value.text = f_string + Now_Data + b_string + " -> [99ff00]" + f_string + Next_Data + b_string;
		Label_Coldtime.text = Now_Cooltime + "" + DataTableManager.Instance.GetLanguageData (250);
		Label_UpgradePrice.text = "" + DataBaseScript.instance.Get_String_Number_Gold (Value_Need_Price);
		Label_LearnPrice.text = "" + DataBaseScript.instance.Get_String_Number_Gold (Value_Need_Price_Learn);
			
	
		Btn_Upgrade.SetActive (true);
		Btn_Learn.SetActive (true);

		// Both buttons are switched on before the message so each one receives Numb; the branch
		// below then decides which stay visible.
		Btn_Upgrade.SendMessage ("GetNumb_", Numb, SendMessageOptions.DontRequireReceiver);
		Btn_Learn.SendMessage ("GetNumb_", Numb, SendMessageOptions.DontRequireReceiver);

		// A learned skill hides the learn and lock buttons. It shows upgrade while
		// MAX_LV_SKILL(Numb) is above This_Lv, otherwise Max with only the current value; e.g. max
		// 10 at level 10 shows Max.
		if (Singleton<DataManager>.Instance.gameData.Skill_Bool [Numb]) {
			Btn_Locked.SetActive (false);
			Btn_Learn.SetActive (false);
			if (DataBaseScript.instance.MAX_LV_SKILL (Numb) > This_Lv) {
				Btn_Upgrade.SetActive (true);
				Btn_Max.SetActive (false);
			} else {
				Btn_Upgrade.SetActive (false);
				Btn_Max.SetActive (true);
				Label_Value.text = "[99ff00]" + f_string + Now_Data + b_string;
			}

		} else {
			// An unlearned skill shows only its current value, and the prerequisite check above
			// chooses between learn and lock.
			Btn_Upgrade.SetActive (false);
			Btn_Max.SetActive (false);
			Label_Value.text = "[99ff00]" + f_string + Now_Data + b_string;
			if (Can_Learn == true) {
				Btn_Learn.SetActive (true);
				Btn_Locked.SetActive (false);

			} else {
				Btn_Learn.SetActive (false);
				Btn_Locked.SetActive (true);
			}
			
		}

		CheckBtn ();


	}

	void Update () {
		if (Time_Repeat < Stream_Time) {
			SetUI ();
			Stream_Time = 0f;
		} else {
			Stream_Time += Time.deltaTime;
		}
	}

	void CheckBtn () {
		// Both sprites are dimmed even when SetUI has hidden their button.
		if (Value_Need_Price <= Value_Now_Price) {
			Sprite_Upgrade.alpha = 1f;
		} else {
			Sprite_Upgrade.alpha = 0.4f;
		}

		if (Value_Need_Price_Learn <= Value_Now_Price_Learn) {
			Sprite_Learn.alpha = 1f;
		} else {
			Sprite_Learn.alpha = 0.4f;
		}
	}
}
