/*
 * Runs the options panel. On start it fills in a default user name, draws every switch from
 * PlayerPrefs, picks the community link by language, pushes scores to the leaderboards, and sets
 * up the auto hatch and auto merge timers. Most handlers flip a PlayerPrefs int between 0 and 1
 * and then call SetUI_Option, so the screen is always redrawn from the saved values rather than
 * from fields. For most keys 0 means on, but "option_fast" and "AUTOSKILL" show as on only at 1.
 * While auto make is unlocked, Update counts each timer up and asks the lobby script to hatch or
 * merge when it fills.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using JsonFx.Json;

public class Game_Option : MonoBehaviour {

	/// <summary>
	/// Static handle assigned in Awake; the last Game_Option to wake replaces any earlier one.
	/// </summary>
	public static Game_Option instance;
	
	private string URL_RATE;
	private string URL_FACEBOOK;
	private string URL_NAVER;
	private string URL_MOREGAMES;
	
	public UILabel Label_UserName;
	public UILabel Label_UserId;
	public UILabel Label_Version;
	
	public UISprite Sprite_OnOff_NormalMM_Attack;

	public UISprite Sprite_OnOff_GoldEf;
	public UISprite Sprite_OnOff_TamingFast;

	public UISprite[] Sprite_Fps;
	
	public UISprite Sprite_OnOff_DamageText;
	public UISprite Sprite_OnOff_Effect2d;
	
	public UILabel Label_Banner;
	public UISprite Sprite_Banner;
	
	public UISprite Sprite_Trainer_Text;
	
	public UISprite Sprite_OnOff_Bgm;
	public UISprite Sprite_OnOff_EffectSound;
	
	public GameObject[] Language_Selected;

    
	public UISprite Sprite_AutoSkill;
	public UILabel Label_AutoSkill;

	public GameObject Auto_Hatch_OFF;
	public GameObject Auto_Merge_OFF;

	public UISprite Sprite_Bar_Auto_Hatch;
	public UISprite Sprite_Bar_Auto_Merge;

	/// <summary>
	/// Defaults of 60 seconds, which SetAuto_Make replaces in Start with the times from
	/// DataBaseScript.
	/// </summary>
	private float Max_Auto_Hatch = 60;
	private float Max_Auto_Merge = 60;

	/// <summary>
	/// Seconds accumulated toward the next automatic hatch or merge; each timer is reset to 0 when
	/// it fires.
	/// </summary>
	private float Stream_Auto_Hatch;
	private float Stream_Auto_Merge;

	/// <summary>
	/// Set by Check_Can_Auto_Make and checked in Update, so no time accumulates while the player is
	/// below the unlock level.
	/// </summary>
	private bool Can_Auto_Make;

	public GameObject BTNS_Auto_Make;


	/// <summary>
	/// Sets the static handle and applies the frame setting before this panel's Start runs.
	/// </summary>
	void Awake(){
		instance = this;
		FrameManager.instance.SetFrame();
	}
	
	// Use this for initialization
	void Start () {
		Check_UserId();
		
		SetUI_Option();
		DownURL();
		Ranking_Send();


        Check_Can_Auto_Make();

		SetAuto_Make();
	}

	/// <summary>
	/// Reloads both intervals but keeps the running timers. A shorter interval can therefore fire
	/// on the next Update: for example, a timer at 50 s with a new interval of 40 s fires
	/// immediately.
	/// </summary>
	public void SetAuto_Make(){
		Max_Auto_Hatch = DataBaseScript.instance.Time_Auto_Build_Egg();
		Max_Auto_Merge = DataBaseScript.instance.Time_Auto_Merge();
	}

    /// <summary>
    /// Compares the saved player level with the unlock level. At or above it, the auto make buttons
    /// appear and Update starts timing.
    /// </summary>
    public void Check_Can_Auto_Make() {
        if (Singleton<DataManager>.Instance.gameData.playerLevel >= Unlock_Lv_Manager.instance.LV_AUTO_MAKE)
        {
            Can_Auto_Make = true;
            BTNS_Auto_Make.SetActive(true);
        }
        else {
            Can_Auto_Make = false;
            BTNS_Auto_Make.SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update () {
		if(Can_Auto_Make){
			SetBar_Auto_Make_Stream();
		}		
	}

	/// <summary>
	/// A timer advances only while its key is 0, the on state; while it is off, the timer freezes
	/// and its bar keeps the last fill. With a 60 s interval, the bar is half full after 30 s. On
	/// the frame the timer reaches 60, the lobby script hatches or merges and the timer drops to 0,
	/// discarding any overshoot.
	/// </summary>
	private void SetBar_Auto_Make_Stream(){
		if(PlayerPrefs.GetInt("auto_hatch") == 0){
			Stream_Auto_Hatch += Time.deltaTime;
		}
		if(PlayerPrefs.GetInt("auto_merge") == 0){
			Stream_Auto_Merge += Time.deltaTime;
		}		

		Sprite_Bar_Auto_Hatch.fillAmount = Stream_Auto_Hatch / Max_Auto_Hatch;
		Sprite_Bar_Auto_Merge.fillAmount = Stream_Auto_Merge / Max_Auto_Merge;		

		if(Stream_Auto_Hatch >= Max_Auto_Hatch){
			GameScript_Lobby_MMS.instance.toauto_make();
			Stream_Auto_Hatch = 0;
		}
		if(Stream_Auto_Merge >= Max_Auto_Merge){
			GameScript_Lobby_MMS.instance.toauto_mix();
			Stream_Auto_Merge = 0;
		}		
	}
	
	/// <summary>
	/// Only an empty saved name is replaced, so a stored name is left as it is.
	/// </summary>
	private void Check_UserId(){
		if(Singleton<DataManager>.Instance.gameData.UserName == string.Empty){
			Singleton<DataManager>.Instance.gameData.UserName = CheckGPC();
		}
	}

	/// <summary>
	/// Always returns the fixed name "PLAYER".
	/// </summary>
	public string CheckGPC(){
		return("PLAYER");
	}

	/// <summary>
	/// Board ids: 0 is team power, 1 is player level, 2–6 are Max_Stage[1..5], and 11 is trainer
	/// honor. Best_Stages[0] is never sent. Max_Stage needs at least 6 entries.
	/// </summary>
	private void Ranking_Send(){
		
		double Team_Power = DataBaseScript.instance.Check_Now_Team_Power(); //MAX TEAM POWER
		
		int Player_Lv = Singleton<DataManager>.Instance.gameData.playerLevel; //Lv_User
		
		int[] Best_Stages = new int[6];
		
		Best_Stages[0] = 0;
		Best_Stages[1] = Singleton<DataManager>.Instance.gameData.Max_Stage[1];
		Best_Stages[2] = Singleton<DataManager>.Instance.gameData.Max_Stage[2];
		Best_Stages[3] = Singleton<DataManager>.Instance.gameData.Max_Stage[3];
		Best_Stages[4] = Singleton<DataManager>.Instance.gameData.Max_Stage[4];
		Best_Stages[5] = Singleton<DataManager>.Instance.gameData.Max_Stage[5];
		
		// The int cast truncates the double team power, so 1234.9 is sent as 1234.
		SocialManager.instance.RankEnd(0,(int)Team_Power);
		SocialManager.instance.RankEnd(1,Player_Lv);
		SocialManager.instance.RankEnd(2,Best_Stages[1]);
		SocialManager.instance.RankEnd(3,Best_Stages[2]);
		SocialManager.instance.RankEnd(4,Best_Stages[3]);
		SocialManager.instance.RankEnd(5,Best_Stages[4]);
		SocialManager.instance.RankEnd(6,Best_Stages[5]);
		SocialManager.instance.RankEnd(11,DataBaseScript.instance.Get_Trainer_Honor());

	}
	
	private void DownURL(){
		URL_RATE = Global_GameData.instance.URL_REVIEW;
		URL_FACEBOOK = Global_GameData.instance.URL_FACEBOOK;
		// The community link defaults to the Facebook address and is replaced by the Naver one
		// only when the saved language is Korean.
		URL_NAVER = Global_GameData.instance.URL_FACEBOOK;
		if(PlayerPrefs.GetInt("Language") == (int)Options.kLanguages.ko){
			URL_NAVER = Global_GameData.instance.URL_NAVER;
		}
		URL_MOREGAMES = Global_GameData.instance.URL_MOREGAMES;
	}
	
	private void SetUI_Option(){		

		Label_UserName.text = "" +Singleton<DataManager>.Instance.gameData.UserName;
		Label_UserId.text = "" +Singleton<DataManager>.Instance.gameData.playerName;
		Label_Version.text = Common.strVersion;

		// These switches show BTN_ON at 0 and BTN_OFF at 1. A key missing from PlayerPrefs reads
		// as 0, so on a fresh install they show as on.
		if(PlayerPrefs.GetInt("normalattack") == 0){
			Sprite_OnOff_NormalMM_Attack.spriteName = "BTN_ON";
		}else{
			Sprite_OnOff_NormalMM_Attack.spriteName = "BTN_OFF";
		}

		if(PlayerPrefs.GetInt("goldef") == 0){
			Sprite_OnOff_GoldEf.spriteName = "BTN_ON";
		}else{
			Sprite_OnOff_GoldEf.spriteName = "BTN_OFF";
		}		
		// Reversed from the other switches: this one shows off at 0 and on at 1.
		if(PlayerPrefs.GetInt("option_fast") == 0){
			Sprite_OnOff_TamingFast.spriteName = "BTN_OFF";
		}else{
			Sprite_OnOff_TamingFast.spriteName = "BTN_ON";
		}						




		// Every fps button is reset to white before the saved choice turns green. The saved "fps"
		// value, which is 0 when unset, must be a valid index into Sprite_Fps.
		for(int i = 0 ; i < Sprite_Fps.Length ; i++){
			Sprite_Fps[i].color = Color.white;
		}

		Sprite_Fps[PlayerPrefs.GetInt("fps")].color = Color.green;
	

		if(PlayerPrefs.GetInt("Trainer_Text") == 0){
			Sprite_Trainer_Text.spriteName = "BTN_ON";
		}else{
			Sprite_Trainer_Text.spriteName = "BTN_OFF";
		}



		if(PlayerPrefs.GetInt("texton1") == 0){
			Sprite_OnOff_DamageText.spriteName = "BTN_ON";
		}else{
			Sprite_OnOff_DamageText.spriteName = "BTN_OFF";
		}


		if(PlayerPrefs.GetInt("effect2d_on") == 0){
			Sprite_OnOff_Effect2d.spriteName = "BTN_ON";
		}else{
			Sprite_OnOff_Effect2d.spriteName = "BTN_OFF";
		}
		
		if(PlayerPrefs.GetInt("bgmoff") == 0){
			Sprite_OnOff_Bgm.spriteName = "BTN_ON";
		}else{
			Sprite_OnOff_Bgm.spriteName = "BTN_OFF";
		}
		
		if(PlayerPrefs.GetInt("effectoff") == 0){
			Sprite_OnOff_EffectSound.spriteName = "BTN_ON";
		}else{
			Sprite_OnOff_EffectSound.spriteName = "BTN_OFF";
		}

		// The language markers follow the same pattern: all are hidden, then only the one at the
		// saved "Language" index is shown, so that index must fit Language_Selected.
		for(int j = 0 ; j < Language_Selected.Length ; j++){
			this.Language_Selected[j].SetActive(false);
		}
		Language_Selected[PlayerPrefs.GetInt("Language")].SetActive(true);


		// Auto skill shows green only at 1 and gray at 0, the reverse of the on/off sprites above.
		if(PlayerPrefs.GetInt("AUTOSKILL") == 0){
			Sprite_AutoSkill.color = Color.gray;
			Label_AutoSkill.color = Color.gray;
		}else{
			Sprite_AutoSkill.color = Color.green;
			Label_AutoSkill.color = Color.green;
		}

		// The OFF overlays appear at 1, which matches Update, where a timer advances only while
		// its key is 0.
		if(PlayerPrefs.GetInt("auto_hatch") == 0){
			Auto_Hatch_OFF.SetActive(false);
		}else{
			Auto_Hatch_OFF.SetActive(true);
		}
		
		if(PlayerPrefs.GetInt("auto_merge") == 0){
			Auto_Merge_OFF.SetActive(false);
		}else{
			Auto_Merge_OFF.SetActive(true);
		}
	}
		
	// Button Toggle
	private void BTN_LANGUAGE(int i){
		// Saves the chosen language, then reloads the GamePlay scene so the whole scene is rebuilt
		// under the new setting.
		EffectManager_Click.instance.AudioPlay_Click(0);
		
		PlayerPrefs.SetInt("Language",i);
		
		Application.LoadLevel("GamePlay");
	}
	
	private void tofacebook(){
		EffectManager_Click.instance.AudioPlay_Click(0);
		Application.OpenURL(URL_FACEBOOK);	
	}
		
	private void toreview(){
		EffectManager_Click.instance.AudioPlay_Click(0);
		
		
		Application.OpenURL("market://details?id=com.example.mergegame");
	}
	
	private void tocommunity(){
		EffectManager_Click.instance.AudioPlay_Click(0);
		
		// URL_NAVER was set by DownURL in Start, so this opens the Naver or the Facebook link
		// depending on the language at that time.
		Application.OpenURL(URL_NAVER);
		
		
	}

	private void Btn_AutoHatch(){
		// Pattern shared by the toggles below: flip the key between 0 and 1, redraw from
		// PlayerPrefs, then play the click sound.
		if(PlayerPrefs.GetInt("auto_hatch") == 0){
			PlayerPrefs.SetInt("auto_hatch",1);
		}else{
			PlayerPrefs.SetInt("auto_hatch",0);
		}
		SetUI_Option();
		EffectManager_Click.instance.AudioPlay_Click(0);
	}
	private void Btn_AutoMerge(){
		if(PlayerPrefs.GetInt("auto_merge") == 0){
			PlayerPrefs.SetInt("auto_merge",1);
		}else{
			PlayerPrefs.SetInt("auto_merge",0);
		}
		SetUI_Option();
		EffectManager_Click.instance.AudioPlay_Click(0);
	}
	
	private void Btn_TT(){
		if(PlayerPrefs.GetInt("Trainer_Text") == 0){
			PlayerPrefs.SetInt("Trainer_Text",1);
		}else{
			PlayerPrefs.SetInt("Trainer_Text",0);
		}
		SetUI_Option();
		EffectManager_Click.instance.AudioPlay_Click(0);
	}
	
	private void Btn_DT(){
		if(PlayerPrefs.GetInt("texton1") == 0){
			PlayerPrefs.SetInt("texton1",1);
		}else{
			PlayerPrefs.SetInt("texton1",0);
		}
		SetUI_Option();
		EffectManager_Click.instance.AudioPlay_Click(0);
	}

	private void Btn_BGM(){
		if(PlayerPrefs.GetInt("bgmoff") == 0){
			PlayerPrefs.SetInt("bgmoff",1);
		}else{
			PlayerPrefs.SetInt("bgmoff",0);
		}
		SetUI_Option();
		EffectManager_Click.instance.AudioPlay_Click(0);

		// The lobby track is requested again right after the new "bgmoff" value is saved.
		BGM_MANAGER.instance.SetBgm((int)BGM_MANAGER.BGM_INDEX.LOBBY);
	}
	
	private void Btn_EFFECTSOUND(){
		if(PlayerPrefs.GetInt("effectoff") == 0){
			PlayerPrefs.SetInt("effectoff",1);
		}else{
			PlayerPrefs.SetInt("effectoff",0);
		}
		SetUI_Option();
		EffectManager_Click.instance.AudioPlay_Click(0);
	}
	
	private void toadsbanner(){
		if(PlayerPrefs.GetInt("ADS_BANNER") == 0){
			PlayerPrefs.SetInt("ADS_BANNER",1);
		}else{
			PlayerPrefs.SetInt("ADS_BANNER",0);
		}

		SetUI_Option();
		// BannerMake is called only after the new "ADS_BANNER" value has been saved.
		FullAD_Ingame.instance.BannerMake();
		EffectManager_Click.instance.AudioPlay_Click(0);
	}
	
	private void Btn_Fps(int numb_){
		
		// This handler sets the value instead of flipping it. numb_ becomes the index that
		// SetUI_Option highlights, so it must be a valid Sprite_Fps index; SetFrame, also called
		// from Awake, runs after the value is saved.
		PlayerPrefs.SetInt("fps",numb_);
		
		SetUI_Option();
		
		FrameManager.instance.SetFrame();
		
		EffectManager_Click.instance.AudioPlay_Click(0);		
	}


	private void Btn_Notattack(){
		if(PlayerPrefs.GetInt("normalattack") == 0){
			PlayerPrefs.SetInt("normalattack",1);
		}else{
			PlayerPrefs.SetInt("normalattack",0);
		}
		SetUI_Option();
		EffectManager_Click.instance.AudioPlay_Click(0);
	}

	private void Btn_Effect2d(){
		if(PlayerPrefs.GetInt("effect2d_on") == 0){
			PlayerPrefs.SetInt("effect2d_on",1);
		}else{
			PlayerPrefs.SetInt("effect2d_on",0);
		}
		SetUI_Option();
		EffectManager_Click.instance.AudioPlay_Click(0);
	}
	
	private void Btn_TamingFast(){
		if(PlayerPrefs.GetInt("option_fast") == 0){
			PlayerPrefs.SetInt("option_fast",1);
		}else{
			PlayerPrefs.SetInt("option_fast",0);
		}
		SetUI_Option();
		EffectManager_Click.instance.AudioPlay_Click(0);
	}
	
	private void Btn_GoldEf(){
		if(PlayerPrefs.GetInt("goldef") == 0){
			PlayerPrefs.SetInt("goldef",1);
		}else{
			PlayerPrefs.SetInt("goldef",0);
		}
		SetUI_Option();
		EffectManager_Click.instance.AudioPlay_Click(0);
	}
		
	// Button OK
	private void BTN_SK_AUTO (){
		
		if(PlayerPrefs.GetInt("AUTOSKILL") == 0){
			PlayerPrefs.SetInt("AUTOSKILL",1);
		}else{
			PlayerPrefs.SetInt("AUTOSKILL",0);
		}
		
		SetUI_Option();
		
		EffectManager_Click.instance.AudioPlay_Click(0);
	}
	
	private void toachieve(){

		EffectManager.instance.AudioPlay(0);
		
	}
	
	private void toleader(){
	
		EffectManager.instance.AudioPlay(0);
	}
	
	private void tomoregames(){
	}
	
	private void toexit(){
		// Player data is saved through the lobby script before the application quits.
		GameScript_Lobby_MMS.instance.PlayerData_Save();
		Application.Quit();
	}
	
	private void tox_exit(){
		// Returns the lobby to state 0 and redraws it; tox, saveend, loadend and loadend_error do
		// the same before their own steps.
		GameScript_Lobby_MMS.instance.State_All = 0;
		GameScript_Lobby_MMS.instance.SetUI();
	}
	
	private void toreset(){

		// Deletes all saved data through DataManager, then quits without saving again.
		Singleton<DataManager>.Instance.DeleteAllData_Debug();
		Application.Quit();
	}
	
	private void totest(){
		// Adds 10000 gold and 10000 gems, saves, and reloads the GamePlay scene.
		Singleton<DataManager>.Instance.gameData.Gold += 10000;
		Singleton<DataManager>.Instance.gameData.Gem += 10000;
		
		Singleton<DataManager>.Instance.SaveData();
		
		Application.LoadLevel("GamePlay");
	}
	
	private void to_s_save(){
		GameScript_Lobby_MMS.instance.State_All = 4;
		GameScript_Lobby_MMS.instance.SetUI();
		EffectManager.instance.AudioPlay(0);
	}
	
	private void to_s_load(){
		GameScript_Lobby_MMS.instance.State_All = 5;
		GameScript_Lobby_MMS.instance.SetUI();
		EffectManager.instance.AudioPlay(0);
	}
	
	private void tosave(){
		Singleton<DataManager>.Instance.SaveData_Cloud();
	}
	
	private void toload(){
	}
	
	
	private void to_check_data(){
	}
	
	private void loadend_error(){
		EffectManager.instance.SystemMessage("hasDataAvailable",2);
		GameScript_Lobby_MMS.instance.State_All = 0;
		GameScript_Lobby_MMS.instance.SetUI();
	}
	
	private void tox(){
		GameScript_Lobby_MMS.instance.State_All = 0;
		GameScript_Lobby_MMS.instance.SetUI();
		EffectManager.instance.AudioPlay(0);
	}
	
	private void saveend(){
		GameScript_Lobby_MMS.instance.State_All = 0;
		GameScript_Lobby_MMS.instance.SetUI();
		EffectManager.instance.SystemMessage("Data Save(Complete)",4);
	}
	
	private void loadend(string getdata_){
		GameScript_Lobby_MMS.instance.State_All = 0;
		GameScript_Lobby_MMS.instance.SetUI();
		EffectManager.instance.SystemMessage("Data Load(Complete)",1);
		// The lobby is redrawn and the message is shown first; the cloud data string is then
		// loaded into DataManager before the scene reload is scheduled.
		Singleton<DataManager>.Instance.LoadData_Cloud(getdata_);
		// The coroutine is started by name, so this string must match the LoadWaitScene method
		// name.
		StartCoroutine("LoadWaitScene");
	}
	
	private IEnumerator LoadWaitScene(){
		// WaitForSeconds counts scaled time, so the reload comes 0.1 s of game time after the
		// cloud data is loaded.
		yield return new WaitForSeconds(0.1f);
		Application.LoadLevel("GamePlay");
	}
}
