using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class QuestTests
{
	/// <summary>The new player's first tutorial tapped away, then the quest panel's tab opened.</summary>
	static void Open(Play play, int tab)
	{
		play.Do("send Popup_Tutorial_0(Clone) DesThis", "send GameScript_Lobby_MMS Select_Bot 5", "send GameScript_Lobby_MMS select_quest_top " + tab, "wait 1");
	}

	static string[] Videos(int count) { return Enumerable.Repeat("send UnityAds_MMS ViewViedeo_1", count).Concat(new[] { "wait 1" }).ToArray(); }

	[Fact]
	public void RepeatQuestPaysGemsOnceItsCountIsReachedAndTheVideoPaysDouble()
	{
		using (Play play = Play.InLobby())
		{
			Open(play, 3);
			int gem = play.Data.Gem;
			play.Do(Videos(9));
			play.Do("click Quest_Repeat_9_Reward");
			Assert.Equal(gem, play.Data.Gem);
			Assert.Equal("9 / 10", GameObject.Find("Quest_Repeat_9").GetComponent<Btn_Quest>().Label_Value.text);

			play.Do(Videos(1));
			play.Do("click Quest_Repeat_9_Reward", "click Quest_Repeat_9_Reward");
			Assert.Equal(gem + 2, play.Data.Gem);
			Assert.Equal(0, play.Data.Infor_ViewVideo);

			play.Do(Videos(10));
			play.Do("click Quest_Repeat_9_Video", "wait 1");
			Assert.Equal(gem + 2 + 4, play.Data.Gem);
			Assert.Equal(1, play.Data.Infor_ViewVideo);
			Assert.Empty(Host.Errors);
		}
	}
}
