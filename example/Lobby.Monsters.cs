using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The monster panels of bottom tabs 0 (monsters), 1 (labs and trainer skills), 2 (skins) and 4
/// (books): their pages under the tab's page, the game's row and cell scripts under their pages
/// (they hold the locks, caps and prices and hand their number to their buttons), the buttons the
/// game names wired on those objects, the tap effects of the upgrade buttons and the trainer skills
/// that the battles spawn.
/// </summary>
public static partial class Lobby
{
	static partial void Monsters()
	{
		GameScript_Lobby_MMS mms = UnityEngine.Object.FindObjectOfType<GameScript_Lobby_MMS>();
		Lobby_UI_Script bar = UnityEngine.Object.FindObjectOfType<Lobby_UI_Script>();
		GameObject lobby = mms.gameObject;
		// The lab effects are indexed by lab number (up to 64).
		UIEF_W_Script effects = Blank.Fill(UnityEngine.Object.FindObjectOfType<UIEF_W_Script>(), ("EF_UPGRADE_LAB", 65));
		for (int i = 0; i < effects.UI_EFFECT.Length; i++) effects.UI_EFFECT[i] = Blank.Effect("UI_Effect_" + i);

		MonsterPages(mms, bar, lobby);
		LabPages(mms, bar, lobby);
		SkinPages(mms, lobby);
		BookPages(mms, lobby);
	}

	/// <summary>
	/// Monsters (UI_INVEN[0]): top tabs 0 the board tiers' level-up rows and the warehouse, 1 the team
	/// with the monster cells by element and the selected monster's buttons, 2 its stat upgrades and
	/// evolution, 4 its runes (the rune tab is locked by level: its collider is switched off).
	/// </summary>
	static void MonsterPages(GameScript_Lobby_MMS mms, Lobby_UI_Script bar, GameObject lobby)
	{
		GameObject[] top = mms.UI_INVEN_MERGEMON;
		Blank.Pages(mms.UI_INVEN[0], top);
		Blank.Tabs(mms.UI_INVEN[0], mms.SPRITE_INVEN_MERGEMON, lobby, "select_mergemon_top", 2);
		for (int tier = 1; tier < 12; tier++)
			Blank.Row<Btn_Lvup_MM_Normal>(top[0], "Btn_Lvup_MM_Normal_" + tier, r =>
			{
				r.Index_ = tier;
				r.Btn_Upgrade = Blank.Button<UIButtonMessageInt>(Blank.Child("Btn_Upgrade_Lvup_" + tier, r.transform), lobby, "tolvup_mm_normal");
			});
		Blank.Pages(top[0], mms.UI_INVEN_MERGEMON_WAREHOUSE);
		Blank.Tabs(top[0], mms.SPRITE_INVEN_MERGEMON_WAREHOUSE, lobby, "select_mergemon_warehouse", 2);
		for (int tier = 1; tier < 12; tier++)
			Blank.Row<Btn_Warehouse_MM_Normal>(mms.UI_INVEN_MERGEMON_WAREHOUSE[0], "Warehouse_Normal_" + tier, r => { r.Index_ = tier; r.Btn_Get = Get(r, lobby, "towarehouse_get"); });
		for (int egg = 0; egg < 6; egg++)
			Blank.Row<Btn_Warehouse_MM_Rare>(mms.UI_INVEN_MERGEMON_WAREHOUSE[1], "Warehouse_Rare_" + egg, r => { r.Index_ = egg; r.Btn_Get = Get(r, lobby, "towarehouse_get_rare"); });

		// The team: an open slot's collider takes the tap, a locked slot's lock leads to the labs.
		Blank.Pages(top[1], mms.UI_INVEN_MERGEMON_TEAM_SELECT);
		for (int i = 0; i < 6; i++)
		{
			Blank.Button<UIButtonMessageInt>(Blank.Under(mms.TEAM_COLLIDER_LOCK_[i].gameObject, top[1]), lobby, "select_mergemon_team", i);
			Blank.Button<UIButtonMessageInt>(Blank.Under(mms.TEAM_OB_LOCK_[i], top[1]), lobby, "tounlock_team_inven");
		}
		Blank.Pages(top[1], mms.UI_INVEN_MERGEMON_IN_INVEN);
		Blank.Tabs(top[1], mms.SPRITE_INVEN_MERGEMON_IN_INVEN, lobby, "select_mergemon_bot", 5);
		string[][] monsters = Table("Mergemon");
		for (int mon = 12; mon < monsters.Length; mon++)
			Cell<BTN_Mergemon_Inven>(mms.UI_INVEN_MERGEMON_IN_INVEN[int.Parse(monsters[mon][6]) - 1], "Mergemon_Inven_" + mon, c =>
			{
				c.Mon_Index = mon;
				c.target = lobby;
				c.functionName = "toselect_mm";
			});
		Wire(top[1], lobby, (mms.SELECTED_BTN_EQUIP, "toequip_mmr"), (mms.SELECTED_BTN_UNEQUIP, "toeunquip_mmr"), (mms.SELECTED_BTN_UPGRADE, "toupgrade_mmr"),
			(mms.SELECTED_BTN_LVUP, "tolvup_mm"), (mms.SELECTED_BTN_TOLOCK, "tolock_mergemon"), (mms.SELECTED_BTN_TOUNLOCK, "tounlock_mergemon"));
		Blank.Under(mms.SELECTED_BTN_EQUIPED, top[1]);
		Blank.Under(mms.SELECTED_BTN_MAXLV, top[1]);

		// Upgrade: the six stat rows (a slot opens with the grade: +1 and +2 at grade 1, one more a
		// grade), rebuilt when the game toggles their panel; evolution; the rune tab.
		Blank.Under(mms.UI_ONOFF_PLUS, top[2]);
		for (int slot = 1; slot <= 6; slot++)
			Blank.Row<Btn_Upgrade_Mergemon>(mms.UI_ONOFF_PLUS, "Upgrade_Plus_" + slot, r =>
			{
				r.Numb = slot;
				r.Value_Need_star = Math.Max(1, slot - 1);
				r.UI_ACTIVE = Blank.Child("UI_ACTIVE", r.transform);
				r.Btn_Upgrade = Blank.Button<UIButtonMessageInt>(Blank.Child(r.name + "_Btn", r.UI_ACTIVE.transform), lobby, "upgrade_plus");
			});
		Blank.Button<UIButtonMessageInt>(Blank.Under(mms.Evol_Sprite_Btn.gameObject, Blank.Under(mms.Evol_OB_Can, top[2])), lobby, "toevolve");
		Blank.Button<UIButtonMessageInt>(Blank.Under(bar.BTN_TAP_COLLIDER_RUNE.gameObject, top[2]), lobby, "select_mergemon_top", 4);

		// Runes: a page a rune type (cell 0 the rune the monster wears, 1..49 the bag), the
		// selected rune's buttons, popup 1 asks before overwriting a worn rune, popup 2 upgrades.
		Blank.Button<UIButtonMessageInt>(Blank.Under(mms.SPRITE_INVEN_MERGEMON[2].gameObject, top[4]), lobby, "select_mergemon_top", 2);
		Blank.Pages(top[4], mms.UI_INVEN_RUNE);
		GameObject[][] cells = { mms.All_Rune_Inven_1 = new GameObject[50], mms.All_Rune_Inven_2 = new GameObject[50], mms.All_Rune_Inven_3 = new GameObject[50], mms.All_Rune_Inven_4 = new GameObject[50] };
		for (int type = 0; type < 4; type++)
		{
			Blank.Button<UIButtonMessageInt>(Blank.Under(mms.Sprite_Btn_Rune_Selected_Type_Middle[type].gameObject, top[4]), lobby, "select_rune_top", type);
			for (int n = 0; n < cells[type].Length; n++)
				cells[type][n] = Cell<BTN_Rune_Inven>(mms.UI_INVEN_RUNE[type], "Rune_Inven_" + (type + 1) + "_" + n, c =>
				{
					c.Rune_numb = n;
					c.Rune_Type = type + 1;
					c.target = lobby;
					c.functionName = "toselect_rune";
				});
		}
		Wire(top[4], lobby, (mms.BTN_Selected_Rune_TOLOCK, "tolock_rune"), (mms.BTN_Selected_Rune_TOUNLOCK, "tounlock_rune"), (mms.BTN_Selected_Rune_UNEQUIP, "tounequip_rune"),
			(mms.BTN_Selected_Rune_EQUIP, "toequip_rune"), (mms.BTN_Selected_Rune_SELL, "tosell_rune"));
		Blank.Under(mms.BTN_Selected_Rune_EQUIPED, top[4]);
		Blank.Under(mms.BTN_Selected_Rune_MAX, top[4]);
		Blank.Button<UIButtonMessageInt>(Blank.Under(mms.BTN_Selected_Rune_UPGRADE, top[4]), lobby, "toselect_rune_popup", 2);
		Blank.Pages(top[4], mms.UI_INVEN_RUNE_POPUP);
		Blank.Tap("Btn_Rune_Overwrite", mms.UI_INVEN_RUNE_POPUP[1], lobby, "toequip_rune_overwrite");
		Wire(mms.UI_INVEN_RUNE_POPUP[2], lobby, (mms.BTN_Selected_Rune_UPGRADE_POPUP, "toupgrade_rune"));
		Blank.Under(mms.BTN_Selected_Rune_MAX_POPUP, mms.UI_INVEN_RUNE_POPUP[2]);
		for (int p = 1; p < 3; p++) Blank.Tap("Btn_Rune_Popup_Close", mms.UI_INVEN_RUNE_POPUP[p], lobby, "toselect_rune_popup", 0);
	}

	/// <summary>
	/// Labs and trainer skills (UI_INVEN[1]): tab 0 the lab building (its pages: the hatchery
	/// basics, their gem upgrades, the hatch labs whose each level opens the next), 1 the training
	/// book, 2 the trainer skills, 3 the fast move labs. Tabs 1 to 3 are locked by level. A row shows
	/// its Upgrade button below its cap (and, for the hatch labs, once the lab before is high enough).
	/// </summary>
	static void LabPages(GameScript_Lobby_MMS mms, Lobby_UI_Script bar, GameObject lobby)
	{
		GameObject[] tab = mms.UI_INVEN_TRAINER, building = mms.UI_INVEN_TRAINER_1_Lab, rush = mms.UI_INVEN_TRAINER_4_Lab_Rush;
		Blank.Pages(mms.UI_INVEN[1], tab);
		Blank.Tabs(mms.UI_INVEN[1], mms.SPRITE_INVEN_TRAINER, lobby, "select_trainer_top", 1);
		BoxCollider[] locked = { bar.BTN_TAP_COLLIDER_TRAINBOOK, bar.BTN_TAP_COLLIDER_SKILL, bar.BTN_TAP_COLLIDER_RUSH };
		for (int i = 0; i < locked.Length; i++) Blank.Button<UIButtonMessageInt>(Blank.Under(locked[i].gameObject, mms.UI_INVEN[1]), lobby, "select_trainer_top", i + 1);

		Blank.Pages(tab[0], building);
		Blank.Tabs(tab[0], mms.SPRITE_INVEN_TRAINER_1_Lab, lobby, "select_trainer_top_1_Lab", 3);
		foreach (int lab in new[] { 0, 1, 2, 3 }) Lab<Btn_Upgrade_Lab_1>(building[0], lab, lobby, "toupgrade_lab_1_gold", r => r.Gold_Bool = true);
		foreach (int lab in new[] { 5, 6 }) Lab<Btn_Upgrade_Lab_1>(building[0], lab, lobby, "toupgrade_lab_1");
		foreach (int lab in new[] { 20, 21, 22, 23, 25, 26 }) Lab<Btn_Upgrade_Lab_2>(building[1], lab, lobby, "toupgrade_lab_2");
		Lab<Btn_Upgrade_Lab_1>(building[2], 4, lobby, "toupgrade_lab_1");
		Lab<Btn_Upgrade_Lab_2>(building[2], 24, lobby, "toupgrade_lab_2");
		for (int lab = 40; lab <= 45; lab++) Lab<Btn_Upgrade_Lab_3>(building[2], lab, lobby, "toupgrade_lab_3");

		for (int lab = 51; lab <= 54; lab++) Lab<Btn_Upgrade_Lab_1>(tab[1], lab, lobby, "toupgrade_lab_1");
		for (int lab = 61; lab <= 64; lab++) Lab<Btn_Upgrade_Lab_2>(tab[1], lab, lobby, "toupgrade_lab_2");

		// A skill is learned once the skill before it has the level its row reads.
		for (int skill = 1; skill <= 5; skill++)
			Blank.Row<Btn_Skill_Lab>(tab[2], "Skill_Lab_" + skill, r =>
			{
				r.Numb = skill;
				r.Btn_Learn = Blank.Button<UIButtonMessageInt>(Blank.Child(r.name + "_Learn", r.transform), lobby, "tolearn_skill");
				r.Btn_Upgrade = Blank.Button<UIButtonMessageInt>(Blank.Child(r.name + "_Upgrade", r.transform), lobby, "toupgrade_skill");
			});

		Blank.Pages(tab[3], rush);
		Blank.Tabs(tab[3], mms.SPRITE_INVEN_TRAINER_4_Lab_Rush, lobby, "select_trainer_top_4_Lab", 2);
		Blank.Row<Btn_Frame_Rush>(tab[3], "Frame_Rush", r => { });
		for (int lab = 7; lab <= 10; lab++) Lab<Btn_Upgrade_Lab_1>(rush[0], lab, lobby, "toupgrade_lab_1");
		for (int lab = 27; lab <= 30; lab++) Lab<Btn_Upgrade_Lab_2>(rush[1], lab, lobby, "toupgrade_lab_2");
	}

	/// <summary>
	/// Skins (UI_INVEN[2]): tab 0 the skins by star with the selected skin's Equip button (shown for
	/// an owned skin only), tab 1 the mix of four skins of a star, tab 2 the collection bonuses.
	/// </summary>
	static void SkinPages(GameScript_Lobby_MMS mms, GameObject lobby)
	{
		GameObject[] tab = mms.UI_INVEN_SKIN;
		Blank.Pages(mms.UI_INVEN[2], tab);
		Blank.Tabs(mms.UI_INVEN[2], mms.SPRITE_INVEN_SKIN, lobby, "select_skin_top", 3);
		Blank.Pages(tab[0], mms.UI_INVEN_SKIN_1_Skin);
		Blank.Tabs(tab[0], mms.SPRITE_INVEN_SKIN_1_Skin, lobby, "select_skin_top_1_skin", 5);
		string[][] skins = Table("Skin");
		for (int skin = 1; skin < skins.Length; skin++)
			Cell<BTN_Skin_Inven>(mms.UI_INVEN_SKIN_1_Skin[int.Parse(skins[skin][3]) - 1], "Skin_Inven_" + skin, c =>
			{
				c.Skin_Index = skin;
				c.target = lobby;
				c.functionName = "toselect_skin";
			});
		Wire(tab[0], lobby, (mms.BTN_OB_SKIN_SELECTED_EQUIP, "toequip_skin"));
		Blank.Under(mms.BTN_OB_SKIN_SELECTED_EQUIPPED, tab[0]);
		Blank.Under(mms.BTN_OB_SKIN_SELECTED_LOCKED, tab[0]);

		Blank.Tabs(tab[1], mms.SPRITE_INVEN_SKIN_2_star, lobby, "select_skin_top_2_skin_star", 5);
		Blank.Pages(tab[1], mms.UI_INVEN_SKIN_2_mix);
		Blank.Tabs(tab[1], mms.SPRITE_INVEN_SKIN_2_mix, lobby, "select_skin_top_2_skin_mix", 2);
		Blank.Tap("Btn_Into_Skinmix", mms.UI_INVEN_SKIN_2_mix[0], lobby, "to_into_skinmix");
		Blank.Button<UIButtonMessageInt>(Blank.Under(mms.Sprite_Btn_Mix_4x.gameObject, mms.UI_INVEN_SKIN_2_mix[0]), lobby, "tomix_skin_4x");

		Blank.Add<Lobby_Skin_Data>(data => data.transform.parent = tab[2].transform);
	}

	/// <summary>
	/// Books (UI_INVEN[4]): tab 0 a cell a monster (its reward button shows for an owned monster
	/// not yet paid, its info button otherwise), tab 1 a cell a skin, tab 2 a monster's page with
	/// its paging buttons (hidden at the ends) and the soul conversion (off while it is locked).
	/// </summary>
	static void BookPages(GameScript_Lobby_MMS mms, GameObject lobby)
	{
		GameObject[] tab = mms.UI_INVEN_BOOK;
		Blank.Pages(mms.UI_INVEN[4], tab);
		Blank.Tabs(mms.UI_INVEN[4], mms.SPRITE_INVEN_BOOK, lobby, "select_book_top", 3);
		for (int mon = 12; mon < 39; mon++)
			Cell<Lobby_Mergemon_Book>(tab[0], "Book_Mergemon_" + mon, cell =>
			{
				cell.Numb = mon;
				cell.OB_BOOK_INFOR = Blank.Button<UIButtonMessageInt>(Blank.Child("Btn_Book_Infor_" + mon, cell.transform), lobby, "toinfor_book");
				cell.OB_BOOK_GETGEM = Blank.Button<UIButtonMessageInt>(Blank.Child("Btn_Book_Gem_" + mon, cell.transform), lobby, "togetgem_book");
			});
		for (int skin = 1; skin < 51; skin++)
			Cell<Lobby_Skin_Book>(tab[1], "Book_Skin_" + skin, cell =>
			{
				cell.Numb = skin;
				cell.OB_BOOK_GETGEM = Blank.Button<UIButtonMessageInt>(Blank.Child("Btn_Book_Skin_Gem_" + skin, cell.transform), lobby, "togetgem_book_skin");
			});
		Blank.Row<Lobby_Mergemon_Book_Infor>(tab[2], "Book_Mergemon_Infor", page =>
		{
			page.BTN_LEFT = Blank.Button<UIButtonMessageInt>(Blank.Child("BTN_LEFT", page.transform), lobby, "toleft_book_mm");
			page.BTN_RIGHT = Blank.Button<UIButtonMessageInt>(Blank.Child("BTN_RIGHT", page.transform), lobby, "toright_book_mm");
			page.OB_UI_SOULSTONE = Blank.Child("OB_UI_SOULSTONE", page.transform);
			page.UI_CONVERSION_ON = Blank.Child("UI_CONVERSION_ON", page.OB_UI_SOULSTONE.transform);
			page.Btn_Sprite_Conversion = Blank.Button<UIButtonMessageInt>(Blank.Child("Btn_Conversion", page.UI_CONVERSION_ON.transform), lobby, "toconversion").AddComponent<UISprite>();
		});
	}

	/// <summary>The buttons the game names, on page, each sending its function.</summary>
	static void Wire(GameObject page, GameObject lobby, params (GameObject button, string function)[] buttons)
	{
		foreach ((GameObject button, string function) in buttons) Blank.Button<UIButtonMessageInt>(Blank.Under(button, page), lobby, function);
	}

	/// <summary>A cell under page (a monster, rune or skin, or a book entry): its two frame sprites.</summary>
	static GameObject Cell<T>(GameObject page, string name, Action<T> set) where T : MonoBehaviour
	{
		return Blank.Row(page, name, set, ("Sprite_Flame", 2));
	}

	/// <summary>A lab row of its number; its Upgrade button gets the number from the row.</summary>
	static void Lab<T>(GameObject page, int lab, GameObject lobby, string function, Action<T> set = null) where T : MonoBehaviour
	{
		Blank.Row<T>(page, "Lab_" + lab, r =>
		{
			dynamic row = r;
			row.Numb = lab;
			row.Btn_Upgrade = Blank.Button<UIButtonMessageInt>(Blank.Child("Lab_" + lab + "_Upgrade", r.transform), lobby, function);
			set?.Invoke(r);
		});
	}

	/// <summary>A warehouse row's Get button, numbered by the row.</summary>
	static GameObject Get(MonoBehaviour row, GameObject lobby, string function)
	{
		return Blank.Button<UIButtonMessageInt>(Blank.Child(row.name + "_Get", row.transform), lobby, function);
	}

	/// <summary>The rows of a table (CSV) without its header, as cells.</summary>
	static string[][] Table(string name)
	{
		return Blank.Csv(name).text.Trim().Split('\n').Skip(1).Select(l => l.Trim().Split(',')).ToArray();
	}

	/// <summary>
	/// The trainer skills the battles spawn: 0 slows the enemies on the field, 1 is a ball that
	/// bursts into that field, 2 heals the team, 3..5 strengthen it.
	/// </summary>
	static GameObject[] TrainerSkills()
	{
		GameObject field = TrainerSkill("Trainer_Skill_Slow", false, false, 1f);
		GameObject ball = Blank.Prefab("Trainer_Skill_Ball", go =>
		{
			Trainer_Skill_Ball b = go.GetComponent<Trainer_Skill_Ball>();
			b.FX_HIT = field;
			b.Bomb_Time = 1f;
		}, typeof(Rigidbody2D), typeof(Trainer_Skill_Ball));
		return new[] { field, ball, TrainerSkill("Trainer_Skill_Heal", true, true, 0f),
			TrainerSkill("Trainer_Skill_Buff_3", true, false, 17f), TrainerSkill("Trainer_Skill_Buff_4", true, false, 18f), TrainerSkill("Trainer_Skill_Buff_5", true, false, 19f) };
	}

	/// <summary>A skill area over the whole battle field: conditions the monsters it touches.</summary>
	static GameObject TrainerSkill(string name, bool buff, bool heal, float condition)
	{
		return Blank.Prefab(name, go =>
		{
			Collider2D box = go.AddComponent<Collider2D>();
			box.isTrigger = true;
			box.size = new Vector2(40f, 20f);
			Trainer_Skill s = go.AddComponent<Trainer_Skill>();
			s.Collider_This = box;
			s.Buff = buff;
			s.Heal = heal;
			s.SP_INDEX = condition;
		}, typeof(Rigidbody2D));
	}
}
