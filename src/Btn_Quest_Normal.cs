/*
 * Shows one normal-quest row. It reads the quest's level from saved game data, and its target,
 * progress and gem reward from DataBaseScript, then fills the bar and labels and dims or enables
 * the reward and video buttons. Start caches the video button's BtnMsg and builds the row once.
 * OnEnable rebuilds the row on each later activation. SetUI is private but can still be reached by
 * name through SendMessage("SetUI"), which Quest_Script.SetUI_ONOFF sends.
 */
using UnityEngine;

public class Btn_Quest_Normal : MonoBehaviour {
	public int Numb;
	/// <summary>
	/// On the first activation, OnEnable runs before Start while this is still false, so the first
	/// build happens in Start, after btnMsg is cached.
	/// </summary>
	private bool StartBool;
	public UILabel Label_Name;
	public UILabel Label_Value;
	public UILabel Label_GetGem;
	public UISlider Bar_Value;
	private float Stream_Time = 0;
	private float Time_Repeat = 1.0f;
	public UISprite Sprite_Btn_Reward;
	public UISprite Sprite_Btn_Video;
	public GameObject Btn_Reward;
	public GameObject Btn_Video;
	public GameObject Btn_AllClear;

	private int Value_Need;
	private int Value_Now;
	private int Value_GetGem;

	private int Max_Quest_Lv = 10;
	private int Quest_Lv;

	private float Float_Value;
	private BtnMsg btnMsg;
	
	void Start(){
		btnMsg = Btn_Video.GetComponent<BtnMsg>();
		if(!StartBool){
			SetUI();
			StartBool = true;
		}
	}
	void OnEnable(){
		if(StartBool)
			SetUI();
	}

	private void SetUI () {
		Btn_Reward.SetActive (true);
		Btn_Video.SetActive (true);
		// Passes this row's quest index to the button components so a click on them can say which
		// quest it belongs to.
		Btn_Reward.SendMessage ("GetNumb_", Numb, SendMessageOptions.DontRequireReceiver);
		Btn_Video.SendMessage ("GetNumb_", Numb, SendMessageOptions.DontRequireReceiver);

		Quest_Lv = Singleton<DataManager>.Instance.gameData.QuestLv_Normal [Numb];

		// From how it is used here, element 0 of Quest_Data_Normal is the target and element 1 is
		// the current progress for this level.
		Value_Need = DataBaseScript.instance.Quest_Data_Normal (Numb, Quest_Lv) [0];
		Value_Now = DataBaseScript.instance.Quest_Data_Normal (Numb, Quest_Lv) [1];
		Value_GetGem = DataBaseScript.instance.Quest_Get_Gem_Normal (Numb);
		Max_Quest_Lv = DataBaseScript.instance.MAX_QUEST_LV;
		CheckBtn();

		// The fill ratio is capped at 1. For example, Now 150 and Need 100 gives 1.5, which is
		// clamped to 1.
		Float_Value = (float)Value_Now / (float)Value_Need;
		if (Float_Value > 1) {
						Float_Value = 1;
				}
		Bar_Value.value = Float_Value;

		Label_Value.text = DataBaseScript.instance.Get_String_Number_Gold (Value_Now) + " / " + DataBaseScript.instance.Get_String_Number_Gold (Value_Need);
		Label_GetGem.text = string.Empty + Value_GetGem;

		// The level is shown 1-based, so a stored Quest_Lv of 0 displays as "1".
		Label_Name.text = DataBaseScript.instance.Quest_Text_Normal (Numb) + " " + (Quest_Lv + 1);

		// Quests 1 to 5 also show an elemental name in brackets before the level.
		if (1 <= Numb && Numb <= 5) {
			string elementalName = string.Empty;
			elementalName = DataBaseScript.instance.Get_Name_Elemental(Numb);
			Label_Name.text = DataBaseScript.instance.Quest_Text_Normal (Numb) + "[" + elementalName + "] " + (Quest_Lv + 1);
		}


		// Once the level reaches Max_Quest_Lv, both claim buttons are hidden and AllClear is
		// shown. The bar is full, the value text is blanked, and the name uses Quest_Text without
		// a level number.
		if (Quest_Lv < Max_Quest_Lv) {
						Btn_Reward.SetActive (true);
						Btn_Video.SetActive (true);
						Btn_AllClear.SetActive (false);
				} else {
						Btn_Reward.SetActive (false);
						Btn_Video.SetActive (false);
						Btn_AllClear.SetActive (true);
						Bar_Value.value = 1;
						Label_Value.text = string.Empty;
						Label_Name.text = DataBaseScript.instance.Quest_Text (Numb) + " ";

				}
	}

	void Update () {
		if (Time_Repeat < Stream_Time) {
						Stream_Time = 0;
				} else {
						Stream_Time += Time.deltaTime;
				}

	}

	/// <summary>
	/// A dimmed button has alpha 0.4. The reward button is lit once progress reaches the target.
	/// The video button also needs an ad ready, and its BtnMsg is enabled or disabled to match.
	/// </summary>
	private void CheckBtn(){
		if (Value_Need > Value_Now) {
			Sprite_Btn_Reward.alpha = 0.4f;
			Sprite_Btn_Video.alpha = 0.4f;
		} else {
			Sprite_Btn_Reward.alpha = 1.0f;

			if(Adunion4Unity.Instance.IsVideoReadyPlay()){
				if(btnMsg != null)
					btnMsg.enabled = true;
				Sprite_Btn_Video.alpha = 1.0f;
			}
			else{
				if(btnMsg != null)
					btnMsg.enabled = false;
				Sprite_Btn_Video.alpha = 0.4f;
			}
		}

		
	}
}
