using UnityEngine;

public static partial class Lobby
{
	/// <summary>
	/// The options (bottom tab 6) and player info (tab 7) pages, the layouts the options open
	/// (2 exit, 3 review, 4 cloud save, 5 cloud load), the auto hatch and merge buttons, the
	/// social objects and one fixed caption of each language script.
	/// </summary>
	static partial void Options()
	{
		GameScript_Lobby_MMS mms = Object.FindObjectOfType<GameScript_Lobby_MMS>();
		Game_Option option = Blank.Fill(Object.FindObjectOfType<Game_Option>(), ("Sprite_Fps", 2), ("Language_Selected", 10));
		GameObject o = option.gameObject, lobby = mms.gameObject;
		// Options: 0 settings, 1 language, 2 account; each toggle on the sprite that shows its state.
		Blank.Pages(mms.UI_INVEN[6], mms.UI_INVEN_OPTION);
		Blank.Tabs(mms.UI_INVEN[6], mms.SPRITE_INVEN_OPTION, lobby, "select_option_top", 3);
		GameObject settings = mms.UI_INVEN_OPTION[0], account = mms.UI_INVEN_OPTION[2];
		foreach ((UISprite sprite, string function) in new[] { (option.Sprite_Trainer_Text, "Btn_TT"), (option.Sprite_OnOff_DamageText, "Btn_DT"),
			(option.Sprite_OnOff_Bgm, "Btn_BGM"), (option.Sprite_OnOff_EffectSound, "Btn_EFFECTSOUND"), (option.Sprite_OnOff_NormalMM_Attack, "Btn_Notattack"),
			(option.Sprite_OnOff_Effect2d, "Btn_Effect2d"), (option.Sprite_OnOff_TamingFast, "Btn_TamingFast"), (option.Sprite_OnOff_GoldEf, "Btn_GoldEf") })
			Blank.Button<UIButtonMessageInt>(Blank.Under(sprite.gameObject, settings), o, function);
		// The auto skill toggle on the main screen, in Shop_Script's BTN_AUTOSKILL: on show only with the ads-free pack (INAPP[4]).
		GameObject autoSkill = Object.FindObjectOfType<Shop_Script>().BTN_AUTOSKILL;
		Blank.Button<UIButtonMessageInt>(Blank.Under(option.Sprite_AutoSkill.gameObject, autoSkill), o, "BTN_SK_AUTO");
		Blank.Under(option.Label_AutoSkill.gameObject, autoSkill);
		for (int fps = 0; fps < option.Sprite_Fps.Length; fps++) Blank.Button<UIButtonMessageInt>(Blank.Under(option.Sprite_Fps[fps].gameObject, settings), o, "Btn_Fps", fps);
		Blank.Tap("Btn_Banner", settings, o, "toadsbanner");
		for (int language = 0; language < option.Language_Selected.Length; language++)
			Blank.Tap("Btn_Language_" + language, mms.UI_INVEN_OPTION[1], o, "BTN_LANGUAGE", language);
		foreach (UILabel label in new[] { option.Label_UserName, option.Label_UserId, option.Label_Version }) Blank.Under(label.gameObject, account);
		foreach (string function in new[] { "to_s_save", "to_s_load", "tofacebook", "tocommunity", "toleader", "toachieve", "toreset" })
			Blank.Tap("Btn_" + function, account, o, function);
		Blank.Tap("Btn_Exit", mms.UI_ALL[2], o, "toexit");
		Blank.Tap("Btn_Exit_Cancel", mms.UI_ALL[2], o, "tox_exit");
		Blank.Tap("Btn_Review", mms.UI_ALL[3], o, "toreview");
		Blank.Tap("Btn_Cloud_Save", mms.UI_ALL[4], o, "tosave");
		Blank.Tap("Btn_Cloud_Load", mms.UI_ALL[5], o, "toload");
		for (int panel = 3; panel <= 5; panel++) Blank.Tap("Btn_X", mms.UI_ALL[panel], o, "tox");
		// On the main screen: the auto hatch and merge buttons (shown from their unlock level).
		Blank.Tap("Btn_AutoHatch", option.BTNS_Auto_Make, o, "Btn_AutoHatch");
		Blank.Tap("Btn_AutoMerge", option.BTNS_Auto_Make, o, "Btn_AutoMerge");

		// Player info: stats, counters and honor, property, turret effects, the honor ranks.
		GameObject[] infor = mms.UI_INVEN_INFOR;
		Blank.Pages(mms.UI_INVEN[7], infor);
		Blank.Tabs(mms.UI_INVEN[7], mms.SPRITE_INVEN_INFOR, lobby, "select_infor_top", 5);
		Blank.Fill(infor[0].AddComponent<Lobby_Infor_Data>());
		Blank.Fill(infor[1].AddComponent<Lobby_Infor_Detail>());
		Blank.Fill(infor[2].AddComponent<Lobby_Infor_Data_Property>());
		Blank.Fill(infor[3].AddComponent<Lobby_Turret_Sp_Infor>(), ("Label_Sp_Name", 16), ("Label_Sp_Value", 16));
		for (int i = 1; i <= 15; i++)
		{
			Btn_Trainer_Honor honor = Blank.Child("Btn_Trainer_Honor_" + i, infor[4].transform).AddComponent<Btn_Trainer_Honor>();
			honor.Numb = i;
			Blank.Fill(honor);
		}
		Blank.Add<Lobby_Event>();
		Blank.Add<Google_Login>();
		Blank.Add<WORLDSCORE>();
		Blank.Add<Social_GameCenter>();

		// Fixed captions, written in their Start in the chosen language: bottom tab names and a title per language.
		Caption<Language_Set_Csv>("Label_Bot_5", GameObject.Find("Btn_Bot_5"), c => c.CSVNUM = 15);
		Caption<Language_Set_Csv_mix>("Label_Bot_4", GameObject.Find("Btn_Bot_4"), c => { c.F_CSV = 464; c.M_STRING = " / "; c.B_CSV = 465; });
		Caption<Set_Csv_Added>("Label_Bot_8", Object.FindObjectOfType<Lobby_UI_Script>().BTN_BOT_COLLIDER_BATTLE.gameObject, c => c.CSVNUM = 507);
		Blank.Add<Language_Active_Ob>();
	}

	/// <summary>A label named name under parent, its text set by the language script T.</summary>
	static void Caption<T>(string name, GameObject parent, System.Action<T> set) where T : MonoBehaviour
	{
		GameObject label = Blank.Child(name, parent.transform);
		label.AddComponent<UILabel>();
		set(label.AddComponent<T>());
	}
}
