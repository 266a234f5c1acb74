using UnityEngine;

/// <summary>
/// The monster panels: the level-up rows of the board tiers, the monster and skin book cells, the
/// skin collection page, the tap effects of the upgrade buttons and the trainer skills that the
/// battles spawn.
/// </summary>
public static partial class Lobby
{
	static partial void Monsters()
	{
		GameObject lobby = GameObject.Find("GameScript_Lobby_MMS");
		// One row a board tier; its upgrade button sends the row's tier to the lobby.
		for (int tier = 1; tier < 12; tier++)
		{
			int t = tier;
			Blank.Add<Btn_Lvup_MM_Normal>(row =>
			{
				row.name = "Btn_Lvup_MM_Normal_" + t;
				row.Index_ = t;
				row.Btn_Upgrade = Blank.Button<UIButtonMessageInt>(Blank.Child("Btn_Upgrade_Lvup_" + t, row.transform), lobby, "tolvup_mm_normal");
			});
		}

		// The book pages: a cell a monster and a skin, whose buttons send the cell's number. The
		// pages are saved hidden; the lobby's SetUI shows the one it is on.
		GameScript_Lobby_MMS mms = lobby.GetComponent<GameScript_Lobby_MMS>();
		mms.UI_INVEN_BOOK[0].SetActive(false);
		mms.UI_INVEN_BOOK[1].SetActive(false);
		mms.UI_INVEN_SKIN[2].SetActive(false);
		for (int mon = 12; mon < 39; mon++)
		{
			int m = mon;
			Blank.Add<Lobby_Mergemon_Book>(cell =>
			{
				cell.name = "Book_Mergemon_" + m;
				cell.transform.parent = mms.UI_INVEN_BOOK[0].transform;
				cell.Numb = m;
				cell.OB_BOOK_INFOR = Blank.Button<UIButtonMessageInt>(Blank.Child("Btn_Book_Infor_" + m, cell.transform), lobby, "toinfor_book");
				cell.OB_BOOK_GETGEM = Blank.Button<UIButtonMessageInt>(Blank.Child("Btn_Book_Gem_" + m, cell.transform), lobby, "togetgem_book");
			});
		}
		for (int skin = 1; skin < 51; skin++)
		{
			int k = skin;
			Blank.Add<Lobby_Skin_Book>(cell =>
			{
				cell.name = "Book_Skin_" + k;
				cell.transform.parent = mms.UI_INVEN_BOOK[1].transform;
				cell.Numb = k;
				cell.OB_BOOK_GETGEM = Blank.Button<UIButtonMessageInt>(Blank.Child("Btn_Book_Skin_Gem_" + k, cell.transform), lobby, "togetgem_book_skin");
			});
		}
		// The skin collection page: the bonuses of the completed collections.
		Blank.Add<Lobby_Skin_Data>(data => data.transform.parent = mms.UI_INVEN_SKIN[2].transform);

		UIEF_W_Script effects = Object.FindObjectOfType<UIEF_W_Script>();
		for (int i = 0; i < effects.UI_EFFECT.Length; i++) effects.UI_EFFECT[i] = Blank.Effect("UI_Effect_" + i);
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
