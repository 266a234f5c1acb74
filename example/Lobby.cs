using System;
using UnityEngine;

/// <summary>
/// The lobby scene "Gameplay": the board, the idle battle and every panel. The panels of each
/// area (monsters, shop, quests, options, adventure) are set up in their own file.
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
		Blank.Add<UIEF_W_Script>(Messages);
		Blank.Add<Unlock_Lv_Manager>(Unlocks);
		Blank.Add<SocialManager>();
		Blank.Add<UnityAds_MMS>();
		// The banner and the full-screen ad of every third lobby visit.
		Blank.Add<FullAD_Ingame>(ads => { ads.gameObject.AddComponent<Admob_Main>(); ads.gameObject.AddComponent<Admob_Full>(); });
		Blank.Add<Shop_Script>();
		Blank.Add<GameScript_Lobby_Battle>(b =>
		{
			b.Pos_P_MM = Blank.Point("Pos_P_MM", -5f, 0f);
			b.Pos_E_MM = Blank.Point("Pos_E_MM", 5f, 0f);
			b.Ob_Skin_Trainer = Trainer();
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
		Frame();
		Battle();
		Monsters();
		Shop();
		Quests();
		Options();
		Adventure.InLobby();
	}

	/// <summary>
	/// The lobby's frame: the pages of the bottom tabs lie in the opened layout (UI_ALL[1]), which its
	/// close button shuts; the bottom bar, whose locked buttons are Lobby_UI_Script's colliders, and
	/// the egg button stay on show.
	/// </summary>
	static void Frame()
	{
		GameScript_Lobby_MMS mms = UnityEngine.Object.FindObjectOfType<GameScript_Lobby_MMS>();
		Lobby_UI_Script bar = UnityEngine.Object.FindObjectOfType<Lobby_UI_Script>();
		GameObject lobby = mms.gameObject, root = bar.gameObject;
		foreach (GameObject page in mms.UI_INVEN) page.transform.parent = mms.UI_ALL[1].transform;
		Blank.Tap("Btn_Close_UI", mms.UI_ALL[1], lobby, "CloseUI");
		Blank.Tap("Btn_Make_Merge_Mon", root, lobby, "Btn_Make_Merge_Mon");
		// State_UI: 0 monsters, 1 labs and trainer skills, 2 skins, 3 shop, 4 books, 5 quests,
		// 6 options, 7 player info, 8 adventure, 9 return.
		Blank.Button<UIButtonMessageInt>(bar.BTN_BOT_COLLIDER_MONSTER.gameObject, lobby, "Select_Bot", 0);
		Blank.Button<UIButtonMessageInt>(bar.BTN_BOT_COLLIDER_LAB.gameObject, lobby, "Select_Bot", 1);
		Blank.Button<UIButtonMessageInt>(bar.BTN_BOT_COLLIDER_TRAINER.gameObject, lobby, "Select_Bot", 2);
		Blank.Button<UIButtonMessageInt>(bar.BTN_BOT_COLLIDER_SHOP.gameObject, lobby, "Select_Bot", 3);
		Blank.Button<UIButtonMessageInt>(bar.BTN_BOT_COLLIDER_BATTLE.gameObject, lobby, "Select_Bot", 8);
		Blank.Button<UIButtonMessageInt>(bar.BTN_BOT_RETURN, lobby, "Select_Bot", 9);
		foreach (int tab in new[] { 4, 5, 6, 7 }) Blank.Tap("Btn_Bot_" + tab, root, lobby, "Select_Bot", tab);
	}

	/// <summary>
	/// The board's and the battle's buttons: the fast move on the rush button (shown from
	/// LV_RUSH), each team monster's skill on its skill bar (shown while the slot holds one),
	/// and the trainer skills 1..5 (shown once learned).
	/// </summary>
	static void Battle()
	{
		GameScript_Lobby_Battle battle = UnityEngine.Object.FindObjectOfType<GameScript_Lobby_Battle>();
		GameScript_Lobby_MMS mms = UnityEngine.Object.FindObjectOfType<GameScript_Lobby_MMS>();
		Lobby_UI_Script bar = UnityEngine.Object.FindObjectOfType<Lobby_UI_Script>();
		Blank.Button<UIButtonMessageInt>(bar.BTN_SKILL_RUSH, battle.gameObject, "Move_Skill");
		for (int i = 0; i < 6; i++) Blank.Button<UIButtonMessageInt>(battle.OB_MM_RARE_SKILL[i], battle.gameObject, "to_mm_skill", i);
		for (int i = 1; i < 6; i++) Blank.Button<UIButtonMessageInt>(mms.BTN_TRAINER_SKILL[i], mms.gameObject, "touse_skill", i);
	}

	/// <summary>
	/// The two timed message lines: each label (the first with its backdrop) lies in the object
	/// the script shows while its timer runs.
	/// </summary>
	static void Messages(UIEF_W_Script ef)
	{
		ef.OB_InforText_Up = Blank.Child("OB_InforText_Up", ef.transform);
		ef.Label_Infor_up = Blank.Child("Label_Infor_up", ef.OB_InforText_Up.transform).AddComponent<UILabel>();
		ef.Sprite_Infor_up = Blank.Child("Sprite_Infor_up", ef.OB_InforText_Up.transform).AddComponent<UISprite>();
		ef.OB_InforText_Up_tr = Blank.Child("OB_InforText_Up_tr", ef.transform);
		ef.Label_Infor_up_tr = Blank.Child("Label_Infor_up_tr", ef.OB_InforText_Up_tr.transform).AddComponent<UILabel>();
	}

	/// <summary>
	/// The player level that opens each button and tab; each opening level shows its own tutorial.
	/// </summary>
	static void Unlocks(Unlock_Lv_Manager u)
	{
		u.LV_0_MONSTER_BTN = 1;
		u.LV_1_LAB_BTN = 2;
		// The trainer level's tutorial (3) opens the shop.
		u.LV_2_TRAINER_BTN = u.LV_3_SHOP_BTN = u.LV_SHOP_ITEM_TAP = u.LV_SHOP_MONSTER_TAP = 3;
		u.LV_RUSH = u.LV_EVENT_7 = 4;
		u.LV_8_BATTLE_BTN = 6;
		u.LV_BATTLE_2_TAP = 8;
		u.LV_TRAININGBOOK_TAP = 9;
		u.LV_SKILL_TAP = u.LV_RUNE_TAP = 10;
		u.LV_BATTLE_3_TAP = 11;
		u.LV_BATTLE_4_TAP = 12;
		u.LV_BATTLE_5_TOWER = 13;
		u.LV_RETURN = 16;
	}

	/// <summary>The lobby trainer: walks on a fast move, wears the selected skin (one a skin row).</summary>
	static GameObject Trainer()
	{
		GameObject trainer = new GameObject("Trainer");
		trainer.transform.position = new Vector3(-8f, 0f, 0f);
		trainer.AddComponent<Trainer_Move>();
		Blank.Fill(trainer.AddComponent<Trainer_Skin>(), ("OB_SKIN", Blank.Csv("Skin").text.Trim().Split('\n').Length - 1));
		return trainer;
	}

	/// <summary>The prefabs the battles instantiate: board monsters, fighters, trainer skills, drops.</summary>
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
		items.OB_TRAINER_SKILL = TrainerSkills();
		items.Sprite_Number = items.Sprite_Number_Damage = items.Sprite_Number_Condition = Numbers();
		items.Item = new[] { Drop(Item_Gold.Type_Item.GOLD), Drop(Item_Gold.Type_Item.GEM), Drop(Item_Gold.Type_Item.RUBY), Drop(Item_Gold.Type_Item.SOULSTONE) };
	}

	/// <summary>One fighter prefab a monster index, with its attack and skill projectiles.</summary>
	static GameObject[] Fighters<T>(string name, string tag) where T : MonoBehaviour
	{
		string target = tag == "PLAYERMM" ? "ENEMYMM" : "PLAYERMM";
		GameObject bim = Bim(target, false), skill = Bim(target, true);
		GameObject[] bims = { bim, bim, bim, bim, bim }, skills = { skill, skill, skill, skill, skill };
		GameObject[] all = new GameObject[39];
		for (int i = 0; i < all.Length; i++)
		{
			int index = i;
			all[i] = Blank.Prefab(name + "_" + i, go =>
			{
				go.tag = tag;
				if (go.GetComponent<Player_Mergemon>() is Player_Mergemon p)
				{
					// Board tiers (below 12) fight as merge monsters, which have no grades.
					p.Mix_Mon = index < 12;
					p.BIMOB_CHOOSE = bims;
					p.SKILLOB_CHOOSE = skills;
					p.AttackRange = 2f;
				}
				if (go.GetComponent<Enemy_Mergemon>() is Enemy_Mergemon e)
				{
					e.BIM = bims[0];
					e.OB_SKILL = skills[0];
					// A skill every ten seconds (also a one in ten chance on a hit), at 150% damage.
					e.SKILL_PERSENT = 10;
					e.SKILL_DAMAGE = 150;
					e.AttackRange = 2f;
				}
			}, typeof(Rigidbody2D), typeof(Collider2D), typeof(DamageEffect.DamageEffectScript), typeof(T));
		}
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
