/*
 * Drives a new lobby player through the monster, lab, trainer-skill, rune, skin, book and
 * warehouse panels by sending button messages to the lobby script, then checks the saved data and
 * the labels. Each test builds its player with Player, which edits the save and restarts so that
 * the game reloads it. Refused proves that a tap did nothing: the earlier lines of a Refused call
 * must print nothing, and the last must get only the host's refusal text. Every test ends by
 * checking that the host logged no errors.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MonsterTests
{
	/// <summary>
	/// Prefix that sends the rest of a line as a message to GameScript_Lobby_MMS; Refused cuts off
	/// its leading "send " to build the refusal text it expects.
	/// </summary>
	const string Lobby = "send GameScript_Lobby_MMS ";

	/// <summary>A new player in the lobby whose save was changed, as a run before would leave it.</summary>
	static Play Player(Action<DataManager.GameData> save)
	{
		// The save is edited only after the lobby is reached, so the starter pick and the first
		// tutorial have already run; Saved then restarts, and the edit takes effect only in the
		// reloaded game.
		Play play = Play.InLobby();
		play.Saved(save);
		return play;
	}

	/// <summary>Plays the lines: each is taken but the last, which no button on show sends.</summary>
	static void Refused(Play play, params string[] lines)
	{
		// Every line but the last must print nothing; lines needs at least one entry, since ^1 on
		// an empty array throws.
		Assert.Equal("", play.Do(lines[..^1]));
		// The last line must start with "send ": for Lobby + "select_mergemon_team 2" the expected
		// text is "no button on show sends GameScript_Lobby_MMS select_mergemon_team 2" followed
		// by a newline.
		Assert.Equal("no button on show sends " + lines[^1].Substring("send ".Length) + Environment.NewLine, play.Do(lines[^1]));
	}

	[Fact]
	public void TeamEquipLockAndUnequip()
	{
		// Lab 0 at level 1 opens the second team slot.
		using (Play play = Player(d => { d.playerLevel = 1; d.Lab_Upgrade_Lv[0] = 1; d.MergeMon_Bool[13] = true; d.MergeMon_Grade[13] = 1; }))
		{
			// Order matters: the monster tab, team slot 1, monster 13, equip, then lock; each step
			// acts on what the one before selected.
			play.Do(Lobby + "Select_Bot 0", Lobby + "select_mergemon_team 1", Lobby + "toselect_mm 13", Lobby + "toequip_mmr", Lobby + "tolock_mergemon");
			Assert.Equal(13, play.Data.Index_MM_Rare[1]);
			Assert.True(play.Data.MergeMon_Lock[13]);

			// Unlock is sent before unequip; after both, slot 1 reads 0 again and the lock flag is
			// cleared.
			play.Do(Lobby + "tounlock_mergemon", Lobby + "toeunquip_mmr", Lobby + "CloseUI");
			Assert.Equal(0, play.Data.Index_MM_Rare[1]);
			Assert.False(play.Data.MergeMon_Lock[13]);
			// The third slot is locked: its tap is refused.
			Refused(play, Lobby + "Select_Bot 0", Lobby + "select_mergemon_team 2");
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void LevelUpCostsGoldAndTooLittleGoldRefuses()
	{
		// 25 gold pays for one level-up: the first click leaves 5, and a second click with only 5
		// gold changes nothing.
		using (Play play = Player(d => { d.playerLevel = 1; d.MergeMon_Bool[3] = true; d.Gold = 25; }))
		{
			play.Do(Lobby + "Select_Bot 0", Lobby + "tolvup_mm", Lobby + "select_mergemon_top 0", "click Btn_Upgrade_Lvup_3");
			// Monster 3, picked on top tab 0, is the one raised; monster 12 stays at level 1.
			Assert.Equal(1, play.Data.MergeMon_Lv[12]);
			Assert.Equal(1, play.Data.MergeMon_Lv[3]);
			Assert.Equal(5, play.Data.Gold);

			play.Do("click Btn_Upgrade_Lvup_3", Lobby + "select_mergemon_top 1", Lobby + "tolvup_mm");
			Assert.Equal(1, play.Data.MergeMon_Lv[12]);
			Assert.Equal(1, play.Data.MergeMon_Lv[3]);
			Assert.Equal(5, play.Data.Gold);
			Assert.Empty(Host.Errors);

			// Restarting reloads from the save, which shows that the paid level-up and the 5 gold
			// left were stored.
			play.Restart();
			play.Do("wait 5");
			Assert.Equal(1, play.Data.MergeMon_Lv[3]);
			Assert.Equal(5, play.Data.Gold);
		}
	}

	[Fact]
	public void StatUpgradesArePaidInTheMonstersElementalStonesAndOpenWithTheGrade()
	{
		// Element 1 holds exactly the 10 stones that one plus-1 upgrade costs here; element 2
		// keeps its 100, which shows the price comes from one element only.
		using (Play play = Player(d => { d.playerLevel = 1; d.MergeMon_Grade[12] = 1; d.Stone_Elemental[1] = 10; d.Stone_Elemental[2] = 100; }))
		{
			play.Do(Lobby + "Select_Bot 0", Lobby + "toupgrade_mmr", Lobby + "upgrade_plus 1");
			// The sixth slot opens at grade 5.
			Refused(play, Lobby + "upgrade_plus 6");
			// Slot 1 rose once and slot 6 stayed at 0; element 1 went from 10 to 0 stones.
			Assert.Equal(1, play.Data.MergeMon_Plus_1[12]);
			Assert.Equal(0, play.Data.MergeMon_Plus_6[12]);
			Assert.Equal(0, play.Data.Stone_Elemental[1]);
			Assert.Equal(100, play.Data.Stone_Elemental[2]);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void EvolutionSpendsCopiesSoulsAndGoldAndAConversionGivesSouls()
	{
		using (Play play = Player(d => { d.playerLevel = 1; d.MergeMon_Have[12] = 1; d.SoulStone = 5; d.Gold = 3000; d.MergeMon_Bool[13] = true; d.MergeMon_Have[13] = 1; d.MergeMon_Book_Reward[13] = true; }))
		{
			// The grade is read first because the test needs only a rise of one from whatever the
			// save holds.
			int grade = play.Data.MergeMon_Grade[12];
			play.Do(Lobby + "Select_Bot 0", Lobby + "toupgrade_mmr", Lobby + "toevolve");
			// One evolution used the single copy, all 5 soul stones and all 3000 gold.
			Assert.Equal(grade + 1, play.Data.MergeMon_Grade[12]);
			Assert.Equal(0, play.Data.MergeMon_Have[12]);
			Assert.Equal(0, play.Data.SoulStone);
			Assert.Equal(0, play.Data.Gold);

			// Closes the evolution popup, opens monster 13 in the book (tab 4) and sends the
			// conversion twice; its one copy is gone and 10 soul stones arrive on top of the 0
			// left.
			play.Do("send Popup_Get_Mergemon_With_Evol(Clone) DesThis", Lobby + "Select_Bot 4", Lobby + "toinfor_book 13", Lobby + "toconversion", Lobby + "toconversion");
			Assert.Equal(0, play.Data.MergeMon_Have[13]);
			Assert.Equal(10, play.Data.SoulStone);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void LabsArePaidInGoldGemsOrRubiesAndRaiseTheLimits()
	{
		// Each upgrade below spends from these three purses, and all three must end at 0, which
		// the sum check confirms.
		using (Play play = Player(d => { d.playerLevel = 2; d.Gold = 1000; d.Gem = 30; d.Ruby = 2; }))
		{
			play.Do(Lobby + "Select_Bot 1", Lobby + "toupgrade_lab_1_gold 1", Lobby + "select_trainer_top_1_Lab 1", Lobby + "toupgrade_lab_2 21",
				Lobby + "select_trainer_top_1_Lab 2", Lobby + "toupgrade_lab_1 4", Lobby + "toupgrade_lab_3 40");
			// A hatch lab opens when the one before it reaches its level (41 needs 40 at 5).
			Refused(play, Lobby + "toupgrade_lab_3 41");
			// Labs 1, 21, 4 and 40 reach level 1; lab 41 stays at 0 because the refused tap
			// changed nothing.
			Assert.Equal(new[] { 1, 1, 1, 1, 0 }, new[] { 1, 21, 4, 40, 41 }.Select(i => play.Data.Lab_Upgrade_Lv[i]));
			Assert.Equal(0, play.Data.Gold + play.Data.Gem + play.Data.Ruby);
			// Labs 1 and 21 each hold one board monster more.
			play.Do(Lobby + "CloseUI");
			Assert.EndsWith("/ 12", play.Label("Label_Normal_MM"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void TrainerSkillsAreLearnedUpgradedAndUsedInTheBattle()
	{
		// Level 10 opens the trainer skill tab; the learn and the two upgrade sends together spend
		// both rubies, yet skill 1 ends at level 1.
		using (Play play = Player(d => { d.playerLevel = 10; d.Ruby = 2; }))
		{
			play.Do(Lobby + "Select_Bot 1", Lobby + "select_trainer_top 2", Lobby + "tolearn_skill 1", "wait 1.5", Lobby + "toupgrade_skill 1", Lobby + "toupgrade_skill 1");
			Assert.True(play.Data.Skill_Bool[1]);
			Assert.Equal(1, play.Data.Skill_Lv[1]);
			Assert.Equal(0, play.Data.Ruby);

			// A use of skill 1 spawns the skill ball and the UI effect within one second.
			play.Do(Lobby + "CloseUI", Lobby + "touse_skill 1", "wait 1");
			Assert.NotNull(GameObject.Find("Trainer_Skill_Ball(Clone)"));
			Assert.NotNull(GameObject.Find("UI_Effect_1(Clone)"));
			// A second use 3 s later leaves no ball one second after it.
			play.Do("wait 3", Lobby + "touse_skill 1", "wait 1");
			Assert.Null(GameObject.Find("Trainer_Skill_Ball(Clone)"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void RunesAreEquippedOverwrittenUpgradedUnequippedForGemsLockedAndSold()
	{
		// Inventory entries 1 and 2 hold runes 1 and 2; 500 gold and 60 gems are sized to be spent
		// to 0 by the upgrades and the unequip below.
		using (Play play = Player(d => { d.playerLevel = 10; d.Inven_Rune_Index_Type_1[1] = 1; d.Inven_Rune_Index_Type_1[2] = 2; d.Gold = 500; d.Gem = 60; }))
		{
			play.Do(Lobby + "Select_Bot 0");
			// The label reads current -> next level damage for the selected monster, before any
			// rune is worn.
			Assert.Equal("49 -> [66FA33]50", play.Label("SELECTED_Label_DAMAGE"));
			// Inventory entry 1 is equipped on monster 12, and that entry then reads 2.
			play.Do(Lobby + "toupgrade_mmr", Lobby + "select_mergemon_top 4", Lobby + "select_rune_top 0", Lobby + "toselect_rune 1", Lobby + "toequip_rune");
			Assert.Equal(1, play.Data.Mergemon_Rune_Equiped_1[12]);
			Assert.Equal(2, play.Data.Inven_Rune_Index_Type_1[1]);
			// The Might rune adds its flat 4 to the monster's damage.
			play.Do(Lobby + "CloseUI", Lobby + "Select_Bot 0");
			// Both sides rose by 4: 49 -> 50 became 53 -> 54.
			Assert.Equal("53 -> [66FA33]54", play.Label("SELECTED_Label_DAMAGE"));
			play.Do(Lobby + "toupgrade_mmr", Lobby + "select_mergemon_top 4", Lobby + "select_rune_top 0");

			// Equipping over a worn rune needs the overwrite send; afterwards monster 12 wears 2
			// and inventory entry 1 reads 0.
			play.Do(Lobby + "toselect_rune 1", Lobby + "toequip_rune", Lobby + "toequip_rune_overwrite");
			Assert.Equal(2, play.Data.Mergemon_Rune_Equiped_1[12]);
			Assert.Equal(0, play.Data.Inven_Rune_Index_Type_1[1]);

			// Two upgrade sends, each followed by a 2 s wait, spend all 500 gold while the
			// level-up counter reads 1.
			play.Do(Lobby + "toselect_rune 0", Lobby + "toselect_rune_popup 2", Lobby + "toupgrade_rune", "wait 2", Lobby + "toupgrade_rune", "wait 2");
			Assert.Equal(1, play.Data.Infor_Rune_Lvup);
			Assert.Equal(0, play.Data.Gold);

			// Taking the rune off costs gems (60 to 0) and puts 2 back in inventory entry 1.
			play.Do(Lobby + "toselect_rune_popup 0", Lobby + "tounequip_rune");
			Assert.Equal(0, play.Data.Mergemon_Rune_Equiped_1[12]);
			Assert.Equal(2, play.Data.Inven_Rune_Index_Type_1[1]);
			Assert.Equal(0, play.Data.Gem);

			// The rune is unlocked before it is sold; the sale empties entry 1 and pays 150 gold,
			// starting from 0.
			play.Do(Lobby + "toselect_rune 1", Lobby + "tolock_rune");
			Assert.True(play.Data.Inven_Rune_Locked_Type_1[1]);
			play.Do(Lobby + "tounlock_rune", Lobby + "tosell_rune");
			Assert.Equal(0, play.Data.Inven_Rune_Index_Type_1[1]);
			Assert.Equal(150, play.Data.Gold);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void SkinsAreEquippedMixedByFourAndCollectionsGiveBonuses()
	{
		using (Play play = Player(d => { d.playerLevel = 3; d.Trainer_Bool[2] = d.Trainer_Bool[3] = true; d.Trainer_Have[2] = 2; d.Trainer_Have[3] = 2; }))
		{
			// Equipping skin 2 sets both the saved choice and the lobby's trainer sprite.
			play.Do(Lobby + "Select_Bot 2", Lobby + "toselect_skin 2", Lobby + "toequip_skin");
			Assert.Equal(2, play.Data.Selected_Trainer);
			Assert.Equal("c_2", GameScript_Lobby_Battle.instance.Sprite_Trainer_Skin.spriteName);

			play.Do(Lobby + "select_skin_top 1", Lobby + "select_skin_top_2_skin_star 0", Lobby + "to_into_skinmix", Lobby + "tomix_skin_4x");
			// Seven copies (three skins, four duplicates): four go into the mix, one comes out.
			Assert.Equal(4, play.Data.Trainer_Bool.Count(b => b) + play.Data.Trainer_Have.Sum());
			// 7 − 4 + 1 = 4 copies remain, and the draw popup is on show.
			Assert.NotNull(GameObject.Find("Popup_Skin_Draw(Clone)"));

			play.Do(Lobby + "select_skin_top 2");
			Assert.Equal("+2%", play.Label("Label_Elemental_Damage_1"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void BookRewardsPayGemsOncePerEntryAndPagesStopAtTheLast()
	{
		using (Play play = Player(d => { d.playerLevel = 1; d.MergeMon_Bool[13] = true; d.Trainer_Bool[2] = true; }))
		{
			play.Do(Lobby + "Select_Bot 4", Lobby + "select_book_top 0");
			// No gem button for monster 12, while owned monster 13 still has one.
			Assert.Null(GameObject.Find("Btn_Book_Gem_12"));
			play.Do("click Btn_Book_Gem_13");
			Assert.True(play.Data.MergeMon_Book_Reward[13]);
			// A monster entry pays 10 gems and a skin entry 5, so 10 + 5 = 15; each button
			// disappears after its claim.
			Assert.Equal(10, play.Data.Gem);
			Assert.Null(GameObject.Find("Btn_Book_Gem_13"));

			play.Do(Lobby + "select_book_top 1", "click Btn_Book_Skin_Gem_2");
			Assert.True(play.Data.Trainer_Book_Reward[2]);
			Assert.Equal(15, play.Data.Gem);
			Assert.Null(GameObject.Find("Btn_Book_Skin_Gem_2"));

			// Entry 38 is the last page: the right arrow is refused and the left arrow goes to 37.
			play.Do(Lobby + "select_book_top 0", Lobby + "toinfor_book 38");
			Refused(play, Lobby + "toright_book_mm");
			play.Do(Lobby + "toleft_book_mm");
			Assert.Equal(37, GameScript_Lobby_MMS.instance.Selected_Mergemon_Book_Index);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void WarehouseTiersGoOntoTheBoardAndRareEggsHatch()
	{
		using (Play play = Player(d => { d.playerLevel = 1; d.MergeMon_Bool[3] = true; d.MergeMon_Warehouse[3] = 1; d.Rare_Egg[1] = 1; }))
		{
			// The second towarehouse_get 3 finds the stock empty, so monster 3 lands on the board
			// exactly once.
			play.Do(Lobby + "Select_Bot 0", Lobby + "select_mergemon_top 0", Lobby + "towarehouse_get 3", Lobby + "towarehouse_get 3",
				Lobby + "select_mergemon_warehouse 1", Lobby + "towarehouse_get_rare 1");
			Assert.Equal(0, play.Data.MergeMon_Warehouse[3]);
			Assert.Single(play.Data.Index_MM_Normal, 3);
			Assert.Equal(0, play.Data.Rare_Egg[1]);
			// Owned flags plus spare copies total 4 once the rare egg has hatched.
			Assert.Equal(4, play.Data.MergeMon_Bool.Count(b => b) + play.Data.MergeMon_Have.Sum());
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void LocksAndCapsOfTheMonsterPanelsRefuse()
	{
		using (Play play = Player(d =>
		{
			// Level 10 with plenty of gold and rubies, so each refusal below comes from a lock or
			// a cap rather than from cost.
			d.playerLevel = 10;
			d.MergeMon_Grade[12] = 1;
			d.MergeMon_Lv[12] = 25;
			d.Gold = 100000;
			d.Ruby = 100;
			d.Inven_Rune_Index_Type_1[1] = 1;
			d.Inven_Rune_Locked_Type_1[1] = true;
		}))
		{
			// A grade-1 monster stops at level 25; a locked rune is not sold.
			Refused(play, Lobby + "Select_Bot 0", Lobby + "tolvup_mm");
			Refused(play, Lobby + "toupgrade_mmr", Lobby + "select_mergemon_top 4", Lobby + "toselect_rune 1", Lobby + "tosell_rune");
			// Skill 2 needs skill 1 at level 3; skin 40 (4 stars) is not owned.
			Refused(play, Lobby + "Select_Bot 1", Lobby + "select_trainer_top 2", Lobby + "tolearn_skill 2");
			Refused(play, Lobby + "Select_Bot 2", Lobby + "select_skin_top_1_skin 3", Lobby + "toselect_skin 40", Lobby + "toequip_skin");
			// Monster 38 is not owned: its book reward is not on show.
			Refused(play, Lobby + "Select_Bot 4", Lobby + "togetgem_book 38");

			// None of the refused taps touched the save: every value still matches its setup.
			Assert.Equal(25, play.Data.MergeMon_Lv[12]);
			Assert.Equal(100000, play.Data.Gold);
			Assert.Equal(1, play.Data.Inven_Rune_Index_Type_1[1]);
			Assert.False(play.Data.Skill_Bool[2]);
			Assert.Equal(100, play.Data.Ruby);
			Assert.Equal(1, play.Data.Selected_Trainer);
			Assert.Equal(0, play.Data.Gem);
			Assert.Empty(Host.Errors);
		}
	}
}
