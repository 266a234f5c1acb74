using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class QuestTests
{
	/// <summary>The quest panel opened at that top tab.</summary>
	static void Open(Play play, int tab)
	{
		play.Do("send GameScript_Lobby_MMS Select_Bot 5", "send GameScript_Lobby_MMS select_quest_top " + tab, "wait 1");
	}

	/// <summary>Rewarded videos watched to the end, as many as count (the video counter).</summary>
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

	[Fact]
	public void NormalQuestPaysSoulStonesAndRaisesItsTargetAndTheVideoPaysDouble()
	{
		using (Play play = Play.InLobby())
		{
			Open(play, 2);
			double soul = play.Data.SoulStone;
			play.Do("click Quest_Normal_6_Reward");
			Assert.Equal(soul, play.Data.SoulStone);

			// Adventure mode 1 cleared five times (its counter), then ten.
			play.Data.Max_Mode_Clear[1] = 5;
			play.Do("click Quest_Normal_6_Reward", "click Quest_Normal_6_Reward", "wait 1");
			Assert.Equal(soul + 3, play.Data.SoulStone);
			Assert.Equal(1, play.Data.QuestLv_Normal[6]);
			Assert.Equal("5 / 10", GameObject.Find("Quest_Normal_6").GetComponent<Btn_Quest_Normal>().Label_Value.text);

			play.Data.Max_Mode_Clear[1] = 10;
			play.Do("click Quest_Normal_6_Video", "wait 1");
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
			Open(play, 0);
			play.Do("click Quest_Level_5_Get");
			Assert.False(play.Data.Quest_LV_Quest_End_Level[5]);
			Assert.False(play.Data.MergeMon_Bool[14]);

			// The battle's experience, just enough for levels 1 to 5 (their popups and the tutorials
			// they open close by themselves).
			foreach (int exp in new[] { 67, 134, 334, 667, 680 }) GameScript_Lobby_MMS.instance.GetExp(exp);
			play.Do("wait 25");
			Assert.Equal(5, play.Data.playerLevel);
			Open(play, 0);
			play.Do("send GameScript_Lobby_MMS select_quest_middle_1_level 0", "click Quest_Level_5_Get");
			Assert.True(play.Data.Quest_LV_Quest_End_Level[5]);
			Assert.True(play.Data.MergeMon_Bool[14]);

			// A tier-6 monster discovered: its row gives one back on the board.
			play.Data.MergeMon_Bool[6] = true;
			play.Do("send Popup_Get_Mergemon(Clone) DesThis");
			Open(play, 0);
			play.Do("send GameScript_Lobby_MMS select_quest_middle_1_level 1", "click Quest_Build_6_Get", "wait 1");
			Assert.True(play.Data.Quest_LV_Quest_End_Build[6]);
			Assert.Contains(6, play.Data.Index_MM_Normal);
			play.Do("send Popup_Get_Mergemon(Clone) DesThis");
			Open(play, 0);
			play.Do("send GameScript_Lobby_MMS select_quest_middle_1_level 1");
			Assert.Null(GameObject.Find("Quest_Build_6_Get"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void CheckInGivesTheDaysRewardAndTheNextClaimWaitsForTheNextDay()
	{
		using (Play play = Play.InLobby())
		{
			Assert.NotNull(GameObject.Find("BTN_GET"));
			int gem = play.Data.Gem;
			play.Do("send Check_7 GetReward", "wait 1");
			Assert.Equal(gem + 200, play.Data.Gem);
			Assert.Equal(1, play.Data.Now_Day);
			Assert.Null(GameObject.Find("BTN_GET"));
			Assert.NotNull(GameObject.Find("BTN_LOCK"));

			play.Restart();
			play.Do("wait 5");
			Assert.Null(GameObject.Find("BTN_GET"));
			Assert.NotNull(GameObject.Find("BTN_LOCK"));

			// A day later (the last claim's time moved back a day), day 2's egg is ready.
			play.Data.Saved_7_Day_Time_long -= System.TimeSpan.TicksPerDay;
			play.Restart();
			play.Do("wait 5", "send Check_7 GetReward", "wait 1");
			Assert.Equal(1, play.Data.Rare_Egg[1]);
			Assert.Equal(2, play.Data.Now_Day);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void CheckInWithoutTheTimeServerShowsNotConnected()
	{
		// No NTP server listens on this loopback address.
		Lobby.NtpServer = "127.0.0.2";
		try
		{
			using (Play play = Play.InLobby())
			{
				Assert.NotNull(GameObject.Find("BTN_NOTCONNECT"));
				Assert.Null(GameObject.Find("BTN_GET"));
				Assert.Equal(0, play.Data.Saved_7_Day_Time_long);
			}
		}
		finally
		{
			Lobby.NtpServer = "127.0.0.1";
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
	public void OfferwallPaysGemsOncePerRewardKey()
	{
		using (Play play = Play.InLobby())
		{
			int gem = play.Data.Gem;
			Callback<Adpopcon_Listener>("mOnGetRewardInfo", "c1", "install", "50", "cv", "key-1");
			Callback<Adpopcon_Listener>("mOnGetRewardInfo", "c1", "install", "50", "cv", "key-1");
			Assert.Equal(gem + 50, play.Data.Gem);

			Callback<Adpopcon_Listener>("mOnGetRewardInfo", "c2", "survey", "20", "cv", "key-2");
			Assert.Equal(gem + 70, play.Data.Gem);
			Assert.Empty(Host.Errors);
		}
	}
}
