using System;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The shop page (bottom tab 3): its top tabs (0 gems, 1 items, 2 monsters, 3 mileage; the item,
/// monster and magic shop tabs are Lobby_UI_Script's locked ones), each with its middle tabs and
/// the buttons and rows they show, wired to Shop_Script as the page's buttons are; and the chest
/// that lands on the battle field.
/// </summary>
public static partial class Lobby
{
	static partial void Shop()
	{
		Shop_Script shop = Object.FindObjectOfType<Shop_Script>();
		GameScript_Lobby_MMS mms = Object.FindObjectOfType<GameScript_Lobby_MMS>();
		Lobby_UI_Script bar = Object.FindObjectOfType<Lobby_UI_Script>();
		GameObject lobby = mms.gameObject, s = shop.gameObject;

		// The tabs: each top page in the shop page, each middle page in its top page. The tabs that
		// have no lock are the sprites the game tints; the locked ones are Lobby_UI_Script's colliders.
		GameObject[][] middles = { mms.UI_INVEN_SHOP_1_GEMSHOP, mms.UI_INVEN_SHOP_2_ITEMSHOP, mms.UI_INVEN_SHOP_3_MM, mms.UI_INVEN_SHOP_4_Mileage };
		UISprite[][] middleTabs = { mms.SPRITE_INVEN_SHOP_1_GEMSHOP, mms.SPRITE_INVEN_SHOP_2_ITEMSHOP, mms.SPRITE_INVEN_SHOP_3_MM, mms.SPRITE_INVEN_SHOP_4_Mileage };
		int[] tabs = { 4, 3, 2, 3 };
		foreach (GameObject top in mms.UI_INVEN_SHOP) Blank.Under(top, mms.UI_INVEN[3]);
		for (int t = 0; t < middles.Length; t++)
		{
			foreach (GameObject middle in middles[t]) Blank.Under(middle, mms.UI_INVEN_SHOP[t]);
			Blank.Tabs(mms.UI_INVEN_SHOP[t], middleTabs[t], lobby, "select_shop_" + (t + 1) + "_middle", tabs[t]);
		}
		foreach (int t in new[] { 0, 3 }) Blank.Button<UIButtonMessageInt>(Blank.Under(mms.SPRITE_INVEN_SHOP[t].gameObject, mms.UI_INVEN[3]), lobby, "select_shop_top", t);
		Blank.Button<UIButtonMessageInt>(Blank.Under(bar.BTN_TAP_COLLIDER_SHOP_ITEM.gameObject, mms.UI_INVEN[3]), lobby, "select_shop_top", 1);
		Blank.Button<UIButtonMessageInt>(Blank.Under(bar.BTN_TAP_COLLIDER_SHOP_MONSTER.gameObject, mms.UI_INVEN[3]), lobby, "select_shop_top", 2);
		Blank.Button<UIButtonMessageInt>(Blank.Under(bar.BTN_TAP_COLLIDER_MAGICSHOP.gameObject, mms.UI_INVEN_SHOP[1]), lobby, "select_shop_2_middle", 3);

		// Gem shop: 0 the gem packs (bought again and again), 1 the goal pack and its rewards,
		// 2 the other packs (each bought once), 3 the free gem and the videos.
		GameObject[] gems = mms.UI_INVEN_SHOP_1_GEMSHOP;
		Blank.Fill(shop, ("BTN_ONEBUY", 17), ("BTN_ONEBUY_BUYED", 17));
		for (int i = 0; i < shop.BTN_ONEBUY.Length; i++)
		{
			GameObject page = gems[i < 4 ? 0 : i == 7 ? 1 : 2];
			Blank.Button<UIButtonMessageInt>(Blank.Under(shop.BTN_ONEBUY[i], page), s, "purchase_inapp", i);
			Blank.Under(shop.BTN_ONEBUY_BUYED[i], page);
		}
		// The goal pack's rewards open at the levels of the game's level milestones (5 to 25).
		shop.GOAL_LV = new[] { 5, 10, 15, 20, 25 };
		for (int i = 0; i < shop.GOAL_LV.Length; i++)
		{
			Blank.Button<UIButtonMessageInt>(Blank.Under(shop.BTN_GOALPACK_GET[i], gems[1]), s, "get_reward_goalpack", i);
			Blank.Under(shop.BTN_GOALPACK_GET_END[i], gems[1]);
			Blank.Under(shop.BTN_GOALPACK_LOCKED[i], gems[1]);
		}
		Timed(s, shop.BTN_BUY_FREE_0, shop.LABEL_TIME_FREE_0, gems[3], "tofree_gem");
		Timed(s, shop.BTN_BUY_FREE_3, shop.LABEL_TIME_FREE_3, gems[3], "tofree_video", 3);
		Timed(s, shop.BTN_BUY_FREE_4, shop.LABEL_TIME_FREE_4, gems[3], "tofree_video", 4);

		// Item shop: 0 the skin draws, 1 the tickets, 3 the magic shop (2 shows the draw odds).
		GameObject[] items = mms.UI_INVEN_SHOP_2_ITEMSHOP;
		Timed(s, shop.BTN_BUY_SKIN_VIDEO, shop.LABEL_TIME_SKIN_VIDEO, items[0], "tobuy_skin_video");
		Timed(s, shop.BTN_BUY_SKIN_GOLD, shop.LABEL_TIME_SKIN_GOLD, items[0], "tobuy_skin_gold");
		Timed(s, shop.BTN_BUY_SKIN_GOLD_11X, shop.LABEL_TIME_SKIN_GOLD_11X, items[0], "tobuy_skin_gold_11x");
		// The inspector's prices of the dimming scripts are DataBaseScript's (Get_Price_Skin_*).
		On<Btn_Check_Gold>(shop.BTN_BUY_SKIN_GOLD_11X[0], c => c.NeedGold = 1000000);
		On<Btn_Check_Box>(Blank.Tap("Btn_Skin_Gift", items[0], s, "tobuy_skin_gift"), c => c.Box_Type = 0);
		foreach ((string name, string function, int price) in new[] { ("Btn_Skin_Gem", "tobuy_skin_gem", 200), ("Btn_Skin_Gem_11x", "tobuy_skin_gem_11x", 2000) })
		{
			GameObject gem = Blank.Tap(name, items[0], s, function);
			On<Btn_Check_Gem>(gem, c => c.NeedGem = price);
			On<Btn_Get_Mileage>(gem, c => c.NeedGem = price);
		}
		for (int n = 1; n <= 5; n++)
		{
			int numb = n;
			Blank.Row<Btn_Shop_Ticket>(items[1], "Shop_Ticket_" + n, r =>
			{
				r.Numb = numb;
				r.Btn_Buy = Blank.Button<UIButtonMessageInt>(Blank.Child("Btn_Buy_Ticket_" + numb, r.transform), s, "tobuy_ticket");
			});
		}
		Blank.Under(shop.UI_ONOFF_MAGICSHOP, items[3]);
		Timed(s, shop.BTN_BUY_MAGICSHOP_RESET, shop.LABEL_TIME_MAGICSHOP_RESET, items[3], "toreset_magicshop");
		// Slot 0 is free, 1 and 2 cost gold, 3 and 4 gems; a row tells its Buy button its slot.
		string[] buy = { "tobuy_ms_free", "tobuy_ms_gold", "tobuy_ms_gold", "tobuy_ms_gem", "tobuy_ms_gem" };
		for (int i = 0; i < buy.Length; i++)
		{
			int slot = i;
			Blank.Row<Btn_Shop_MagicShop>(shop.UI_ONOFF_MAGICSHOP, "MagicShop_" + slot, r =>
			{
				r.Numb = slot;
				r.Btn_Buy = Blank.Button<UIButtonMessageInt>(Blank.Child("MagicShop_Buy_" + slot, r.transform), s, buy[slot]);
			});
		}

		// Monster shop: 0 the board tiers the material price table names (8 to 11) for gems, sold
		// once the player has made that tier; 1 each collection monster for crystals of its rarity.
		// The mileage shop: 0 the gift box and the crystals, 1 and 2 the same monsters for mileage.
		GameObject[] mons = mms.UI_INVEN_SHOP_3_MM, mileage = mms.UI_INVEN_SHOP_4_Mileage;
		for (int t = 8; t < 12; t++)
		{
			MonsterRow<Btn_MM_Shop_Mat>(mons[0], "MM_Shop_Mat_" + t, t, s, "buy_mat_mergemon");
			MonsterRow<Btn_MM_Shop_Mat_Mileage>(mileage[1], "MM_Shop_Mat_Mileage_" + t, t, s, "buy_mat_mergemon_mileage");
		}
		for (int m = 12; m < 39; m++)
		{
			MonsterRow<Btn_MM_Shop>(mons[1], "MM_Shop_" + m, m, s, "buy_rare_mergemon");
			MonsterRow<Btn_MM_Shop_Mileage>(mileage[2], "MM_Shop_Mileage_" + m, m, s, "buy_rare_mergemon_mileage");
		}
		// Prices: Get_Mileage_Price_Skinbox and Get_Mileage_Price_Cristal.
		On<Btn_Check_Mileage>(Blank.Tap("Btn_Mileage_Box", mileage[0], s, "tobuy_m_skinbox"), c => c.NeedGem = 300);
		foreach ((int kind, int price) in new[] { (3, 100), (4, 800), (5, 7000) })
			On<Btn_Check_Mileage>(Blank.Tap("Btn_Mileage_Cristal_" + kind, mileage[0], s, "tobuy_m_cristal", kind), c => c.NeedGem = price);

		// The evolve panel's soul stone "+" leads to the monster book, where duplicates become soul stones.
		On<Button_ToPlus>(Blank.Child("Btn_ToPlus_SoulStone", mms.Evol_OB_Can.transform), p => p.STATE_TOGO = Button_ToPlus.State_Toshop.SOULSTONE);

		// The chest lands at a random x over ten units of the field, above the fighters; built off,
		// the shop turns it on and draws it once its timer has run out.
		GameObject chest = shop.Free_Chest_Ob;
		chest.name = "Chest";
		chest.tag = "Chest";
		chest.transform.parent = Blank.Point("Chest_Pos", -5f, 8f);
		chest.transform.localPosition = Vector3.zero;
		chest.AddComponent<Collider2D>().size = new Vector2(2f, 2f);
		Blank.Fill(chest.AddComponent<Item_Lobby_Chest>(), ("OB_CHEST", 4));
		chest.SetActive(false);
	}

	/// <summary>
	/// A timed offer on page: its button (buttons[0], wired to function), the sign shown while its
	/// timer runs (buttons[1]) and the timer's label.
	/// </summary>
	static void Timed(GameObject shop, GameObject[] buttons, UILabel timer, GameObject page, string function, int num = 0)
	{
		Blank.Button<UIButtonMessageInt>(Blank.Under(buttons[0], page), shop, function, num);
		Blank.Under(buttons[1], page);
		Blank.Under(timer.gameObject, page);
	}

	/// <summary>A script of the game on button, set as the inspector sets it.</summary>
	static T On<T>(GameObject button, Action<T> set) where T : MonoBehaviour
	{
		T c = button.AddComponent<T>();
		set(c);
		return Blank.Fill(c);
	}

	/// <summary>
	/// A monster row (the four kinds share their fields): its stars and its buy button, which sends
	/// function to the shop with the monster the row hands it.
	/// </summary>
	static void MonsterRow<T>(GameObject page, string name, int index, GameObject shop, string function) where T : MonoBehaviour
	{
		Blank.Row<T>(page, name, r =>
		{
			dynamic row = r;
			row.Index_ = index;
			row.OB_STAR = Star(r);
			row.Collider_Buy = Buy(row.Btn_Buy = Blank.Child("Btn_Buy_" + name, r.transform), shop, function);
		});
	}

	/// <summary>A monster row's stars: the row messages them by rarity (RequireReceiver).</summary>
	static GameObject Star(Component row)
	{
		GameObject star = Blank.Child("OB_STAR", row.transform);
		Blank.Fill(star.AddComponent<Set_Star_Grade>(), ("Sprite_Star", 5));
		return star;
	}

	/// <summary>
	/// A monster row's buy button: sends function to the shop with the monster the row hands it
	/// (GetNumb_); the row switches its collider off while the price is out of reach.
	/// </summary>
	static Collider Buy(GameObject button, GameObject shop, string function)
	{
		Blank.Button<UIButtonMessageInt>(button, shop, function);
		return button.AddComponent<Collider>();
	}
}
