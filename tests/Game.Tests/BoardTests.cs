/*
 * End-to-end checks of the lobby's merge board and idle battle, driven by text commands through a
 * Play session started in the lobby. Tests that need a set board or stage rewrite the save with
 * Saved, which applies the edit through Play.Saved and then closes the first tutorial popup if it
 * is showing. Pair lays out two monsters of the same tier for merging. Board collects every
 * monster through its DRAG tag, and DragOnto turns two of them into a drag command, so merges go
 * through the same input path as a finger drag. Assertions then read the save through play.Data,
 * label texts, singleton script fields and Host.Errors after timed waits.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The lobby board and the idle battle: hatching, merging, stages, levels, timers.</summary>
public class BoardTests
{
	/// <summary>The player comes back to a save changed as `edit` says (what an earlier run left).</summary>
	static void Saved(Play play, System.Action<DataManager.GameData> edit)
	{
		play.Saved(edit);
		// The tutorial popup can cover the board, so it is closed when present; without one, no
		// message is sent.
		if (GameObject.Find("Popup_Tutorial_0(Clone)") != null) play.Do("send Popup_Tutorial_0(Clone) DesThis");
	}

	/// <summary>Two monsters of a tier saved side by side on the board, from slot `slot` on.</summary>
	static void Pair(DataManager.GameData d, int slot, int tier, float y)
	{
		// Both slots get the same tier, 10 units apart on x and level on y, so a drag can carry
		// one onto the other.
		d.Index_MM_Normal[slot] = d.Index_MM_Normal[slot + 1] = tier;
		d.Pos_MM_Normal_x[slot] = -5f;
		d.Pos_MM_Normal_x[slot + 1] = 5f;
		d.Pos_MM_Normal_y[slot] = d.Pos_MM_Normal_y[slot + 1] = y;
	}

	static M_Merge[] Board() { return GameObject.FindGameObjectsWithTag("DRAG").Select(g => g.GetComponent<M_Merge>()).ToArray(); }

	/// <summary>Drags the first monster onto the second, as the player does on the board.</summary>
	static string DragOnto(M_Merge from, M_Merge to)
	{
		Vector3 a = from.transform.position, b = to.transform.position;
		// The end point is 0.5 to the right of the target's centre, so the drop lands on it
		// without sitting on its exact centre. The invariant culture keeps '.' as the decimal mark
		// in the command.
		return string.Format(System.Globalization.CultureInfo.InvariantCulture, "drag {0} {1} {2} {3}", a.x, a.y, b.x + 0.5f, b.y);
	}

	[Fact]
	public void HatchingSpendsAnEggAndPutsATierOneOnTheBoard()
	{
		using (Play play = Play.InLobby())
		{
			int eggs = DataStreamManager.instance.NowEgg;
			play.Do("send GameScript_Lobby_MMS Btn_Make_Merge_Mon", "wait 1");
			Assert.Equal(eggs - 1, DataStreamManager.instance.NowEgg);
			// The board holds 10, so one hatch reads "1 / 10".
			Assert.Equal("1 / 10", play.Label("Label_Normal_MM"));
			Assert.Equal(1, play.Data.Infor_EggBreak);
			Assert.True(play.Data.MergeMon_Bool[1]);
			Assert.Single(Board());
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void AFullBoardRefusesTheEggAndSaysSo()
	{
		using (Play play = Play.InLobby())
		{
			// Waiting 30 s first leaves eggs to spare after ten hatches, which the check that eggs
			// > 0 confirms.
			play.Do("wait 30");
			for (int i = 0; i < 10; i++) play.Do("send GameScript_Lobby_MMS Btn_Make_Merge_Mon");
			play.Do("wait 5");
			Assert.Equal("10 / 10", play.Label("Label_Normal_MM"));
			int eggs = DataStreamManager.instance.NowEgg;
			Assert.True(eggs > 0);

			play.Do("send GameScript_Lobby_MMS Btn_Make_Merge_Mon");
			// The eleventh hatch on a full board spends no egg.
			Assert.Equal(eggs, DataStreamManager.instance.NowEgg);
			Assert.Equal(10, Board().Length);
			Assert.Equal("Not enough space (Free up space first)", play.Label("Label_Infor_up"));
		}
	}

	[Fact]
	public void DraggingATwinOntoItsTwinMakesTheNextTier()
	{
		using (Play play = Play.InLobby())
		{
			play.Do("send GameScript_Lobby_MMS Btn_Make_Merge_Mon", "send GameScript_Lobby_MMS Btn_Make_Merge_Mon", "wait 1");
			M_Merge[] twins = Board();
			play.Do(DragOnto(twins[0], twins[1]), "wait 1");

			M_Merge merged = Assert.Single(Board());
			// Two tier-1 twins leave one monster of tier 2, and count as one merge.
			Assert.Equal(2, merged.Tier);
			Assert.Equal(1, play.Data.Total_Merge);
			Assert.True(play.Data.MergeMon_Bool[2]);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void TwoOfDifferentTiersDoNotMerge()
	{
		using (Play play = Play.InLobby())
		{
			play.Do("send GameScript_Lobby_MMS Btn_Make_Merge_Mon", "send GameScript_Lobby_MMS Btn_Make_Merge_Mon", "wait 1");
			// The first two hatches are merged into a tier 2, its popup is closed, and a fresh
			// tier 1 is hatched beside it.
			play.Do(DragOnto(Board()[0], Board()[1]), "send Popup_Get_Mergemon(Clone) DesThis", "send GameScript_Lobby_MMS Btn_Make_Merge_Mon", "wait 1");
			M_Merge two = Board().Single(m => m.Tier == 2), one = Board().Single(m => m.Tier == 1);

			play.Do(DragOnto(one, two), "wait 1");
			// Both monsters stay, and the merge count is still the 1 from the first merge.
			Assert.Equal(2, Board().Length);
			Assert.Equal(1, play.Data.Total_Merge);
		}
	}

	[Fact]
	public void TiersTenToTwelveGiveACollectionMonsterAndCrystals()
	{
		using (Play play = Play.InLobby())
		{
			// Pairs of tiers 9, 10 and 11, at three heights, merge into tiers 10, 11 and 12.
			Saved(play, d => { Pair(d, 0, 9, -8f); Pair(d, 2, 10, -12f); Pair(d, 4, 11, -16f); });
			int owned = play.Data.MergeMon_Bool.Skip(12).Count(b => b);
			foreach (int tier in new[] { 9, 10, 11 })
			{
				M_Merge[] twins = Board().Where(m => m.Tier == tier).ToArray();
				play.Do(DragOnto(twins[0], twins[1]), "wait 1", "send Popup_Get_Mergemon_With_Egg(Clone) DesThis", "send GameScript_Lobby_MMS CloseUI");
			}
			// None of these merges leaves a monster on the board.
			Assert.Empty(Board());
			// 2 + 5 = 7 crystals of kind 4 and 1 of kind 5 come out of the three merges.
			Assert.Equal(2 + 5, play.Data.Cristal[4]);
			Assert.Equal(1, play.Data.Cristal[5]);
			// Each of the three merges gives a collection monster from index 12 on. It counts
			// either as newly owned or in MergeMon_Have, so both are summed to reach 3.
			Assert.Equal(3, play.Data.MergeMon_Bool.Skip(12).Count(b => b) - owned + play.Data.MergeMon_Have.Skip(12).Sum());
			Assert.Equal(3, play.Data.Total_Merge);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void FromLevelFiveEggsHatchAndTwinsMergeByThemselves()
	{
		using (Play play = Play.InLobby())
		{
			Saved(play, d => { d.playerLevel = 5; Pair(d, 0, 3, -12f); });
			play.Do("wait 61");
			Assert.Equal(1, play.Data.Total_Merge);
			// After 61 s at level 5 the pair has merged once, into tier 4 or 5, and a fresh egg
			// has hatched a tier 1.
			Assert.Single(Board(), m => m.Tier == 4 || m.Tier == 5);
			Assert.Single(Board(), m => m.Tier == 1);

			play.Do("send Game_Option Btn_AutoHatch", "send Game_Option Btn_AutoMerge", "wait 61");
			// With auto hatch and auto merge turned off, another 61 s changes nothing: the same
			// two monsters remain.
			Assert.Equal(2, Board().Length);
		}
	}

	[Fact]
	public void TheBattleClearsStagesAndItsDropsAddGold()
	{
		using (Play play = Play.InLobby())
		{
			play.Do("wait 30");
			// In 30 s the battle clears at least two stages, and the best stage follows the
			// current one.
			Assert.True(play.Data.Now_Stage >= 3);
			Assert.Equal(play.Data.Now_Stage, play.Data.Max_Stage[1]);
			Assert.Equal("Volcano " + GameScript_Lobby_Battle.instance.NowStage, play.Label("Label_Stage"));
			Assert.True(play.Data.Total_Clear_Number >= 2);
			Assert.True(play.Data.Total_Kill_Monster > 0);
			Assert.True(play.Data.Gold > 0);
			Assert.Equal(DataBaseScript.instance.Get_String_Number_Gold(GameScript_Lobby_MMS.instance.Now_Gold()), play.Label("Label_Gold"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void ALostWaveGoesBackToTheFirstStageOfItsTen()
	{
		using (Play play = Play.InLobby())
		{
			Saved(play, d => { d.Now_Stage = 58; d.Max_Stage[1] = 58; });
			Assert.Equal("Volcano 58", play.Label("Label_Stage"));
			play.Do("wait 40");
			// Losing at stage 58 sends the battle back to 51, the first of 51 to 60, as (58 - 1) /
			// 10 * 10 + 1 = 51. The best stage stays 58.
			Assert.Equal(51, play.Data.Now_Stage);
			Assert.Equal(58, play.Data.Max_Stage[1]);
		}
	}

	[Fact]
	public void TappingATeamMonsterOrItsSkillButtonWithTheSkillChargedUsesTheSkill()
	{
		using (Play play = Play.InLobby())
		{
			// Stage 10's boss holds the wave long enough for the skill to charge (10 s).
			Saved(play, d => { d.Now_Stage = 10; d.Max_Stage[1] = 10; });
			Player_Mergemon fox = Charged(play);
			Assert.Null(GameObject.Find("Label_Infor_up_tr"));

			// Tapped on its back edge, behind the shots it fires forward.
			Vector3 at = fox.transform.position;
			// A drag that starts and ends on the same point works as a tap; 0.4 to the left of
			// centre is the monster's back edge.
			play.Do(string.Format(System.Globalization.CultureInfo.InvariantCulture, "drag {0} {1} {0} {1}", at.x - 0.4f, at.y));
			// Using the skill drops the charge back below its full value.
			Assert.True(fox.SKILL_P_STREAM < fox.SKILL_P_PERSENT);
			Assert.Equal("Ember Fox '[0088FF]Fire Burst'[-]!!!", play.Label("Label_Infor_up_tr"));

			// The skill bar of each team slot is its button; an empty slot shows none.
			Assert.Contains("no button on show", play.Do("send GameScript_Lobby_Battle to_mm_skill 5"));
			fox = Charged(play);
			// An empty reply means the send went through without complaint.
			Assert.Equal("", play.Do("send GameScript_Lobby_Battle to_mm_skill 0"));
			Assert.True(fox.SKILL_P_STREAM < fox.SKILL_P_PERSENT);
			Assert.Empty(Host.Errors);
		}
	}

	/// <summary>Runs the battle until the first team monster's skill is charged and the board is on show.</summary>
	static Player_Mergemon Charged(Play play)
	{
		Player_Mergemon fox = null;
		// At most 60 half-second steps, so 30 s of play. If it runs out it returns the monster as
		// last seen, charged or not, or null, and the caller's assertions fail.
		for (int s = 0; s < 60 && (fox == null || fox.SKILL_P_STREAM < fox.SKILL_P_PERSENT || !GameScript_Lobby_Battle.instance.InBattle || !GameScript_Lobby_MMS.instance.UI_ACTIVE); s++)
		{
			play.Do("wait 0.5");
			// Team slot 0 is read again on every step. The monster there can be destroyed and
			// replaced, and a destroyed one counts as false.
			GameObject team = GameScript_Lobby_Battle.instance.INS_OB_IN_PLAYERMM_RARE[0];
			fox = team ? team.GetComponent<Player_Mergemon>() : null;
		}
		return fox;
	}

	[Fact]
	public void BattleExperienceRaisesTheLevelWithItsPopupAndOpensTheMonsterButton()
	{
		using (Play play = Play.InLobby())
		{
			// Waits up to 90 s for the first level-up, then 0.1 s more so the popup is on show.
			for (int s = 0; s < 90 && play.Data.playerLevel == 0; s++) play.Do("wait 1");
			play.Do("wait 0.1");
			Assert.Equal(1, play.Data.playerLevel);
			Assert.Equal("1", play.Label("Label_Lv"));
			Assert.StartsWith("LV.0 ->", GameObject.Find("Popup_Lvup(Clone)").GetComponent<UI_LV_Up>().Label_value.text);
			// While the level-up popup is open, the board UI is inactive.
			Assert.False(GameScript_Lobby_MMS.instance.UI_ACTIVE);

			play.Do("wait 8");
			Assert.Null(GameObject.Find("Popup_Lvup(Clone)"));
			Assert.NotNull(GameObject.Find("Popup_Tutorial_1(Clone)"));
			// At level 1, after the popup closes, the monster button is unlocked while the lab
			// button stays locked.
			Assert.False(Lobby_UI_Script.instance.BTN_BOT_LOCKIMG_MONSTER.activeSelf);
			Assert.True(Lobby_UI_Script.instance.BTN_BOT_LOCKIMG_LAB.activeSelf);

			play.Do("send Popup_Tutorial_1(Clone) DesThis");
			Assert.Equal(1, GameScript_Lobby_MMS.instance.State_All);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void AFastMoveTicketJumpsAheadAndReloadsTheLobby()
	{
		using (Play play = Play.InLobby())
		{
			// Level 4 unlocks fast move, and a best stage of 40 leaves room ahead of the current
			// stage.
			Saved(play, d => { d.playerLevel = 4; d.Max_Stage[1] = 40; });
			int tickets = GameScript_Lobby_MMS.instance.Now_Ticket_Fast(), visits = PlayerPrefs.GetInt("ads_num");
			play.Do("wait 2", "send GameScript_Lobby_Battle Move_Skill");
			Assert.Equal(tickets - 1, play.Data.Ticket_FastMove);
			int stage = play.Data.Now_Stage;
			Assert.True(stage > 1);
			play.Do("wait 10");
			Assert.Equal("Gameplay", Application.loadedLevelName);
			Assert.Equal("Volcano " + stage, play.Label("Label_Stage"));
			// The fast-move tickets cap at 2, so the label reads one below the starting count out
			// of 2.
			Assert.Equal((tickets - 1) + " / 2", play.Label("Label_Ticket_FastMove"));
			// Each lobby visit counts towards the full-screen ad of every third one.
			Assert.Equal((visits + 1) % 3, PlayerPrefs.GetInt("ads_num"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void FastMoveIsLockedBelowItsLevelAndRefusedWithAPageOpenWithoutATicketOrWithTheBestStageTooClose()
	{
		using (Play play = Play.InLobby())
		{
			// At level 0 the fast-move button is not shown.
			Assert.Contains("no button on show", play.Do("wait 2", "send GameScript_Lobby_Battle Move_Skill"));

			Saved(play, d => d.playerLevel = 4);
			int tickets = GameScript_Lobby_MMS.instance.Now_Ticket_Fast();
			play.Do("wait 2", "send GameScript_Lobby_Battle Move_Skill");
			// With the default best stage, the jump is refused, and no ticket is spent.
			Assert.Equal("Best stage is too close", play.Label("Label_Infor_up"));
			Assert.Equal(tickets, GameScript_Lobby_MMS.instance.Now_Ticket_Fast());
			// The message goes after 4 s.
			Assert.DoesNotContain("Label_Infor_up", play.Do("wait 4.5", "screen"));

			Saved(play, d => d.Max_Stage[1] = 40);
			tickets = GameScript_Lobby_MMS.instance.Now_Ticket_Fast();
			// Select_Bot 4 opens a board page; a move tried with the page open is refused while
			// the battle runs.
			play.Do("wait 2", "send GameScript_Lobby_MMS Select_Bot 4", "send GameScript_Lobby_Battle Move_Skill");
			Assert.Equal("Wait for the battle", play.Label("Label_Infor_up"));
			Assert.True(GameScript_Lobby_Battle.instance.InBattle && GameScript_Lobby_MMS.instance.State_All == 1);
			Assert.Equal(tickets, GameScript_Lobby_MMS.instance.Now_Ticket_Fast());

			// No ticket, and a refill time of 1000 that the 3 s of waiting cannot reach.
			Saved(play, d => { d.Ticket_FastMove = 0; d.Ticket_FastMove_Time = 1000; });
			int stage = GameScript_Lobby_Battle.instance.NowStage;
			play.Do("wait 2", "send GameScript_Lobby_Battle Move_Skill", "wait 1");
			Assert.Equal(stage, GameScript_Lobby_Battle.instance.NowStage);
			Assert.Equal(0, GameScript_Lobby_MMS.instance.Now_Ticket_Fast());
		}
	}

	[Fact]
	public void InputRightAfterALoadWaitsForTheStartPass()
	{
		using (Play play = Play.InLobby())
		{
			play.Restart();
			// Three seconds after Restart the first send already succeeds; the empty reply shows
			// it was taken.
			Assert.Equal("", play.Do("wait 3", "send GameScript_Lobby_MMS Select_Bot 4"));
			Assert.Empty(Host.Errors);
			Assert.Equal(4, GameScript_Lobby_MMS.instance.State_UI);
			// Inventory page 4 is open after the select.
			Assert.True(GameScript_Lobby_MMS.instance.UI_INVEN[4].activeInHierarchy);
		}
	}

	[Fact]
	public void TimersCarryOnFromTheSaveAndANewSeasonResetsTheTowers()
	{
		using (Play play = Play.InLobby())
		{
			Saved(play, d => { d.Now_Egg = 0; d.Time_Egg = 3.5f; d.Ticket_FastMove = 0; d.Ticket_FastMove_Time = 1f; d.LastTime_Buff[3] = 100f; d.Max_Tower[0] = 7; });
			// Loading a save with 0 eggs and a Time_Egg of 3.5 already gives 2 eggs. The fast-move
			// ticket with 1 left on its timer is refilled, and buff 3 resumes near 100, between 90
			// and 96.
			Assert.Equal(2, DataStreamManager.instance.NowEgg);
			Assert.Equal(1, GameScript_Lobby_MMS.instance.Now_Ticket_Fast());
			Assert.InRange(DataStreamManager.instance.TimeBuff[3], 90f, 96f);
			Assert.Equal(7, play.Data.Max_Tower[0]);

			// The egg timer is saved with the others (at the next stage change).
			play.Do("send GameScript_Lobby_MMS Btn_Make_Merge_Mon", "send GameScript_Lobby_MMS Btn_Make_Merge_Mon", "wait 12");
			// Two hatches and 12 s include a stage change, which saves the new Time_Egg, somewhere
			// in 0 to 4.
			Assert.True(play.Data.Now_Egg < 10);
			Assert.NotEqual(3.5f, play.Data.Time_Egg);
			Assert.InRange(play.Data.Time_Egg, 0f, 4f);

			PlayerPrefs.SetInt("EVENT3", 2);
			Saved(play, d => { });
			// EVENT3 set to 2 before the reload starts season 2, which clears the saved tower
			// floors.
			Assert.Equal(2, play.Data.Season);
			Assert.Equal(0, play.Data.Max_Tower[0]);
		}
	}
}
