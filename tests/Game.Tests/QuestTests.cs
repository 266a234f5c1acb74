using System.Reflection;
using UnityEngine;
using Xunit;

public class QuestTests
{
	/// <summary>
	/// The quest panel opened at that top tab, through the bottom bar and the tab buttons (the first
	/// tutorial, which a level-0 player sees again on each load, closed first).
	/// </summary>
	static string Open(Play play, int tab)
	{
		return play.Do("send Popup_Tutorial_0(Clone) DesThis", "send GameScript_Lobby_MMS Select_Bot 5", "send GameScript_Lobby_MMS select_quest_top " + tab, "wait 1");
	}

	[Fact]
	public void RepeatQuestPaysGemsOnceItsCountIsReachedAndTheVideoPaysDouble()
	{
		using (Play play = Play.InLobby())
		{
			// Quest 9 counts rewarded videos watched to the end: nine of its ten.
			play.Saved(d => d.Infor_ViewVideo = 9);
			Open(play, 3);
			int gem = play.Data.Gem;
			play.Do("send Quest_Script QuestEnd 9");
			Assert.Equal(gem, play.Data.Gem);
			Assert.Equal("9 / 10", GameObject.Find("Quest_Repeat_9").GetComponent<Btn_Quest>().Label_Value.text);

			play.Saved(d => d.Infor_ViewVideo = 10);
			Open(play, 3);
			play.Do("send Quest_Script QuestEnd 9", "send Quest_Script QuestEnd 9");
			Assert.Equal(gem + 2, play.Data.Gem);
			Assert.Equal(0, play.Data.Infor_ViewVideo);

			play.Saved(d => d.Infor_ViewVideo = 10);
			Open(play, 3);
			play.Do("send Quest_Script QuestEnd_Video 9", "wait 1");
			Assert.Equal(gem + 2 + 4, play.Data.Gem);
			Assert.Equal(1, play.Data.Infor_ViewVideo);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void NormalQuestPaysSoulStonesAndRaisesItsTargetAndTheVideoPaysDouble()
	{
		using (Play play = Play.InLobby())
		{
			Open(play, 2);
			double soul = play.Data.SoulStone;
			play.Do("send Quest_Script QuestEnd_Normal 6");
			Assert.Equal(soul, play.Data.SoulStone);

			// Adventure mode 1 cleared five times (its counter), then ten.
			play.Saved(d => d.Max_Mode_Clear[1] = 5);
			Open(play, 2);
			play.Do("send Quest_Script QuestEnd_Normal 6", "send Quest_Script QuestEnd_Normal 6", "wait 1");
			Assert.Equal(soul + 3, play.Data.SoulStone);
			Assert.Equal(1, play.Data.QuestLv_Normal[6]);
			Assert.Equal("5 / 10", GameObject.Find("Quest_Normal_6").GetComponent<Btn_Quest_Normal>().Label_Value.text);

			play.Saved(d => d.Max_Mode_Clear[1] = 10);
			Open(play, 2);
			play.Do("send Quest_Script QuestEnd_Normal_Video 6", "wait 1");
			Assert.Equal(soul + 3 + 6, play.Data.SoulStone);
			Assert.Equal(2, play.Data.QuestLv_Normal[6]);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void LevelAndDiscoveryRewardsWaitForTheirLevelOrMonsterAndPayOnce()
	{
		using (Play play = Play.InLobby())
		{
			// Below level 5 the row switches its button's collider off.
			Open(play, 0);
			Assert.Contains("no button on show sends Quest_Script QuestEnd_Level 5", play.Do("send GameScript_Lobby_MMS select_quest_middle_1_level 0", "send Quest_Script QuestEnd_Level 5"));
			Assert.False(play.Data.Quest_LV_Quest_End_Level[5]);

			play.Saved(d => d.playerLevel = 5);
			Open(play, 0);
			play.Do("send GameScript_Lobby_MMS select_quest_middle_1_level 0", "send Quest_Script QuestEnd_Level 5");
			Assert.True(play.Data.Quest_LV_Quest_End_Level[5]);
			Assert.True(play.Data.MergeMon_Bool[14]);

			// A tier-6 monster discovered: its row gives one back on the board, once.
			play.Saved(d => d.MergeMon_Bool[6] = true);
			Open(play, 0);
			play.Do("send GameScript_Lobby_MMS select_quest_middle_1_level 1", "send Quest_Script QuestEnd_Build 6", "wait 1");
			Assert.True(play.Data.Quest_LV_Quest_End_Build[6]);
			Assert.Contains(6, play.Data.Index_MM_Normal);
			play.Do("send Popup_Get_Mergemon(Clone) DesThis");
			Open(play, 0);
			Assert.Contains("no button on show sends Quest_Script QuestEnd_Build 6", play.Do("send GameScript_Lobby_MMS select_quest_middle_1_level 1", "send Quest_Script QuestEnd_Build 6"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void CheckInGivesTheDaysRewardOnceADay()
	{
		using (Play play = Play.InLobby())
		{
			// The event button, and the check-in in it, shows from level 4.
			play.Saved(d => d.playerLevel = 4);
			int gem = play.Data.Gem;
			play.Do("send Check_7 GetReward", "wait 1");
			Assert.Equal(gem + 200, play.Data.Gem);
			Assert.Equal(1, play.Data.Now_Day);
			Assert.NotNull(GameObject.Find("BTN_LOCK"));

			// The same day the claim button is hidden, in this run and the next.
			Assert.Contains("no button on show sends Check_7 GetReward", play.Do("send Check_7 GetReward"));
			play.Restart();
			Assert.Contains("no button on show sends Check_7 GetReward", play.Do("wait 5", "send Check_7 GetReward"));
			Assert.Equal(gem + 200, play.Data.Gem);
			// The lock counts down to the next midnight, when the next reward opens.
			System.TimeSpan left = System.DateTime.Today.AddDays(1) - System.DateTime.Now;
			Assert.Matches(@"^\d+:[0-5]\d:[0-5]\d$", play.Label("Label_LastTime"));
			Assert.InRange(System.TimeSpan.Parse(play.Label("Label_LastTime")), left - System.TimeSpan.FromMinutes(1), left + System.TimeSpan.FromMinutes(1));

			// A day later (the last claim's time a day back), day 2's egg is ready.
			play.Saved(d => d.Saved_7_Day_Time_long -= System.TimeSpan.TicksPerDay);
			play.Do("send Check_7 GetReward", "wait 1");
			Assert.Equal(1, play.Data.Rare_Egg[1]);
			Assert.Equal(2, play.Data.Now_Day);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void CheckInIsRefusedBelowItsLevelAndWithoutTheTimeServer()
	{
		using (Play play = Play.InLobby())
		{
			Assert.Contains("no button on show sends Check_7 GetReward", play.Do("send Check_7 GetReward"));
			Assert.Equal(0, play.Data.Now_Day);

			// No NTP server listens on this loopback address: "not connected", nothing to claim.
			Lobby.NtpServer = "127.0.0.2";
			try
			{
				play.Saved(d => d.playerLevel = 4);
				Assert.NotNull(GameObject.Find("BTN_NOTCONNECT"));
				Assert.Contains("no button on show sends Check_7 GetReward", play.Do("send Check_7 GetReward"));
				Assert.Equal(0, play.Data.Now_Day);
				Assert.Equal(0, play.Data.Saved_7_Day_Time_long);
			}
			finally
			{
				Lobby.NtpServer = "127.0.0.1";
			}
		}
	}

	/// <summary>The outside service's SDK calling the game's listener back.</summary>
	static void Callback<T>(string method, params object[] args) where T : MonoBehaviour
	{
		T c = Object.FindObjectOfType<T>();
		typeof(T).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, args);
		Host.Step();
	}

	[Fact]
	public void CouponGrantsItsGemsOrItsPackAndAFailureShowsTheError()
	{
		using (Play play = Play.InLobby())
		{
			int gem = play.Data.Gem, eggs = play.Data.Rare_Egg[0], gifts = play.Data.Gift[0];
			Callback<Coupon_Cymelix>("mOnSendCouponSucceed", "ok", 1, "gems", 300L);
			Assert.Equal(gem + 300, play.Data.Gem);

			Callback<Coupon_Cymelix>("mOnSendCouponSucceed", "ok", 2, "pack", 2050L);
			Assert.Equal(eggs + 3, play.Data.Rare_Egg[0]);
			Assert.Equal(gifts + 5, play.Data.Gift[0]);

			Callback<Coupon_Cymelix>("mOnSendCouponFailed", "used code");
			Assert.Contains("ERROR : used code", play.Do("screen"));
			Assert.Equal(gem + 300, play.Data.Gem);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void OfferwallPaysGemsOncePerRewardKeyAndOnlyThroughItsService()
	{
		using (Play play = Play.InLobby())
		{
			int gem = play.Data.Gem;
			Assert.Contains("no button on show sends Adpopcon_Script GetGold 50", play.Do("send Adpopcon_Script GetGold 50"));
			Assert.Equal(gem, play.Data.Gem);

			Callback<Adpopcon_Listener>("mOnGetRewardInfo", "c1", "install", "50", "cv", "key-1");
			Callback<Adpopcon_Listener>("mOnGetRewardInfo", "c1", "install", "50", "cv", "key-1");
			Assert.Equal(gem + 50, play.Data.Gem);

			Callback<Adpopcon_Listener>("mOnGetRewardInfo", "c2", "survey", "20", "cv", "key-2");
			Assert.Equal(gem + 70, play.Data.Gem);
			Assert.Empty(Host.Errors);
		}
	}
}
