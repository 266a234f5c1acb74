using System;
using UnityEngine;
using Xunit;

public class MonsterTests
{
	const string Lobby = "send GameScript_Lobby_MMS ";

	/// <summary>A new player in the lobby whose save was changed, as a run before would leave it.</summary>
	static Play Player(Action<DataManager.GameData> save)
	{
		Play play = Play.InLobby();
		save(play.Data);
		Singleton<DataManager>.Instance.SaveData();
		play.Restart();
		play.Do("wait 5");
		return play;
	}

	[Fact]
	public void ARowButtonSendsItsOwnRowNumber()
	{
		using (Play play = Player(d => d.MergeMon_Bool[3] = true))
		{
			UIButtonMessageInt button = GameObject.Find("Btn_Upgrade_Lvup_3").GetComponent<UIButtonMessageInt>();
			Assert.Equal(3, button.num);
			Assert.Equal("tolvup_mm_normal", button.functionName);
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
		using (Play play = Player(d => d.Gold = 15))
		{
			play.Do("click Btn_Upgrade_Lvup_1");
			Assert.Equal(1, play.Data.MergeMon_Lv[1]);
			Assert.Equal(5, play.Data.Gold);

			play.Do("click Btn_Upgrade_Lvup_1", Lobby + "tolvup_mm");
			Assert.Equal(1, play.Data.MergeMon_Lv[1]);
			Assert.Equal(0, play.Data.MergeMon_Lv[12]);
			Assert.Equal(5, play.Data.Gold);
			Assert.Empty(Host.Errors);
		}
	}
}
