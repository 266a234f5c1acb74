using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// J27 adventure modes and J28 return. The battle rolls its rewards and the monster to tame with
/// Random, so each test seeds it as the stage loads.
/// </summary>
public class AdventureTests
{
	GameScript_Adv_MMS Adv { get { return GameScript_Adv_MMS.instance; } }

	/// <summary>Enters an explore stage from the lobby with Random seeded; the waves start 5 s in.</summary>
	static void Enter(Play play, string go, int seed)
	{
		play.Do("send GameScript_Lobby_MMS " + go);
		Random.InitState(seed);
		play.Do("wait 6");
	}

	[Fact]
	public void ExploreClearSavesRewardsAndBackToLobbyOpensTheBag()
	{
		using (Play play = Play.InLobby())
		{
			Enter(play, "togo_explore 1", 2);
			Assert.Equal(Scenes.Adventure, Application.loadedLevelName);
			play.Do("wait 22");
			Assert.Equal(1, play.Data.Max_Mode_Clear[0]);
			Assert.Equal(0, play.Data.Ticket[0]);
			Assert.Equal("+" + play.Data.Gold, play.Label("Label_Get_Gold"));
			Assert.True(play.Data.Gold > 0);

			play.Do("send GameScript_Adv_MMS toexit_bag", "wait 3");
			Assert.Equal("Gameplay", Application.loadedLevelName);
			Assert.Equal((int)INVEN_TYPE.IG_MERGEMON, GameScript_Lobby_MMS.instance.State_UI);
			Assert.Equal((int)UI_TYPE.IG_UI, GameScript_Lobby_MMS.instance.State_All);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void RunesOfGolemAndTowerFloorAreSavedOnClear()
	{
		using (Play play = Play.InLobby())
		{
			Enter(play, "togo_golem 1", 3);
			play.Do("wait 30");
			Assert.Equal(1, play.Data.Max_Mode_Clear[1]);
			Assert.Equal(GameScript_Adv_Battle.instance.GET_MAP_RUNE_INDEX, play.Data.Inven_Rune_Index_Type_1.Concat(play.Data.Inven_Rune_Index_Type_2).Concat(play.Data.Inven_Rune_Index_Type_3).Single(r => r != 0));

			play.Do("send GameScript_Adv_MMS toexit", "wait 3");
			Enter(play, "togo_tower", 1);
			play.Do("wait 20");
			Assert.Equal(new[] { 1, 0, 0 }, play.Data.Max_Tower);
			Assert.Equal(0, play.Data.Ticket_Tower);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void BattleSkillsPauseAndAutoSkill()
	{
		using (Play play = Play.InLobby())
		{
			play.Saved(d => { d.Skill_Bool[1] = true; d.Skill_Coldtime_Stream[1] = 300f; });
			Enter(play, "togo_explore 8", 1);
			play.Do("wait 11");
			Assert.Equal(0, Adv.State_UI);
			Assert.Equal(1f, GameScript_Adv_Battle.instance.Bar_MM_RARE_SKILL[0].value);
			play.Do("send GameScript_Adv_Battle to_mm_skill 0", "send GameScript_Adv_MMS touse_skill 1");
			Assert.True(GameScript_Adv_Battle.instance.Bar_MM_RARE_SKILL[0].value < 1f);
			Assert.True(Adv.Sprite_Bar_Trainer_Skill[1].fillAmount < 1f);

			play.Do("send GameScript_Adv_MMS topause", "wait 1");
			Assert.Equal(0f, Time.timeScale);
			Assert.True(Adv.UI_PAUSE.activeSelf);
			play.Do("key escape");
			Assert.Equal(1f, Time.timeScale);

			play.Do("send GameScript_Adv_MMS BTN_SK_AUTO");
			Assert.Equal(1, PlayerPrefs.GetInt("AUTOSKILL"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void TamingFailsTwiceAndTheVideoTryCatches()
	{
		using (Play play = Play.InLobby())
		{
			Enter(play, "togo_explore 1", 13);
			play.Do("wait 20");
			Assert.Equal(10, Adv.State_UI);
			play.Do("send GameScript_Adv_MMS togo_taming", "send GameScript_Adv_MMS togo_taming_gem");
			// No gems: the gem egg is refused.
			Assert.Equal(11, Adv.State_UI);
			play.Do("send GameScript_Adv_MMS togo_taming_normal", "wait 3", "send GameScript_Adv_MMS togo_taming_normal", "wait 3");
			Assert.Equal(11, Adv.State_UI);
			Assert.True(Adv.BTN_VIDEO_PLUS_TAMING.activeSelf);
			play.Do("send GameScript_Adv_MMS togo_taming_normal", "wait 1");
			Assert.Equal(11, Adv.State_UI);

			play.Do("send GameScript_Adv_MMS ToVideo_Taming_Plus", "wait 0.5", "send GameScript_Adv_MMS togo_taming_normal", "wait 3");
			Assert.Equal(9, Adv.State_UI);
			Assert.Equal(1, play.Data.MergeMon_Warehouse[Adv.Taming_Index]);
			Assert.Equal(1, play.Data.Max_Mode_Clear[0]);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void GemEggAlwaysCatchesAndGivingUpCatchesNothing()
	{
		using (Play play = Play.InLobby())
		{
			play.Saved(d => d.Gem = 100);
			Enter(play, "togo_explore 1", 1);
			play.Do("wait 20", "send GameScript_Adv_MMS togo_taming", "send GameScript_Adv_MMS togo_taming_gem", "wait 3");
			Assert.Equal(9, Adv.State_UI);
			Assert.Equal(100 - Adv.Taming_Gem_Price, play.Data.Gem);
			Assert.Equal(1, play.Data.MergeMon_Warehouse[Adv.Taming_Index]);

			play.Do("send GameScript_Adv_MMS toexit", "wait 3");
			Enter(play, "togo_explore 1", 1);
			play.Do("wait 20", "send GameScript_Adv_MMS togo_taming", "send GameScript_Adv_MMS togiveup_taming", "wait 1");
			Assert.Equal(1, play.Data.MergeMon_Warehouse[Adv.Taming_Index]);
			Assert.Equal(100 - Adv.Taming_Gem_Price, play.Data.Gem);
			Assert.Equal(0, play.Data.Ticket[0]);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void NoTicketRefusesEveryModeButTheEvent()
	{
		using (Play play = Play.InLobby())
		{
			play.Saved(d => { d.Ticket = new int[4]; d.Ticket_Tower = 0; d.Ticket_Time = new float[] { 300, 300, 300, 300 }; d.Ticket_Tower_Time = 300; });
			foreach (string go in new[] { "togo_explore 1", "togo_golem 1", "togo_nazaric 1", "togo_tower" })
			{
				play.Do("send GameScript_Lobby_MMS " + go, "wait 2");
				Assert.Equal("Gameplay", Application.loadedLevelName);
			}
			// The event mode checks no ticket; it has no table, so its stage holds no enemy.
			play.Do("send GameScript_Lobby_MMS togo_event 1", "wait 10");
			Assert.Equal(3, Adv.GAME_MODE);
			Assert.Equal(0, GameScript_Adv_Battle.instance.MAX_OUT_ENEMY);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void LostStageSavesNoClear()
	{
		using (Play play = Play.InLobby())
		{
			Enter(play, "togo_explore 70", 1);
			play.Do("wait 15");
			Assert.Equal(8, Adv.State_UI);
			Assert.Equal(0, play.Data.Max_Mode_Clear[0]);
			Assert.Equal(1, play.Data.Ticket[0]);
			play.Do("send GameScript_Adv_MMS toexit", "wait 3");
			Assert.Equal("Gameplay", Application.loadedLevelName);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void ReturnPaysTheRewardAndRestartsThePickedAreaAtStage1()
	{
		using (Play play = Play.InLobby())
		{
			play.Saved(d => d.Now_Stage = 50);
			play.Do("send GameScript_Lobby_MMS togo_Return", "wait 2");
			Assert.Equal(Scenes.SelectArea, Application.loadedLevelName);
			Assert.Equal(50000, play.Data.Gold);
			Assert.Equal(new double[] { 0, 500, 50, 50, 50, 50 }, play.Data.Stone_Elemental.Take(6));
			Assert.Equal(50, play.Data.Max_Stage[1]);
			Assert.Equal(1, play.Data.Total_Return_Number);

			play.Do("send Script_Select_Area togo_area", "wait 1");
			Assert.Equal(Scenes.SelectArea, Application.loadedLevelName);
			play.Do("send Script_Select_Area Select_Area 3", "send Script_Select_Area togo_area", "wait 3");
			Assert.Equal("Gameplay", Application.loadedLevelName);
			Assert.Equal(1, GameScript_Lobby_Battle.instance.NowStage);
			Assert.Equal(3, GameScript_Lobby_Battle.instance.NowStage_Elemental);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void DoubleReturnCostsGemsAndIsRefusedWithoutThem()
	{
		using (Play play = Play.InLobby())
		{
			play.Saved(d => { d.Now_Stage = 50; d.Gem = 49; });
			play.Do("send GameScript_Lobby_MMS togo_Return_2x", "wait 2");
			Assert.Equal("Gameplay", Application.loadedLevelName);
			Assert.Equal(50, play.Data.Now_Stage);

			play.Saved(d => d.Gem = 50);
			play.Do("send GameScript_Lobby_MMS togo_Return_2x", "wait 2");
			Assert.Equal(Scenes.SelectArea, Application.loadedLevelName);
			Assert.Equal(0, play.Data.Gem);
			Assert.Equal(100000, play.Data.Gold);
			Assert.Equal(1, play.Data.Now_Stage);
		}
	}
}
