using UnityEngine;

/// <summary>
/// The shop's part of the lobby: its buttons wired to Shop_Script as the panel's buttons are, the
/// magic shop's five offer rows, and the chest that lands on the battle field.
/// </summary>
public static partial class Lobby
{
	static partial void Shop()
	{
		Shop_Script shop = UnityEngine.Object.FindObjectOfType<Shop_Script>();
		// One button per product of Init_Inapp.
		Blank.Fill(shop, ("BTN_ONEBUY", 17), ("BTN_ONEBUY_BUYED", 17));
		for (int i = 0; i < shop.BTN_ONEBUY.Length; i++) Blank.Button<UIButtonMessageInt>(shop.BTN_ONEBUY[i], shop.gameObject, "purchase_inapp", i);
		for (int i = 0; i < 5; i++) Blank.Button<UIButtonMessageInt>(shop.BTN_GOALPACK_GET[i], shop.gameObject, "get_reward_goalpack", i);
		Blank.Button<UIButtonMessageInt>(shop.BTN_BUY_FREE_0[0], shop.gameObject, "tofree_gem");
		Blank.Button<UIButtonMessageInt>(shop.BTN_BUY_FREE_3[0], shop.gameObject, "tofree_video", 3);
		Blank.Button<UIButtonMessageInt>(shop.BTN_BUY_FREE_4[0], shop.gameObject, "tofree_video", 4);
		Blank.Button<UIButtonMessageInt>(shop.BTN_BUY_SKIN_VIDEO[0], shop.gameObject, "tobuy_skin_video");
		Blank.Button<UIButtonMessageInt>(shop.BTN_BUY_SKIN_GOLD[0], shop.gameObject, "tobuy_skin_gold");
		Blank.Button<UIButtonMessageInt>(shop.BTN_BUY_SKIN_GOLD_11X[0], shop.gameObject, "tobuy_skin_gold_11x");
		Blank.Button<UIButtonMessageInt>(shop.BTN_BUY_MAGICSHOP_RESET[0], shop.gameObject, "toreset_magicshop");

		// Slot 0 is free, 1 and 2 cost gold, 3 and 4 gems; a row tells its Buy button its slot.
		string[] buy = { "tobuy_ms_free", "tobuy_ms_gold", "tobuy_ms_gold", "tobuy_ms_gem", "tobuy_ms_gem" };
		for (int i = 0; i < buy.Length; i++)
		{
			int slot = i;
			Blank.Add<Btn_Shop_MagicShop>(row =>
			{
				row.transform.parent = shop.UI_ONOFF_MAGICSHOP.transform;
				row.Numb = slot;
				row.Btn_Buy = Blank.Button<UIButtonMessageInt>(Blank.Child("MagicShop_Buy_" + slot, row.transform), shop.gameObject, buy[slot]);
			});
		}

		// The chest lands at a random x over ten units of the field, above the fighters.
		GameObject chest = shop.Free_Chest_Ob;
		chest.name = "Chest";
		chest.tag = "Chest";
		chest.transform.parent = Blank.Point("Chest_Pos", -5f, 8f);
		chest.transform.localPosition = Vector3.zero;
		chest.AddComponent<Collider2D>().size = new Vector2(2f, 2f);
		Blank.Fill(chest.AddComponent<Item_Lobby_Chest>(), ("OB_CHEST", 4));
	}
}
