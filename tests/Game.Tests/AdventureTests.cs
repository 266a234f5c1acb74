/*
 * End-to-end checks of the lobby's adventure, tower, event and return modes, driven by text
 * commands through a Play session. Each test builds a save with Player, which sets the level and
 * any extra fields. It then either opens a mode with Enter or sends lobby messages itself.
 * Afterwards it asserts on the saved data, on-screen labels, the loaded scene name and fields of
 * the singleton scripts. The waits and seeds are matched to the outcome each test expects, such as
 * two failed tamings under seed 13. All tests but the last also require Host.Errors to be empty.
 */
using System;
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;
using Xunit;

/// <summary>
/// The adventure modes and the return. The battle rolls its rewards and the monster to tame with
/// Random, so each test seeds it as the stage loads.
/// </summary>
public class AdventureTests
{
	/// <summary>
	/// Read on every use rather than cached, so after a scene reload it gives whatever instance the
	/// static then holds.
	/// </summary>
	GameScript_Adv_MMS Adv { get { return GameScript_Adv_MMS.instance; } }

	/// <summary>
	/// Used before a mode is entered, to take the ticket counts that the later assertions subtract
	/// from.
	/// </summary>
	static GameScript_Lobby_MMS Lobby { get { return GameScript_Lobby_MMS.instance; } }

	/// <summary>
	/// A player of that level (the adventure tab opens at 6, golem 8, ruins 11, event 12, tower 13,
	/// return 16) back in the lobby with what save gives.
	/// </summary>
	static Play Player(int level, Action<DataManager.GameData> save = null)
	{
		Play play = Play.InLobby();
		play.Saved(d =>
		{
			// The level is set before the extra edit runs, so a save callback could still override
			// it.
			d.playerLevel = level;
			save?.Invoke(d);
		});
		return play;
	}

	/// <summary>
	/// Opens the adventure tab at a mode tab and what open taps (a stage page), taps go with Random
	/// seeded as the stage loads; the waves start 5 s in.
	/// </summary>
	static void Enter(Play play, int tab, string go, int seed, params string[] open)
	{
		play.Do("send GameScript_Lobby_MMS Select_Bot 8", "send GameScript_Lobby_MMS select_battle_top " + tab);
		// Extra lobby taps, such as "select_battle_top_1 6" to show the stage page that holds
		// stage 70.
		play.Do(open.Select(o => "send GameScript_Lobby_MMS " + o).ToArray());
		// Seeded once the loading screen has drawn its tip.
		play.Do("send GameScript_Lobby_MMS " + go, "wait 0.5");
		Random.InitState(seed);
		// 0.5 s plus 5.5 s puts the test 6 s after the go, a second past the start of the waves.
		play.Do("wait 5.5");
	}

	[Fact]
	public void ExploreClearSavesRewardsAndExitsToTheLobby()
	{
		using (Play play = Player(6))
		{
			// Read before entering, so the count after the clear shows that exactly one explore
			// ticket was spent.
			int tickets = Lobby.Ticket[0];
			Enter(play, 0, "togo_explore 1", 2);
			Assert.Equal(Scenes.Adventure, Application.loadedLevelName);
			play.Do("wait 22");
			// Index 0 is the explore mode; 1 means stage 1 is now recorded as the best clear.
			Assert.Equal(1, play.Data.Max_Mode_Clear[0]);
			Assert.Equal(tickets - 1, play.Data.Ticket[0]);
			// Compares the reward label with the whole saved gold, which holds only when this
			// level-6 player had no gold before the run.
			Assert.Equal("+" + play.Data.Gold, play.Label("Label_Get_Gold"));
			Assert.Equal("Well fought!", play.Label("Label_Clear_Caption"));
			Assert.True(play.Data.Gold > 0);

			// "Gameplay" is the lobby scene; toexit plus 3 s is enough to get back to it.
			play.Do("send GameScript_Adv_MMS toexit", "wait 3");
			Assert.Equal("Gameplay", Application.loadedLevelName);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void RunesOfGolemAndTowerFloorAreSavedOnClear()
	{
		using (Play play = Player(13))
		{
			// Tower tickets are read before the golem run.
			int tickets = Lobby.Ticket_Tower;
			Enter(play, 1, "togo_golem 1", 3);
			play.Do("wait 30");
			Assert.Equal(1, play.Data.Max_Mode_Clear[1]);
			// Single throws unless exactly one rune slot across the three rune inventories is
			// non-zero. That one slot must hold the rune index the battle rolled.
			Assert.Equal(GameScript_Adv_Battle.instance.GET_MAP_RUNE_INDEX, play.Data.Inven_Rune_Index_Type_1.Concat(play.Data.Inven_Rune_Index_Type_2).Concat(play.Data.Inven_Rune_Index_Type_3).Single(r => r != 0));

			play.Do("send GameScript_Adv_MMS toexit", "wait 3");
			// Tab 4 is the tower; its go takes no stage number.
			Enter(play, 4, "togo_tower", 1);
			play.Do("wait 20");
			// Only the first tower's floor count rises, to 1.
			Assert.Equal(new[] { 1, 0, 0 }, play.Data.Max_Tower);
			// After both runs the tower counter is down by one, so the golem run did not draw on
			// it.
			Assert.Equal(tickets - 1, play.Data.Ticket_Tower);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void BattleSkillsPauseAndAutoSkill()
	{
		// A best clear of 7 opens stage 8. Trainer skill 1 is owned, with a cooldown value preset,
		// so touse_skill 1 has something to fire.
		using (Play play = Player(6, d => { d.Max_Mode_Clear[0] = 7; d.Skill_Bool[1] = true; d.Skill_Coldtime_Stream[1] = 300f; }))
		{
			// The ads-free pack, as the store answers its purchase, turns auto skill on; the lobby's toggle turns it off.
			GameObject.Find("Shop_Script").SendMessage("BuySuccess", "4");
			play.Do("send Game_Option BTN_SK_AUTO");
			Enter(play, 0, "togo_explore 8", 1);
			// 6 s from Enter plus 11 s puts the test mid-battle, where State_UI is 0.
			play.Do("wait 11");
			Assert.Equal(0, Adv.State_UI);
			// A full bar means the rare skill of team slot 0 is charged; after the two taps below,
			// both that bar and the trainer skill's fill must drop.
			Assert.Equal(1f, GameScript_Adv_Battle.instance.Bar_MM_RARE_SKILL[0].value);
			play.Do("send GameScript_Adv_Battle to_mm_skill 0", "send GameScript_Adv_MMS touse_skill 1");
			Assert.True(GameScript_Adv_Battle.instance.Bar_MM_RARE_SKILL[0].value < 1f);
			Assert.True(Adv.Sprite_Bar_Trainer_Skill[1].fillAmount < 1f);

			play.Do("send GameScript_Adv_MMS topause", "wait 1");
			// Pausing stops game time outright, and resuming sets it back to exactly 1.
			Assert.Equal(0f, Time.timeScale);
			Assert.True(Adv.UI_PAUSE.activeSelf);
			play.Do("send GameScript_Adv_MMS toresume");
			Assert.Equal(1f, Time.timeScale);

			play.Do("send GameScript_Adv_MMS BTN_SK_AUTO");
			// The lobby toggle turned auto skill off, so this press in battle turns it back on.
			Assert.Equal(1, PlayerPrefs.GetInt("AUTOSKILL"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void TamingFailsTwiceAndTheVideoTryCatchesABoardMonsterForTheBag()
	{
		using (Play play = Player(6))
		{
			// Seed 13 gives a battle that is won by 20 s and two failed normal taming tries.
			Enter(play, 0, "togo_explore 1", 13);
			play.Do("wait 20");
			// 10 is the after-battle screen that offers taming; 11 is the taming screen itself.
			Assert.Equal(10, Adv.State_UI);
			play.Do("send GameScript_Adv_MMS togo_taming", "send GameScript_Adv_MMS togo_taming_gem");
			// No gems: the gem egg is refused.
			Assert.Equal(11, Adv.State_UI);
			play.Do("send GameScript_Adv_MMS togo_taming_normal", "wait 3", "send GameScript_Adv_MMS togo_taming_normal", "wait 3");
			Assert.Equal(11, Adv.State_UI);
			// The video button for a better taming try appears only after the failed tries.
			Assert.True(Adv.BTN_VIDEO_PLUS_TAMING.activeSelf);
			play.Do("send GameScript_Adv_MMS togo_taming_normal", "wait 1");
			// A third plain try, made before the video, still fails and leaves the screen at 11.
			Assert.Equal(11, Adv.State_UI);

			play.Do("send GameScript_Adv_MMS ToVideo_Taming_Plus", "wait 0.5", "send GameScript_Adv_MMS togo_taming_normal", "wait 3");
			// 9 is the caught screen: the monster at Taming_Index goes into the warehouse, and the
			// stage clear is saved too.
			Assert.Equal(9, Adv.State_UI);
			Assert.Equal(1, play.Data.MergeMon_Warehouse[Adv.Taming_Index]);
			Assert.Equal(1, play.Data.Max_Mode_Clear[0]);

			// Leaving through the bag returns to the lobby with the merge-monster inventory open.
			play.Do("send GameScript_Adv_MMS toexit_bag", "wait 3");
			Assert.Equal("Gameplay", Application.loadedLevelName);
			Assert.Equal((int)INVEN_TYPE.IG_MERGEMON, GameScript_Lobby_MMS.instance.State_UI);
			Assert.Equal((int)UI_TYPE.IG_UI, GameScript_Lobby_MMS.instance.State_All);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void GemEggAlwaysCatchesAndGivingUpCatchesNothing()
	{
		using (Play play = Player(6, d => d.Gem = 100))
		{
			int tickets = Lobby.Ticket[0];
			Enter(play, 0, "togo_explore 1", 1);
			play.Do("wait 20", "send GameScript_Adv_MMS togo_taming", "send GameScript_Adv_MMS togo_taming_gem", "wait 3");
			// With 100 gems the gem egg catches at once under seed 1, and only its price is taken.
			Assert.Equal(9, Adv.State_UI);
			Assert.Equal(100 - Adv.Taming_Gem_Price, play.Data.Gem);
			Assert.Equal(1, play.Data.MergeMon_Warehouse[Adv.Taming_Index]);

			play.Do("send GameScript_Adv_MMS toexit", "wait 3");
			Enter(play, 0, "togo_explore 1", 1);
			// Giving up on the second run leaves the warehouse count and gems unchanged.
			play.Do("wait 20", "send GameScript_Adv_MMS togo_taming", "send GameScript_Adv_MMS togiveup_taming", "wait 1");
			Assert.Equal(1, play.Data.MergeMon_Warehouse[Adv.Taming_Index]);
			Assert.Equal(100 - Adv.Taming_Gem_Price, play.Data.Gem);
			// Tickets were read before the first run, so two runs cost two explore tickets.
			Assert.Equal(tickets - 2, play.Data.Ticket[0]);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void NoTicketRefusesEveryModeButTheEvent()
	{
		// Every ticket is at zero, with its refill time set to 300.
		using (Play play = Player(13, d => { d.Ticket = new int[4]; d.Ticket_Tower = 0; d.Ticket_Time = new float[] { 300, 300, 300, 300 }; d.Ticket_Tower_Time = 300; }))
		{
			// The stage rows switch their enter button's collider off; the tower's go refuses itself.
			string[] go = { "togo_explore 1", "togo_golem 1", "togo_nazaric 1" };
			play.Do("send GameScript_Lobby_MMS Select_Bot 8");
			for (int tab = 0; tab < go.Length; tab++)
				Assert.Contains("no button on show", play.Do("send GameScript_Lobby_MMS select_battle_top " + tab, "send GameScript_Lobby_MMS " + go[tab]));
			play.Do("send GameScript_Lobby_MMS select_battle_top 4", "send GameScript_Lobby_MMS togo_tower", "wait 2");
			// The tower's go is sent, but the scene stays the lobby.
			Assert.Equal("Gameplay", Application.loadedLevelName);
			// Without a ruins ticket its buy button is on show: it opens the shop's tickets.
			play.Do("send GameScript_Lobby_MMS select_battle_top 2", "send GameScript_Lobby_MMS toticket");
			// State_UI 3 with item-shop page 1 is where toticket lands.
			Assert.Equal(3, GameScript_Lobby_MMS.instance.State_UI);
			Assert.Equal(1, GameScript_Lobby_MMS.instance.State_UI_SHOP_2_ITEMSHOP);

			// The event mode checks no ticket; it has no table, so its stage holds no enemy.
			Enter(play, 3, "togo_event 1", 1);
			play.Do("wait 4");
			Assert.Equal(3, Adv.GAME_MODE);
			// Mode 3 is the event, entered without a ticket; its stage spawns no enemy.
			Assert.Equal(0, GameScript_Adv_Battle.instance.MAX_OUT_ENEMY);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void LostStageSavesNoClear()
	{
		using (Play play = Player(6, d => d.Max_Mode_Clear[0] = 69))
		{
			int tickets = Lobby.Ticket[0];
			// Best clear 69 opens stage 70, whose row is on page 6. A row's page is (stage - 1) /
			// 10 with integer division, so (70 - 1) / 10 = 6.
			Enter(play, 0, "togo_explore 70", 1, "select_battle_top_1 6");
			play.Do("wait 15");
			// Under seed 1, stage 70 is lost by 15 s; 8 is the loss screen.
			Assert.Equal(8, Adv.State_UI);
			Assert.Equal(69, play.Data.Max_Mode_Clear[0]);
			// A loss spends no ticket and saves no clear.
			Assert.Equal(tickets, play.Data.Ticket[0]);
			play.Do("send GameScript_Adv_MMS toexit", "wait 3");
			Assert.Equal("Gameplay", Application.loadedLevelName);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void StagesPastTheBestClearAndReturnsBeforeStage50AreRefused()
	{
		using (Play play = Player(16))
		{
			// No stage cleared: stage 20's row, on the second page, shows its lock; 99 has no row.
			string explore = play.Do("send GameScript_Lobby_MMS Select_Bot 8", "send GameScript_Lobby_MMS select_battle_top_1 1",
				"send GameScript_Lobby_MMS togo_explore 20", "send GameScript_Lobby_MMS togo_explore 99", "wait 2");
			Assert.Contains("no button on show sends GameScript_Lobby_MMS togo_explore 20", explore);
			Assert.Contains("no button on show sends GameScript_Lobby_MMS togo_explore 99", explore);
			Assert.Equal("Gameplay", Application.loadedLevelName);

			// Select_Bot 9 is the return tab. A fresh Now_Stage is below 50, so both return
			// buttons are off.
			string back = play.Do("send GameScript_Lobby_MMS Select_Bot 9", "send GameScript_Lobby_MMS togo_Return", "send GameScript_Lobby_MMS togo_Return_2x", "wait 2");
			// The "\n" after togo_Return tells its refusal apart from the togo_Return_2x line,
			// which begins with the same text. "\r" is removed first so the check holds with
			// either line ending.
			Assert.Contains("no button on show sends GameScript_Lobby_MMS togo_Return\n", back.Replace("\r", ""));
			Assert.Contains("no button on show sends GameScript_Lobby_MMS togo_Return_2x", back);
			Assert.Equal("Gameplay", Application.loadedLevelName);
			Assert.Equal(0, play.Data.Total_Return_Number);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void ReturnPaysTheRewardAndRestartsThePickedAreaAtStage1()
	{
		using (Play play = Player(16, d => d.Now_Stage = 50))
		{
			play.Do("send GameScript_Lobby_MMS Select_Bot 9");
			// The label shows area 1's name with the current stage, here 50.
			Assert.Equal(DataBaseScript.instance.Get_String_Area_Name(1) + " 50", play.Label("Label_Now_Stage"));
			play.Do("send GameScript_Lobby_MMS togo_Return", "wait 2");
			Assert.Equal(Scenes.SelectArea, Application.loadedLevelName);
			// A single return at stage 50 pays 50000 gold and elemental stones, and keeps 50 as
			// area 1's best stage.
			Assert.Equal(50000, play.Data.Gold);
			Assert.Equal(new double[] { 0, 500, 50, 50, 50, 50 }, play.Data.Stone_Elemental.Take(6));
			Assert.Equal(50, play.Data.Max_Stage[1]);
			Assert.Equal(1, play.Data.Total_Return_Number);

			play.Do("send Script_Select_Area togo_area", "wait 1");
			// togo_area without a picked area leaves the area-select scene open.
			Assert.Equal(Scenes.SelectArea, Application.loadedLevelName);
			play.Do("send Script_Select_Area Select_Area 3", "send Script_Select_Area togo_area", "wait 3");
			Assert.Equal("Gameplay", Application.loadedLevelName);
			Assert.Equal(1, GameScript_Lobby_Battle.instance.NowStage);
			// After the return, the picked area 3 starts again at stage 1.
			Assert.Equal(3, GameScript_Lobby_Battle.instance.NowStage_Elemental);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void DoubleReturnCostsGemsAndIsRefusedWithoutThem()
	{
		using (Play play = Player(16, d => { d.Now_Stage = 50; d.Gem = 49; }))
		{
			play.Do("send GameScript_Lobby_MMS Select_Bot 9", "send GameScript_Lobby_MMS togo_Return_2x", "wait 2");
			// 49 gems are one short, so the scene and stage stay as they were.
			Assert.Equal("Gameplay", Application.loadedLevelName);
			Assert.Equal(50, play.Data.Now_Stage);

			play.Saved(d => d.Gem = 50);
			play.Do("send GameScript_Lobby_MMS Select_Bot 9", "send GameScript_Lobby_MMS togo_Return_2x", "wait 2");
			Assert.Equal(Scenes.SelectArea, Application.loadedLevelName);
			// The double return costs exactly 50 gems, bringing 50 to 0. It pays 100000 gold,
			// twice the single return's 50000.
			Assert.Equal(0, play.Data.Gem);
			Assert.Equal(100000, play.Data.Gold);
			Assert.Equal(1, play.Data.Now_Stage);
			Assert.Equal(1, play.Data.Total_Return_Number);
		}
	}
}
