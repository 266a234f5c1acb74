/*
 * Shows one lab upgrade, chosen by Numb, with its level, current and next value, and upgrade
 * price. The price is paid in rubies, or in gold when Gold_Bool is set. SetUI reads rows from
 * Get_Data_Lab_Value for the saved level and the next one, shows either upgrade or max, and calls
 * CheckBtn to dim the upgrade sprite when the balance is short. Start, OnEnable and a one-second
 * Update poll all drive SetUI.
 */
using UnityEngine;

public class Btn_Upgrade_Lab_1 : MonoBehaviour {
	public bool Gold_Bool;
	public int Numb;
	public bool StartBool; //초기화 체크변수

	public UILabel Label_Name;
	public UILabel Label_Infor;
	public UILabel Label_Lv;
	public UILabel Label_UpgradePrice;
	public UILabel Label_Value;

	private float Stream_Time;  //갱신에 필요한 스트림타임
	public UISprite Sprite_Upgrade;
	public GameObject Btn_Upgrade;
	public GameObject Btn_Max;
	public GameObject Btn_Locked;

	private int This_Lv;
	private double Value_Need_Price;
	private double Value_Now_Price;

	private string f_string;
	private string b_string;

	private float Now_Data;
    private float Next_Data;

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
		This_Lv = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[Numb];
		Value_Now_Price = GameScript_Lobby_MMS.instance.Now_Ruby ();
		// Gold_Bool replaces the ruby balance read just above, and the price row is the same
		// either way.
		if (Gold_Bool) {
			Value_Now_Price = GameScript_Lobby_MMS.instance.Now_Gold ();
		}
		// Row layout as used here: [0] value, [1] upgrade price, [2] maximum level. The row for
		// This_Lv + 1 is read even at max level.
		Value_Need_Price = DataBaseScript.instance.Get_Data_Lab_Value (Numb, This_Lv)[1];
		Now_Data = DataBaseScript.instance.Get_Data_Lab_Value (Numb, This_Lv)[0];
		Next_Data = DataBaseScript.instance.Get_Data_Lab_Value (Numb, This_Lv + 1)[0];


		string[] f_b_string = DataBaseScript.instance.Get_String_Lab_FB (Numb);
		f_string = f_b_string [0];
		b_string = f_b_string [1];

		Label_Lv.text = "Lv." + This_Lv;
		Label_Value.text = f_string + Now_Data + b_string + " -> [99ff00]" + f_string + Next_Data + b_string;

		Label_UpgradePrice.text = "" + DataBaseScript.instance.Get_String_Number_Gold (Value_Need_Price);

		// Upgrade stays available while the row's maximum is above This_Lv. For example, with max
		// 20, level 19 shows upgrade, and level 20 shows Max with only the current value.
		if ((int)DataBaseScript.instance.Get_Data_Lab_Value (Numb, This_Lv)[2] > This_Lv) {
			Btn_Upgrade.SetActive (true);
			Btn_Upgrade.SendMessage ("GetNumb_", Numb, SendMessageOptions.DontRequireReceiver);
			Btn_Max.SetActive (false);
		} else {
			Btn_Upgrade.SetActive (false);
			Btn_Max.SetActive (true);
			Label_Value.text = "[99ff00]" + f_string + Now_Data + b_string;
		}
		// This upgrade has no unlock rule, so the locked button is hidden in both cases.
		Btn_Locked.SetActive (false);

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
		if (Value_Need_Price <= Value_Now_Price) {
			Sprite_Upgrade.alpha = 1f;
		} else {
			Sprite_Upgrade.alpha = 0.4f;
		}
	}
}
