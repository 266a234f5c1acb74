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

			play.Do("send Script_Select_Mon togo_area");
			Assert.Equal(Scenes.SelectMon, Application.loadedLevelName);

			play.Do("send Script_Select_Mon Select_Area 2", "send Script_Select_Mon togo_area", "wait 5");
			Assert.Equal("Gameplay", Application.loadedLevelName);
			Assert.Equal(18, play.Data.START_MERGEMON);
			Assert.True(play.Data.MergeMon_Bool[18]);
			Assert.Equal(18, play.Data.Index_MM_Rare[0]);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void TheIdleBattleRunsAndQuittingKeepsItForTheNextRun()
	{
		using (Play play = Play.InLobby())
		{
			string player = play.Data.playerName;
			play.Do("wait 60");
			Assert.True(GameScript_Lobby_MMS.instance.Now_Gold() > 0);
			Assert.NotEqual("Volcano 1", play.Label("Label_Stage"));
			play.Do("quit");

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
			play.Do("send Game_Option BTN_LANGUAGE 1", "wait 1");
			Assert.Equal(1, PlayerPrefs.GetInt("Language"));
			Assert.Equal("KO:Volcano 1", play.Label("Label_Stage"));

			play.Do("send Game_Option BTN_LANGUAGE 2", "wait 1");
			Assert.Equal("Volcano 1", play.Label("Label_Stage"));
		}
	}
}
