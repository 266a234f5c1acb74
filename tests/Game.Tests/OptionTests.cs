/*
 * Exercises the option, player-info, loading, splash and review screens by sending messages to
 * Game_Option and the lobby script, then checks PlayerPrefs, labels, the frame rate, opened URLs
 * and quit requests. Several tests restart on the same save folder to show that a setting or a
 * wipe lasts into the next run. The cloud test calls the load callbacks directly instead of going
 * through a service.
 */
using UnityEngine;
using Xunit;

public class OptionTests
{
	/// <summary>
	/// Eleven toggles and eleven keys; each toggle is pressed once and then every key must read 1,
	/// so the arrays are checked as a whole, not pair by pair.
	/// </summary>
	static readonly string[] Toggles = { "Btn_AutoHatch", "Btn_AutoMerge", "Btn_TT", "Btn_DT", "Btn_BGM", "Btn_EFFECTSOUND", "toadsbanner", "Btn_Notattack", "Btn_Effect2d", "Btn_TamingFast", "Btn_GoldEf" };
	static readonly string[] Keys = { "auto_hatch", "auto_merge", "Trainer_Text", "texton1", "bgmoff", "effectoff", "ADS_BANNER", "normalattack", "effect2d_on", "option_fast", "goldef" };

	/// <summary>
	/// Bottom-bar tabs 6 and 7 of the lobby open the options and the player info.
	/// </summary>
	const string Options = "send GameScript_Lobby_MMS Select_Bot 6", Info = "send GameScript_Lobby_MMS Select_Bot 7";

	[Fact]
	public void EveryOptionFlipsItsKeyAndLastsToTheNextRun()
	{
		using (Play play = Play.InLobby())
		{
			// The auto hatch and merge buttons show from level 5.
			Assert.Contains("no button on show", play.Do("send Game_Option Btn_AutoHatch"));
			play.Saved(d => d.playerLevel = 5);
			// The auto skill toggle is on the main screen only with the ads-free pack, whose purchase turns it on.
			Assert.Contains("no button on show", play.Do("send Game_Option BTN_SK_AUTO"));
			// Calls the shop's success handler for pack "4" directly, which turns AUTOSKILL on;
			// one press of the toggle then turns it off.
			GameObject.Find("Shop_Script").SendMessage("BuySuccess", "4");
			Assert.Equal(1, PlayerPrefs.GetInt("AUTOSKILL"));
			play.Do("send Game_Option BTN_SK_AUTO");
			Assert.Equal(0, PlayerPrefs.GetInt("AUTOSKILL"));
			play.Do(Options);
			foreach (string toggle in Toggles) play.Do("send Game_Option " + toggle);
			// Fps 1 selects 30 frames per second; two escape keys and toexit end in a quit
			// request.
			play.Do("send Game_Option Btn_Fps 1", "key escape", "key escape", "send Game_Option toexit");
			Assert.True(Host.QuitRequested);

			// After the restart every key is still 1, the music stays muted and 30 fps is applied
			// at load.
			play.Restart();
			play.Do("wait 5");
			Assert.Equal("Gameplay", Application.loadedLevelName);
			foreach (string key in Keys) Assert.Equal(1, PlayerPrefs.GetInt(key));
			Assert.NotNull(GameObject.Find("Auto_Hatch_OFF"));
			Assert.True(BGM_MANAGER.instance.thisaudio.mute);
			Assert.Equal(30, Application.targetFrameRate);
			Assert.Equal("BTN_OFF", Game_Option.instance.Sprite_OnOff_Bgm.spriteName);

			// Turning BGM back on and choosing Fps 0 unmutes at once and sets 60 fps.
			play.Do(Options, "send Game_Option Btn_BGM", "send Game_Option Btn_Fps 0");
			Assert.Equal(0, PlayerPrefs.GetInt("bgmoff"));
			Assert.False(BGM_MANAGER.instance.thisaudio.mute);
			Assert.Equal(60, Application.targetFrameRate);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void InKoreanTheCommunityLinkIsNaver()
	{
		using (Play play = Play.InLobby())
		{
			// Option tab 1 switches the language to 1; the wait lets the lobby be rebuilt.
			play.Do(Options, "send GameScript_Lobby_MMS select_option_top 1", "send Game_Option BTN_LANGUAGE 1", "wait 1");
			// A new player's first tutorial shows again in the rebuilt lobby.
			play.Do("send Popup_Tutorial_0(Clone) DesThis", Options, "send GameScript_Lobby_MMS select_option_top 2", "send Game_Option tofacebook", "send Game_Option tocommunity");
			// Facebook opens first, then the community link, which in this language is the Naver
			// URL.
			Assert.Equal(new[] { Global_GameData.instance.URL_FACEBOOK, Global_GameData.instance.URL_NAVER }, Host.OpenedUrls);
		}
	}

	[Fact]
	public void ResetWipesTheSaveAndTheNextRunIsANewPlayer()
	{
		using (Play play = Play.InLobby())
		{
			// BGM is turned off first, so a wiped prefs file shows up as bgmoff back at 0.
			play.Do(Options, "send Game_Option Btn_BGM");
			string player = play.Data.playerName;
			play.Do("send GameScript_Lobby_MMS select_option_top 2", "send Game_Option toreset");
			Assert.True(Host.QuitRequested);
			Assert.Empty(Host.Errors);

			play.Restart();
			play.Do("wait 5");
			// After the reset the game starts at monster select with no starter and a different
			// player name.
			Assert.Equal(Scenes.SelectMon, Application.loadedLevelName);
			Assert.Equal(0, play.Data.START_MERGEMON);
			Assert.NotEqual(player, play.Data.playerName);
			Assert.Equal(0, PlayerPrefs.GetInt("bgmoff"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void TheCloudLoadReplacesTheSaveAndItsErrorClosesThePanel()
	{
		using (Play play = Play.InLobby())
		{
			// The save and load panels set lobby state 4 and 5; tox closes the save panel.
			play.Do(Options, "send GameScript_Lobby_MMS select_option_top 2", "send Game_Option to_s_save");
			Assert.Equal(4, GameScript_Lobby_MMS.instance.State_All);
			play.Do("send Game_Option tox", Options, "send Game_Option to_s_load");
			Assert.Equal(5, GameScript_Lobby_MMS.instance.State_All);
			// The sign-in service answers the load with its error callback, then with a saved copy.
			Game_Option.instance.gameObject.SendMessage("loadend_error");
			Assert.Equal(0, GameScript_Lobby_MMS.instance.State_All);

			// Round-trips the current data through its string form to get a separate copy, then
			// changes only its gems.
			DataManager.GameData copy = PlayerPrefsPro2.GetClass_String<DataManager.GameData>("gameData", PlayerPrefsPro2.GetStringData("gameData", play.Data));
			copy.Gem = 777;
			Game_Option.instance.gameObject.SendMessage("loadend", PlayerPrefsPro2.GetStringData("gameData", copy));
			// After one second the loaded copy is in use: the Gameplay scene is loaded and both
			// the data and the gem label read 777.
			play.Do("wait 1");
			Assert.Equal("Gameplay", Application.loadedLevelName);
			Assert.Equal(777, play.Data.Gem);
			Assert.Equal("777", play.Label("Label_Gem"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void PlayerInfoShowsTheCountersAndTheHonorTheyMake()
	{
		using (Play play = Play.InLobby())
		{
			play.Do("wait 60", Info);
			// The saved level ×20 + kills/500 + … + 50 a monster and a trainer skin in the books (2 and 1).
			int kills = play.Data.Total_Kill_Monster, honor = play.Data.playerLevel * 20 + kills / 500 + 150;
			play.Do("send GameScript_Lobby_MMS select_infor_top 1");
			Assert.Equal(honor.ToString("#,###"), play.Label("Label_Trainer_Honor"));
			Assert.Equal(kills.ToString(), play.Label("Label_huntedmonster"));
			Assert.Equal("2 / 146", play.Label("Label_Book_Monster"));

			play.Do("send GameScript_Lobby_MMS select_infor_top 4");
			// Honor row 1 is reached (green score), while row 15 shows no name.
			Assert.Equal(Color.green, GameObject.Find("Btn_Trainer_Honor_1").GetComponent<Btn_Trainer_Honor>().Label_Score.color);
			Assert.Equal("", GameObject.Find("Btn_Trainer_Honor_15").GetComponent<Btn_Trainer_Honor>().Label_Name.text);

			play.Do("send GameScript_Lobby_MMS select_infor_top 2");
			Lobby_Infor_Data_Property property = GameScript_Lobby_MMS.instance.UI_INVEN_INFOR[2].GetComponent<Lobby_Infor_Data_Property>();
			Assert.Equal(play.Data.Gold.ToString("#,###"), property.Label_Gold.text);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void PromoSplashWithoutItsServerMovesOnAndSetsTheLanguageFromTheDevice()
	{
		using (Play play = new Play())
		{
			// Language is set to 1 beforehand, so reading 0 after the start shows that the splash
			// set it from the device.
			PlayerPrefs.SetInt("Language", 1);
			Host.Quit();
			Program.Start(play.Folder, "0_Promo");
			Assert.Equal(0, PlayerPrefs.GetInt("Language"));
			// Its failure branch or, while the request is still out, its own 15 s timer.
			for (int i = 0; i < 32 && Application.loadedLevelName == "0_Promo"; i++) play.Do("wait 0.5");
			Assert.Equal("0_Logo", Application.loadedLevelName);
			Assert.InRange(Host.GameTime, 0f, 15.5f);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void LoadingScreensFillTheirSliderOnTheWayToTheLobby()
	{
		using (Play play = Play.InLobby())
		{
			// A saved player's start as a new process makes it: no table manager left over.
			DataTableManager.Instance = null;
			play.Restart();
			play.Do("wait 2.5");
			Assert.Equal("5_Loading_tolobby", Application.loadedLevelName);
			float value = GameObject.Find("persent_bar").GetComponent<UISlider>().value;
			// 2.5 s in, the bar is partly filled, between 0.2 and 0.8, and the tip label is on
			// show.
			Assert.InRange(value, 0.2f, 0.8f);
			Assert.StartsWith("Tip:", play.Label("Label_TipText"));
			play.Do("wait 1");
			Assert.Equal("Gameplay", Application.loadedLevelName);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void TheReviewPromptShowsOnceTheBestRuinsStageIsTwo()
	{
		using (Play play = Play.InLobby())
		{
			// A best ruins stage of 2 brings the prompt up on load: the lobby state is DODGE_UI
			// and REVIEW is set to 1.
			play.Saved(d => d.Max_Mode_Clear[2] = 2);
			Assert.Equal((int)UI_TYPE.DODGE_UI, GameScript_Lobby_MMS.instance.State_All);
			Assert.Equal(1, PlayerPrefs.GetInt("REVIEW"));
			play.Do("send Game_Option toreview");
			Assert.Equal("market://details?id=com.example.mergegame", Assert.Single(Host.OpenedUrls));

			play.Restart();
			// At the next start the lobby state is 0, so the prompt does not come back.
			play.Do("wait 5");
			Assert.Equal(0, GameScript_Lobby_MMS.instance.State_All);
		}
	}
}
