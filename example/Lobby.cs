using System;
using UnityEngine;

/// <summary>
/// The lobby scene "Gameplay": the board, the idle battle and every panel. The panels of each
/// area (monsters, shop, quests, options) are set up in their own file.
/// </summary>
public static partial class Lobby
{
	static partial void Monsters();
	static partial void Shop();
	static partial void Quests();
	static partial void Options();

	public static void Build()
	{
		Scenes.Tables();
		Blank.Add<ItemManager>(Prefabs);
		Blank.Add<EffectManager_Game>();
		Blank.Add<UIEF_W_Script>();
		Blank.Add<Unlock_Lv_Manager>();
		Blank.Add<SocialManager>();
		Blank.Add<UnityAds_MMS>();
		Blank.Add<FullAD_Ingame>();
		Blank.Add<Shop_Script>();
		Blank.Add<GameScript_Lobby_Battle>(b =>
		{
			b.Pos_P_MM = Blank.Point("Pos_P_MM", -5f, 0f);
			b.Pos_E_MM = Blank.Point("Pos_E_MM", 5f, 0f);
		});
		Blank.Add<GameScript_Lobby_MMS>();
		Blank.Add<Lobby_UI_Script>();
		Blank.Add<Quest_Script>();
		Blank.Add<Game_Option>();
		Blank.Add<Check_7>();
		Blank.Add<SelectOb>();
		// Where drops fly to and are credited: the gold counter's place on the screen.
		GameObject goldBox = new GameObject("GoldFormPos") { tag = "Itembox" };
		goldBox.transform.position = new Vector3(-8f, 18f, 0f);
		goldBox.AddComponent<Collider2D>().isTrigger = true;
		Monsters();
		Shop();
		Quests();
		Options();
	}

	/// <summary>The prefabs the lobby instantiates: board monsters, fighters, drops.</summary>
	internal static void Prefabs(ItemManager items)
	{
		items.OB_Merge_Mon = new GameObject[12];
		for (int tier = 1; tier < 12; tier++)
		{
			int t = tier;
			items.OB_Merge_Mon[tier] = Blank.Prefab("Mergemon_" + tier, mon =>
			{
				mon.tag = "DRAG";
				Collider2D box = mon.AddComponent<Collider2D>();
				box.size = new Vector2(2f, 2f);
				M_Merge merge = mon.AddComponent<M_Merge>();
				merge.ColliderThis = box;
				merge.Tier = t;
			});
		}
		items.OB_PLAYER_MERGEMON = Fighters<Player_Mergemon>("Player_Mergemon", "PLAYERMM");
		items.OB_ENEMY_MERGEMON = Fighters<Enemy_Mergemon>("Enemy_Mergemon", "ENEMYMM");
		items.OB_BOSS_ENEMY_MERGEMON = Fighters<Enemy_Mergemon>("Boss_Mergemon", "ENEMYMM");
		items.Sprite_Number = items.Sprite_Number_Damage = items.Sprite_Number_Condition = Numbers();
		items.Item = new[] { Drop(Item_Gold.Type_Item.GOLD), Drop(Item_Gold.Type_Item.GEM), Drop(Item_Gold.Type_Item.RUBY), Drop(Item_Gold.Type_Item.SOULSTONE) };
	}

	/// <summary>One fighter prefab a monster index, with its attack and skill projectiles.</summary>
	static GameObject[] Fighters<T>(string name, string tag) where T : MonoBehaviour
	{
		string target = tag == "PLAYERMM" ? "ENEMYMM" : "PLAYERMM";
		GameObject[] bims = { Bim(target, false), Bim(target, false), Bim(target, false), Bim(target, false), Bim(target, false) };
		GameObject[] skills = { Bim(target, true), Bim(target, true), Bim(target, true), Bim(target, true), Bim(target, true) };
		GameObject[] all = new GameObject[39];
		for (int i = 0; i < all.Length; i++)
			all[i] = Blank.Prefab(name + "_" + i, go =>
			{
				go.tag = tag;
				if (go.GetComponent<Player_Mergemon>() is Player_Mergemon p)
				{
					p.BIMOB_CHOOSE = bims;
					p.SKILLOB_CHOOSE = skills;
					p.AttackRange = 2f;
					// Board tiers (index below 12) have one look; rare monsters one per grade.
					p.Mix_Mon = i < 12;
				}
				if (go.GetComponent<Enemy_Mergemon>() is Enemy_Mergemon e)
				{
					e.BIM = bims[0];
					e.AttackRange = 2f;
				}
			}, typeof(Rigidbody2D), typeof(Collider2D), typeof(DamageEffect.DamageEffectScript), typeof(T));
		return all;
	}

	static GameObject Bim(string target, bool magic)
	{
		return Blank.Prefab(magic ? "Skill" : "Bim", go =>
		{
			go.AddComponent<Collider2D>().isTrigger = true;
			Bim_Trigger bim = go.AddComponent<Bim_Trigger>();
			bim.Target_Tag = target;
			bim.MAGIC = magic;
			bim.Speed = 300f;
		}, typeof(Rigidbody2D));
	}

	/// <summary>Damage and heal numbers: sprite digits that show for a moment.</summary>
	static GameObject[] Numbers()
	{
		GameObject[] all = new GameObject[15];
		for (int i = 0; i < all.Length; i++) all[i] = Blank.Prefab("Number_" + i, null, typeof(Img_Text), typeof(Des_Second));
		return all;
	}

	static GameObject Drop(Item_Gold.Type_Item type)
	{
		return Blank.Prefab("Item_" + type, drop =>
		{
			drop.AddComponent<Collider2D>().isTrigger = true;
			drop.AddComponent<Item_Gold>().ITEM_TYPE = type;
		}, typeof(Rigidbody2D));
	}
}
