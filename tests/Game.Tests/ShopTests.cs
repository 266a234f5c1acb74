/*
 * Drives the lobby shop through a Play session. Each test builds a save with Player or Rich, opens
 * a tab with At, sends scripted taps, and then checks play.Data, the lobby's counters and which
 * objects are on show. A tap whose button is not on show does not happen; the harness reports it
 * in the returned text as "no button on show sends …", and the refusal tests look for or count
 * that text. Timers are run out with Elapse, and a following "wait" lets the next frame act on the
 * expiry.
 */
using System;
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;
using Xunit;

public class ShopTests
{
	/// <summary>
	/// Read from instance on each use rather than cached, so it follows whichever lobby is current,
	/// for example after play.Restart.
	/// </summary>
	static GameScript_Lobby_MMS Lobby { get { return GameScript_Lobby_MMS.instance; } }

	/// <summary>
	/// A player of level 5, where the shop and its magic shop are open, back in the lobby with what
	/// save gives.
	/// </summary>
	static Play Player(Action<DataManager.GameData> save = null)
	{
		Play play = Play.InLobby();
		play.Saved(d =>
		{
			d.playerLevel = 5;
			// Runs after the level is set, so a caller's edit can still override playerLevel or
			// anything else in the save.
			save?.Invoke(d);
		});
		return play;
	}

	/// <summary>A player who has come by 10000 gold and gems, and what save gives.</summary>
	static Play Rich(Action<DataManager.GameData> save = null)
	{
		return Player(d =>
		{
			// The starting save holds no gems (TicketsAreRefusedWithoutGems sees 0), so Rich
			// leaves exactly 10000, which asserts such as 10000 - 200 count from; the caller's
			// save runs last and can replace these sums.
			d.Gold += 10000;
			d.Gem += 10000;
			save?.Invoke(d);
		});
	}

	/// <summary>
	/// Opens the shop at its top tab and middle tab (a purchase closes it), then taps what lines
	/// send; returns the output.
	/// </summary>
	static string At(Play play, int top, int middle, params string[] lines)
	{
		// The middle-tab message is numbered from top + 1, so top 2, middle 0 sends
		// "select_shop_3_middle 0"; the caller's lines are appended after the three opening taps.
		return play.Do(new[] { "send GameScript_Lobby_MMS Select_Bot 3", "send GameScript_Lobby_MMS select_shop_top " + top,
			"send GameScript_Lobby_MMS select_shop_" + (top + 1) + "_middle " + middle }.Concat(lines).ToArray());
	}

	/// <summary>The clock has run that timer out: the next frame ends it as its last second would.</summary>
	static void Elapse(BuffMark timer) { DataStreamManager.instance.TimeBuff[(int)timer] = 0f; }

	/// <summary>
	/// GameObject.Find returns only active objects, so an inactive button also counts as not shown.
	/// </summary>
	static bool Shown(string name) { return GameObject.Find(name) != null; }

	/// <summary>Skins the player holds, a copy counted each.</summary>
	static int Skins(Play play) { return play.Data.Trainer_Bool.Count(b => b) + play.Data.Trainer_Have.Sum(); }

	[Fact]
	public void AGemPackIsRefusedByBillingAndOnlyAMadePaymentGrantsIt()
	{
		using (Play play = Player())
		{
			int gem = Lobby.Now_Gem();
			// Both taps are refused, so gems and INAPP[1] stay unchanged.
			string said = At(play, 0, 0, "send Shop_Script purchase_inapp 1", "wait 1", "send Shop_Script BuySuccess 1");
			Assert.Equal(gem, Lobby.Now_Gem());
			Assert.Equal(0, play.Data.INAPP[1]);
			// A player has no button for the store's answer.
			Assert.Contains("no button on show sends Shop_Script BuySuccess 1", said);

			// The store's answer to a made payment: the SDK sends the product's sku to the shop.
			GameObject.Find("Shop_Script").SendMessage("BuySuccess", "1");
			// Sending the message directly skips the on-show check that refused the tap: sku "1"
			// adds 600 gems and records one purchase in INAPP[1].
			Assert.Equal(gem + 600, play.Data.Gem);
			Assert.Equal(1, play.Data.INAPP[1]);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void GoalPackRewardsWaitForTheGoalPackAndTheirLevel()
	{
		using (Play play = Player())
		{
			int gem = Lobby.Now_Gem(), gift = Lobby.Now_Gift(0);
			// Before goal pack 7 is bought, reward 0 pays nothing and stays unclaimed.
			At(play, 0, 1, "send Shop_Script get_reward_goalpack 0", "wait 1");
			Assert.Equal(gem, Lobby.Now_Gem());
			Assert.False(play.Data.GOALPACK_END[0]);

			GameObject.Find("Shop_Script").SendMessage("BuySuccess", "7");
			At(play, 0, 1, "send Shop_Script get_reward_goalpack 0", "wait 1");
			// After the purchase, reward 0 pays 200 gems and one Gift[0] and is marked ended.
			Assert.Equal(gem + 200, play.Data.Gem);
			Assert.Equal(gift + 1, play.Data.Gift[0]);
			Assert.True(play.Data.GOALPACK_END[0]);
			// Bought once; the next reward waits for level 10.
			Assert.Contains("no button on show sends Shop_Script get_reward_goalpack 1", At(play, 0, 1, "send Shop_Script get_reward_goalpack 1"));
			// Once bought and claimed, neither the pack's buy button nor reward 0's button is on
			// show.
			Assert.False(Shown("BTN_ONEBUY_7") || Shown("BTN_GOALPACK_GET_0"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void TheFreeGemWaitsFifteenMinutesAcrossRuns()
	{
		using (Play play = Player())
		{
			int gem = Lobby.Now_Gem();
			double gold = Lobby.Now_Gold();
			// The first tap pays; the second is refused because the free gem is now on its timer.
			string said = At(play, 0, 3, "send Shop_Script tofree_gem", "wait 1", "send Shop_Script tofree_gem");
			Assert.Equal(gem + 5, play.Data.Gem);
			Assert.Contains("no button on show sends Shop_Script tofree_gem", said);
			// The free gem also pays some gold, checked only as an increase.
			Assert.True(play.Data.Gold > gold);
			// The countdown starts at fifteen minutes, so after about a second it reads 14:5x.
			Assert.StartsWith("14:5", play.Label("LABEL_TIME_FREE_0"));

			// The timer survives a restart: five seconds into the new run the button is still
			// hidden.
			play.Restart();
			play.Do("wait 5");
			At(play, 0, 3);
			Assert.False(Shown("BTN_BUY_FREE_0_0"));
			Elapse(BuffMark.Free_Buy_0);
			play.Do("wait 1");
			Assert.True(Shown("BTN_BUY_FREE_0_0"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void TheLobbyChestDropsItsLootWhenTappedAndComesBack()
	{
		using (Play play = Play.InLobby())
		{
			Assert.False(Shown("Chest"));
			// A fixed seed makes the chest's random draw repeatable, giving type 0 here.
			Random.InitState(3);
			Elapse(BuffMark.Free_Chest);
			play.Do("wait 1");
			GameObject chest = GameObject.Find("Chest");
			Assert.Equal(0, chest.GetComponent<Item_Lobby_Chest>().Type_This);

			double gold = Lobby.Now_Gold();
			Vector3 at = chest.transform.position;
			// A drag that starts and ends at the chest's position acts as a tap.
			play.Do("drag " + at.x + " " + at.y + " " + at.x + " " + at.y, "wait 5");
			Assert.False(Shown("Chest"));
			Assert.True(Lobby.Now_Gold() >= gold + 1000);
			// Collecting the chest restarts its timer, now above 100.
			Assert.True(play.Data.LastTime_Buff[(int)BuffMark.Free_Chest] > 100);

			Elapse(BuffMark.Free_Chest);
			play.Do("wait 1");
			Assert.True(Shown("Chest"));

			// A start whose chest timer has run out draws its chest: one kind on show.
			play.Saved(d => d.LastTime_Buff[(int)BuffMark.Free_Chest] = 0f);
			// Exactly one of the chest's OB_CHEST kinds is active.
			Assert.Single(GameObject.Find("Chest").GetComponent<Item_Lobby_Chest>().OB_CHEST, kind => kind.activeSelf);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void RewardedVideosPayOutWhenTheyEnd()
	{
		using (Play play = Player())
		{
			int gem = Lobby.Now_Gem(), skins = Skins(play);
			double ruby = Lobby.Now_Ruby();
			// Once watched, free videos 3 and 4 hide their buttons.
			At(play, 0, 3, "send Shop_Script tofree_video 3", "send Shop_Script tofree_video 4", "wait 1");
			Assert.False(Shown("BTN_BUY_FREE_3_0") || Shown("BTN_BUY_FREE_4_0"));
			At(play, 1, 0, "send Shop_Script tobuy_skin_video", "wait 1");
			// The three videos together pay 15 gems, 10 ruby and one skin, and Infor_ViewVideo
			// counts all three.
			Assert.Equal(gem + 15, Lobby.Now_Gem());
			Assert.Equal(ruby + 10, Lobby.Now_Ruby());
			Assert.Equal(skins + 1, Skins(play));
			Assert.Equal(3, play.Data.Infor_ViewVideo);
			Assert.True(Shown("Popup_Skin_Draw(Clone)"));
			// The skin video cannot be watched a second time.
			Assert.Contains("no button on show", At(play, 1, 0, "send Shop_Script tobuy_skin_video"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void MonstersAreBoughtWithGemsMileageOrCrystals()
	{
		// Starts with 10000 gems, 1000 mileage, 50 of Cristal[3] and MergeMon_Bool set for
		// monsters 8 and 9.
		using (Play play = Rich(d => { d.Mileage = 1000; d.Cristal[3] = 50; d.MergeMon_Bool[8] = d.MergeMon_Bool[9] = true; }))
		{
			// Each bought monster shows its popup, which the player closes.
			At(play, 2, 0, "send Shop_Script buy_mat_mergemon 8", "send Popup_Get_Mergemon(Clone) DesThis");
			At(play, 3, 1, "send Shop_Script buy_mat_mergemon_mileage 9", "send Popup_Get_Mergemon(Clone) DesThis", "wait 1");
			Assert.True(Shown("Mergemon_8(Clone)") && Shown("Mergemon_9(Clone)"));
			// Monster 8 costs 200 gems.
			Assert.Equal(10000 - 200, play.Data.Gem);
			// Mileage goes 1000 + 10 − 300 = 710 across the two purchases.
			Assert.Equal(1000 + 10 - 300, play.Data.Mileage);

			// Rare monster 13 uses up all 50 of Cristal[3].
			At(play, 2, 1, "send Shop_Script buy_rare_mergemon 13", "wait 1");
			Assert.True(play.Data.MergeMon_Bool[13]);
			Assert.Equal(0, play.Data.Cristal[3]);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void MonsterRowsShutTheirButtonWithoutThePrice()
	{
		using (Play play = Player(d => d.MergeMon_Bool[8] = true))
		{
			// Player has no gems, so each of the four rows lacks its price.
			string said = At(play, 2, 0, "send Shop_Script buy_mat_mergemon 8") + At(play, 2, 1, "send Shop_Script buy_rare_mergemon 13")
				+ At(play, 3, 1, "send Shop_Script buy_mat_mergemon_mileage 8") + At(play, 3, 2, "send Shop_Script buy_rare_mergemon_mileage 13");
			// Split yields one more piece than there are matches, so 4 means all four taps were
			// refused.
			Assert.Equal(4, said.Split("no button on show").Length - 1);
			Assert.False(play.Data.MergeMon_Bool[13]);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void TicketsAreBoughtWithGemsAndTheMileageShopSellsBoxesAndCrystals()
	{
		using (Play play = Rich(d => d.Mileage = 400))
		{
			int[] tickets = play.Data.Ticket.ToArray();
			int tower = play.Data.Ticket_Tower, gift = Lobby.Now_Gift(0);
			// Tickets 1–5 cost 420 gems in all. Ticket must hold exactly four entries for the
			// sequence check to pass, each raised by one, and the fifth ticket raises
			// Ticket_Tower.
			At(play, 1, 1, Enumerable.Range(1, 5).Select(i => "send Shop_Script tobuy_ticket " + i).ToArray());
			Assert.Equal(10000 - 420, play.Data.Gem);
			Assert.Equal(tickets.Select(t => t + 1), play.Data.Ticket.Take(4));
			Assert.Equal(tower + 1, play.Data.Ticket_Tower);

			// The mileage skin box adds one gift and crystal 3 adds 10 crystals; mileage goes 400
			// + 20 − 400 = 20.
			At(play, 3, 0, "send Shop_Script tobuy_m_skinbox", "send Shop_Script tobuy_m_cristal 3");
			Assert.Equal(gift + 1, play.Data.Gift[0]);
			Assert.Equal(10, play.Data.Cristal[3]);
			Assert.Equal(400 + 20 - 400, play.Data.Mileage);

			// These are sent without reopening the tab. Neither purchase happens: gifts,
			// Cristal[4] and mileage stay as they were.
			play.Do("send Shop_Script tobuy_m_skinbox", "send Shop_Script tobuy_m_cristal 4");
			Assert.Equal(gift + 1, play.Data.Gift[0]);
			Assert.Equal(0, play.Data.Cristal[4]);
			Assert.Equal(20, play.Data.Mileage);
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void TicketsAreRefusedWithoutGems()
	{
		using (Play play = Player())
		{
			int[] tickets = play.Data.Ticket.ToArray();
			At(play, 1, 1, "send Shop_Script tobuy_ticket 1", "wait 1");
			Assert.Equal(tickets, play.Data.Ticket);
			// Player's save starts at 0 gems, so ticket 1 is refused.
			Assert.Equal(0, Lobby.Now_Gem());
		}
	}

	[Fact]
	public void MagicShopOffersAreBoughtOnceAndRotateOnReset()
	{
		using (Play play = Rich())
		{
			double soulstone = play.Data.SoulStone;
			// Free offer 0, gold offer 1 and gem offer 3 give 10 soulstone, 1 of Cristal[3] and
			// cost 10 gems.
			At(play, 1, 3, "send Shop_Script tobuy_ms_free 0", "send Shop_Script tobuy_ms_gold 1", "send Shop_Script tobuy_ms_gem 3", "wait 1");
			Assert.Equal(soulstone + 10, play.Data.SoulStone);
			Assert.Equal(1, play.Data.Cristal[3]);
			Assert.Equal(10000 - 10, play.Data.Gem);
			// Five offers, with a bought flag set for each one taken.
			Assert.Equal(new[] { true, true, false, true, false }, play.Data.Magic_Shop_Buyed);
			Assert.False(Shown("MagicShop_Buy_0") || Shown("MagicShop_Buy_1") || Shown("MagicShop_Buy_3"));

			int[] offers = play.Data.Magic_Shop_Index.ToArray();
			// A reset draws new offers and clears every bought flag.
			play.Do("send Shop_Script toreset_magicshop", "wait 1");
			Assert.NotEqual(offers, play.Data.Magic_Shop_Index);
			Assert.DoesNotContain(true, play.Data.Magic_Shop_Buyed);
			Assert.True(Shown("MagicShop_Buy_0") && Shown("MagicShop_Buy_3"));
			// The reset button then hides until its timer runs out.
			Assert.False(Shown("BTN_BUY_MAGICSHOP_RESET_0"));

			Elapse(BuffMark.Magic_Shop_Reset);
			play.Do("wait 1");
			Assert.True(Shown("BTN_BUY_MAGICSHOP_RESET_0"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void SkinDrawsGiveSkinsForTheirPrice()
	{
		// The save runs after Rich's sums, so gold becomes exactly 1000000.
		using (Play play = Rich(d => d.Gold = 1000000))
		{
			int skins = Skins(play);
			// Each draw shows the skin drawn, in a popup the player closes.
			foreach (string draw in new[] { "tobuy_skin_gold", "tobuy_skin_gift", "tobuy_skin_gem" })
				At(play, 1, 0, "send Shop_Script " + draw, "wait 1", "send Popup_Skin_Draw(Clone) DesThis");
			Assert.Equal(skins + 3, Skins(play));
			// The gift draw leaves Gift[0] at 0.
			Assert.Equal(0, play.Data.Gift[0]);
			// The gem draw costs 200.
			Assert.Equal(10000 - 200, play.Data.Gem);

			At(play, 1, 0, "send Shop_Script tobuy_skin_gem_11x", "wait 1");
			Assert.StartsWith("no.", play.Label("Label_No"));
			play.Do("send Popup_Skin_Draw_11x(Clone) DesThis");
			At(play, 1, 0, "send Shop_Script tobuy_skin_gold_11x", "wait 1");
			// 3 single draws + 11 + 11 = 25 skins.
			Assert.Equal(skins + 25, Skins(play));
			// 200 for the single gem draw plus 2000 for the 11x draw.
			Assert.Equal(10000 - 2200, play.Data.Gem);
			Assert.True(play.Data.Gold < 1000000);
			Assert.True(Shown("Popup_Skin_Draw_11x(Clone)"));
			At(play, 1, 0);
			// After the gold draws, both gold buttons are hidden.
			Assert.False(Shown("BTN_BUY_SKIN_GOLD_0") || Shown("BTN_BUY_SKIN_GOLD_11X_0"));
			Assert.Empty(Host.Errors);
		}
	}

	[Fact]
	public void SkinDrawsAreRefusedWithoutGemsGiftsOrGold()
	{
		// Player has no gems, and gifts are zeroed, so every draw below lacks its price.
		using (Play play = Player(d => d.Gift[0] = 0))
		{
			int skins = Skins(play);
			At(play, 1, 0, "send Shop_Script tobuy_skin_gift", "send Shop_Script tobuy_skin_gem", "send Shop_Script tobuy_skin_gem_11x",
				"send Shop_Script tobuy_skin_gold_11x", "wait 1");
			Assert.Equal(skins, Skins(play));
			Assert.Empty(Host.Errors);
		}
	}

	// Refusals: the locks of the shop's tab and rows.

	[Fact]
	public void TheShopAtLevelZeroAndATierNotYetMadeAreRefused()
	{
		using (Play play = Play.InLobby())
		{
			// Play.InLobby alone leaves the level below Player's 5, so the shop tab's button is
			// not on show.
			Assert.Contains("no button on show sends GameScript_Lobby_MMS Select_Bot 3", play.Do("send GameScript_Lobby_MMS Select_Bot 3"));
			Assert.False(Shown("UI_INVEN_SHOP_0"));

			play.Saved(d => { d.playerLevel = 5; d.Gem = 10000; });
			// Unlike the monster tests, MergeMon_Bool[8] is unset here, and the tap is refused
			// even though 10000 gems would cover it.
			Assert.Contains("no button on show sends Shop_Script buy_mat_mergemon 8", At(play, 2, 0, "send Shop_Script buy_mat_mergemon 8"));
			Assert.Equal(10000, play.Data.Gem);
		}
	}
}
