using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MonsterTests
{
	const string Lobby = "send GameScript_Lobby_MMS ";

	/// <summary>A new player in the lobby whose save was changed, as a run before would leave it.</summary>
	static Play Player(Action<DataManager.GameData> save)
	{
		Play play = Play.InLobby();
		play.Saved(save);
		return play;
	}

	[Fact]
	public void ARowButtonSendsItsOwnRowNumber()
	{
		using (Play play = Player(d => { d.MergeMon_Bool[3] = true; d.Gold = 10; }))
		{
			Assert.Equal(3, GameObject.Find("Btn_Upgrade_Lvup_3").GetComponent<UIButtonMessageInt>().num);
			play.Do("click Btn_Upgrade_Lvup_3");
			Assert.Equal(1, play.Data.MergeMon_Lv[3]);
			Assert.Equal(0, play.Data.MergeMon_Lv[0] + play.Data.MergeMon_Lv[1]);
		}
	}

	[Fact]
	public void TeamEquipLockAndUnequip()
	{
		using (Play play = Player(d => { d.MergeMon_Bool[13] = true; d.MergeMon_Grade[13] = 1; }))
		{
			play.Do(Lobby + "Select_Bot 0", Lobby + "select_mergemon_team 1", Lobby + "toselect_mm 13", Lobby + "toequip_mmr", Lobby + "tolock_mergemon");
			Assert.Equal(13, play.Data.Index_MM_Rare[1]);
			Assert.True(play.Data.MergeMon_Lock[13]);

			play.Do(Lobby + "tounlock_mergemon", Lobby + "toeunquip_mmr", Lobby + "CloseUI");
			Assert.Equal(0, play.Data.Index_MM_Rare[1]);
			Assert.False(play.Data.MergeMon_Lock[13]);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void LevelUpCostsGoldAndTooLittleGoldRefuses()
	{
		using (Play play = Player(d => d.Gold = 25))
		{
			play.Do(Lobby + "Select_Bot 0", Lobby + "tolvup_mm", "click Btn_Upgrade_Lvup_1");
			Assert.Equal(1, play.Data.MergeMon_Lv[12]);
			Assert.Equal(1, play.Data.MergeMon_Lv[1]);
			Assert.Equal(5, play.Data.Gold);

			play.Do("click Btn_Upgrade_Lvup_1", Lobby + "tolvup_mm");
			Assert.Equal(1, play.Data.MergeMon_Lv[12]);
			Assert.Equal(1, play.Data.MergeMon_Lv[1]);
			Assert.Equal(5, play.Data.Gold);
			Assert.Empty(Host.Errors);

			play.Restart();
			play.Do("wait 5");
			Assert.Equal(1, play.Data.MergeMon_Lv[1]);
			Assert.Equal(5, play.Data.Gold);
		}
	}

	[Fact]
	public void StatUpgradesArePaidInTheMonstersElementalStones()
	{
		using (Play play = Player(d => { d.Stone_Elemental[1] = 10; d.Stone_Elemental[2] = 100; }))
		{
			play.Do(Lobby + "Select_Bot 0", Lobby + "toupgrade_mmr", Lobby + "upgrade_plus 1", Lobby + "upgrade_plus 6");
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
		using (Play play = Player(d => { d.MergeMon_Have[12] = 1; d.SoulStone = 5; d.Gold = 3000; d.MergeMon_Bool[13] = true; d.MergeMon_Have[13] = 1; }))
		{
			int grade = play.Data.MergeMon_Grade[12];
			play.Do(Lobby + "Select_Bot 0", Lobby + "toevolve", Lobby + "toevolve");
			Assert.Equal(grade + 1, play.Data.MergeMon_Grade[12]);
			Assert.Equal(0, play.Data.MergeMon_Have[12]);
			Assert.Equal(0, play.Data.SoulStone);
			Assert.Equal(0, play.Data.Gold);

			play.Do("wait 1", Lobby + "toinfor_book 13", Lobby + "toconversion", Lobby + "toconversion");
			Assert.Equal(0, play.Data.MergeMon_Have[13]);
			Assert.Equal(10, play.Data.SoulStone);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void LabsArePaidInGoldGemsOrRubiesAndRaiseTheLimits()
	{
		using (Play play = Player(d => { d.Gold = 1000; d.Gem = 5; d.Ruby = 1000; }))
		{
			play.Do(Lobby + "toupgrade_lab_1_gold 1", Lobby + "toupgrade_lab_2 4", Lobby + "toupgrade_lab_1 2", Lobby + "toupgrade_lab_3 3", Lobby + "toupgrade_lab_1_gold 1");
			Assert.Equal(new[] { 0, 1, 1, 0, 1 }, play.Data.Lab_Upgrade_Lv[0..5]);
			Assert.Equal(0, play.Data.Gold);
			Assert.Equal(4, play.Data.Gem);
			Assert.Equal(0, play.Data.Ruby);
			Assert.EndsWith("/ 11", play.Label("Label_Normal_MM"));
			Assert.Equal(11, DataStreamManager.instance.MaxEgg);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void TrainerSkillsAreLearnedUpgradedAndUsedInTheBattle()
	{
		using (Play play = Player(d => d.Ruby = 2))
		{
			play.Do(Lobby + "tolearn_skill 1", Lobby + "toupgrade_skill 1", Lobby + "toupgrade_skill 1");
			Assert.True(play.Data.Skill_Bool[1]);
			Assert.Equal(1, play.Data.Skill_Lv[1]);
			Assert.Equal(0, play.Data.Ruby);

			play.Do(Lobby + "touse_skill 1", "wait 1");
			Assert.NotNull(GameObject.Find("Trainer_Skill_Ball(Clone)"));
			Assert.NotNull(GameObject.Find("UI_Effect_1(Clone)"));
			play.Do("wait 3", Lobby + "touse_skill 1", "wait 1");
			Assert.Null(GameObject.Find("Trainer_Skill_Ball(Clone)"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void RunesAreEquippedOverwrittenUpgradedUnequippedForGemsLockedAndSold()
	{
		using (Play play = Player(d => { d.Inven_Rune_Index_Type_1[1] = 1; d.Inven_Rune_Index_Type_1[2] = 2; d.Gold = 500; d.Gem = 60; }))
		{
			play.Do(Lobby + "Select_Bot 0", Lobby + "select_mergemon_top 4", Lobby + "select_rune_top 0", Lobby + "toselect_rune 1", Lobby + "toequip_rune");
			Assert.Equal(1, play.Data.Mergemon_Rune_Equiped_1[12]);
			Assert.Equal(2, play.Data.Inven_Rune_Index_Type_1[1]);

			play.Do(Lobby + "toselect_rune 1", Lobby + "toequip_rune_overwrite");
			Assert.Equal(2, play.Data.Mergemon_Rune_Equiped_1[12]);
			Assert.Equal(0, play.Data.Inven_Rune_Index_Type_1[1]);

			play.Do(Lobby + "toselect_rune 0", Lobby + "toupgrade_rune", "wait 2", Lobby + "toupgrade_rune", "wait 2");
			Assert.Equal(1, play.Data.Infor_Rune_Lvup);
			Assert.Equal(0, play.Data.Gold);

			play.Do(Lobby + "tounequip_rune");
			Assert.Equal(0, play.Data.Mergemon_Rune_Equiped_1[12]);
			Assert.Equal(2, play.Data.Inven_Rune_Index_Type_1[1]);
			Assert.Equal(0, play.Data.Gem);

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
		using (Play play = Player(d => { d.Trainer_Bool[2] = d.Trainer_Bool[3] = true; d.Trainer_Have[2] = 2; d.Trainer_Have[3] = 2; }))
		{
			play.Do(Lobby + "Select_Bot 2", Lobby + "toselect_skin 2", Lobby + "toequip_skin");
			Assert.Equal(2, play.Data.Selected_Trainer);
			Assert.Equal("c_2", GameScript_Lobby_Battle.instance.Sprite_Trainer_Skin.spriteName);

			play.Do(Lobby + "select_skin_top 1", Lobby + "select_skin_top_2_skin_star 0", Lobby + "to_into_skinmix", Lobby + "tomix_skin_4x");
			// Seven copies (three skins, four duplicates): four go into the mix, one comes out.
			Assert.Equal(4, play.Data.Trainer_Bool.Count(b => b) + play.Data.Trainer_Have.Sum());
			Assert.NotNull(GameObject.Find("Popup_Skin_Draw(Clone)"));

			play.Do(Lobby + "select_skin_top 2");
			Assert.Equal("+2%", play.Label("Label_Elemental_Damage_1"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void BookRewardsPayGemsOncePerEntry()
	{
		using (Play play = Player(d => { d.MergeMon_Bool[13] = true; d.Trainer_Bool[2] = true; }))
		{
			play.Do(Lobby + "Select_Bot 4", Lobby + "select_book_top 0");
			Assert.Null(GameObject.Find("Btn_Book_Gem_12"));
			play.Do("click Btn_Book_Gem_13");
			Assert.True(play.Data.MergeMon_Book_Reward[13]);
			Assert.Equal(10, play.Data.Gem);
			Assert.Null(GameObject.Find("Btn_Book_Gem_13"));

			play.Do(Lobby + "select_book_top 1", "click Btn_Book_Skin_Gem_2");
			Assert.True(play.Data.Trainer_Book_Reward[2]);
			Assert.Equal(15, play.Data.Gem);
			Assert.Null(GameObject.Find("Btn_Book_Skin_Gem_2"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void WarehouseTiersGoOntoTheBoardAndRareEggsHatch()
	{
		using (Play play = Player(d => { d.MergeMon_Warehouse[3] = 1; d.Rare_Egg[1] = 1; }))
		{
			play.Do(Lobby + "towarehouse_get 3", Lobby + "towarehouse_get 3", Lobby + "towarehouse_get_rare 1");
			Assert.Equal(0, play.Data.MergeMon_Warehouse[3]);
			Assert.Single(play.Data.Index_MM_Normal, 3);
			Assert.Equal(0, play.Data.Rare_Egg[1]);
			Assert.Equal(3, play.Data.MergeMon_Bool.Count(b => b) + play.Data.MergeMon_Have.Sum());
			Assert.Empty(Host.Errors);
		}
	}
}
