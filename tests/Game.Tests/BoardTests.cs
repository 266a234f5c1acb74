using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The lobby board and the idle battle: hatching, merging, stages, levels, timers.</summary>
public class BoardTests
{
	/// <summary>A new player in the lobby, the first tutorial closed so the board takes input.</summary>
	static Play Lobby()
	{
		Play play = Play.InLobby();
		play.Do("send Popup_Tutorial_0(Clone) DesThis");
		return play;
	}

	static M_Merge[] Board() { return GameObject.FindGameObjectsWithTag("DRAG").Select(g => g.GetComponent<M_Merge>()).ToArray(); }

	/// <summary>Drags the first monster onto the second, as the player does on the board.</summary>
	static string DragOnto(M_Merge from, M_Merge to)
	{
		Vector3 a = from.transform.position, b = to.transform.position;
		return string.Format(System.Globalization.CultureInfo.InvariantCulture, "drag {0} {1} {2} {3}", a.x, a.y, b.x + 0.5f, b.y);
	}

	[Fact]
	public void HatchingSpendsAnEggAndPutsATierOneOnTheBoard()
	{
		using (Play play = Lobby())
		{
			int eggs = DataStreamManager.instance.NowEgg;
			play.Do("send GameScript_Lobby_MMS Btn_Make_Merge_Mon", "wait 1");
			Assert.Equal(eggs - 1, DataStreamManager.instance.NowEgg);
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
		using (Play play = Lobby())
		{
			play.Do("wait 30");
			for (int i = 0; i < 10; i++) play.Do("send GameScript_Lobby_MMS Btn_Make_Merge_Mon");
			play.Do("wait 5");
			Assert.Equal("10 / 10", play.Label("Label_Normal_MM"));
			int eggs = DataStreamManager.instance.NowEgg;
			Assert.True(eggs > 0);

			play.Do("send GameScript_Lobby_MMS Btn_Make_Merge_Mon");
			Assert.Equal(eggs, DataStreamManager.instance.NowEgg);
			Assert.Equal(10, Board().Length);
			Assert.Equal("Not enough space (Free up space first)", play.Label("Label_Infor_up"));
		}
	}

	[Fact]
	public void DraggingATwinOntoItsTwinMakesTheNextTier()
	{
		using (Play play = Lobby())
		{
			play.Do("send GameScript_Lobby_MMS Btn_Make_Merge_Mon", "send GameScript_Lobby_MMS Btn_Make_Merge_Mon", "wait 1");
			M_Merge[] twins = Board();
			play.Do(DragOnto(twins[0], twins[1]), "wait 1");

			M_Merge merged = Assert.Single(Board());
			Assert.Equal(2, merged.Tier);
			Assert.Equal(1, play.Data.Total_Merge);
			Assert.True(play.Data.MergeMon_Bool[2]);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void TwoOfDifferentTiersDoNotMerge()
	{
		using (Play play = Lobby())
		{
			play.Do("send GameScript_Lobby_MMS Btn_Make_Merge_Mon", "send GameScript_Lobby_MMS Btn_Make_Merge_Mon", "wait 1");
			play.Do(DragOnto(Board()[0], Board()[1]), "send GameScript_Lobby_MMS Btn_Make_Merge_Mon", "wait 1");
			M_Merge two = Board().Single(m => m.Tier == 2), one = Board().Single(m => m.Tier == 1);

			play.Do(DragOnto(one, two), "wait 1");
			Assert.Equal(2, Board().Length);
			Assert.Equal(1, play.Data.Total_Merge);
		}
	}
}
