/*
 * Checks a first run from starter selection into Gameplay, that a quit keeps the idle progress and
 * name for the next run, that the CSV tables load, and that the language option relabels the lobby
 * and returns to English.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstRunPicksAStarterAndReachesTheLobby()
	{
		using (Play play = new Play())
		{
			play.Do("wait 5");
			Assert.Equal(Scenes.SelectMon, Application.loadedLevelName);
			Assert.Equal(0, play.Data.START_MERGEMON);
			Assert.Equal(2, play.Data.Now_Egg);

			// No area chosen yet, so leaving is refused and the scene stays.
			play.Do("send Script_Select_Mon togo_area");
			Assert.Equal(Scenes.SelectMon, Application.loadedLevelName);

			// Area 2 gives starter 18, which is owned and becomes the first rare slot.
			play.Do("send Script_Select_Mon Select_Area 2", "send Script_Select_Mon togo_area", "wait 5");
			Assert.Equal("Gameplay", Application.loadedLevelName);
			Assert.Equal(18, play.Data.START_MERGEMON);
			Assert.True(play.Data.MergeMon_Bool[18]);
			Assert.Equal(18, play.Data.Index_MM_Rare[0]);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void QuittingKeepsTheIdleBattlesStageForTheNextRun()
	{
		using (Play play = Play.InLobby())
		{
			string player = play.Data.playerName;
			// A minute of idle battles moves past stage 1 before the quit saves it.
			play.Do("wait 60", "quit");

			play.Restart();
			play.Do("wait 5");
			Assert.Equal("Gameplay", Application.loadedLevelName);
			Assert.Equal(player, play.Data.playerName);
			Assert.True(play.Data.Now_Stage > 1);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void TablesComeFromTheCsvFiles()
	{
		using (Play play = Play.InLobby())
		{
			Assert.Equal(39, DataTableManager.Instance.refMergemon.Count);
			Assert.Equal("Ember Fox", DataBaseScript.instance.Get_Name_Mergemon(12));
			Assert.Equal("Volcano 1", play.Label("Label_Stage"));
		}
	}

	[Fact]
	public void LanguageChangesTheLobbyTextsAndAnOffSwitchFallsBackToEnglish()
	{
		using (Play play = Play.InLobby())
		{
			string[] languages = { "send GameScript_Lobby_MMS Select_Bot 6", "send GameScript_Lobby_MMS select_option_top 1" };
			play.Do(languages);
			play.Do("send Game_Option BTN_LANGUAGE 1", "wait 1");
			Assert.Equal(1, PlayerPrefs.GetInt("Language"));
			// Language 1 prefixes texts with "KO:".
			Assert.Equal("KO:Volcano 1", play.Label("Label_Stage"));
			// The fixed captions too: a bottom tab's name, two joined, one added to, the title of the language.
			Assert.Equal("KO:Quest", play.Label("Label_Bot_5"));
			Assert.Equal("KO:Monsters / KO:Trainer", play.Label("Label_Bot_4"));
			Assert.Equal("KO:Adventure", play.Label("Label_Bot_8"));
			// OB_ACTIVE_1 marks the chosen language as active.
			Assert.NotNull(GameObject.Find("OB_ACTIVE_1"));
			Assert.Null(GameObject.Find("OB_ACTIVE_0"));

			// The popup is closed before the options are opened again.
			play.Do("send Popup_Tutorial_0(Clone) DesThis");
			play.Do(languages);
			// Language 2 shows plain English texts and activates OB_ACTIVE_0.
			play.Do("send Game_Option BTN_LANGUAGE 2", "wait 1");
			Assert.Equal("Volcano 1", play.Label("Label_Stage"));
			Assert.Equal("Quest", play.Label("Label_Bot_5"));
			Assert.NotNull(GameObject.Find("OB_ACTIVE_0"));
		}
	}
}
