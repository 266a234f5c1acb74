using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The adventure scene "6_Game_Adv": the battle of one stage of a mode (explore, golem, ruins,
/// event, tower), its result and the taming of a monster after a clear.
/// </summary>
public static class Adventure
{
	public static void Build()
	{
		Scenes.Tables();
		Blank.Add<ItemManager>(items =>
		{
			Lobby.Prefabs(items);
			// Golems and ruin guardians fight as the lobby's boss fighters do.
			items.OB_BOSS_ENEMY_GOLEM = items.OB_BOSS_ENEMY_GOLEM_Small = items.OB_BOSS_ENEMY_MERGEMON;
			items.OB_BOSS_ENEMY_ANCIENT = items.OB_BOSS_ENEMY_ANCIENT_Small = items.OB_BOSS_ENEMY_MERGEMON;
		});
		Blank.Add<EffectManager_Game>();
		Blank.Add<UIEF_Battle_Script>();
		Blank.Add<UnityAds_MMS>();
		Blank.Add<SocialManager>();
		GameScript_Adv_MMS adv = Blank.Add<GameScript_Adv_MMS>();
		GameScript_Adv_Battle battle = Blank.Add<GameScript_Adv_Battle>(b =>
		{
			b.Pos_P_MM = Blank.Point("Pos_P_MM", -5f, 0f);
			b.Pos_E_MM = b.Pos_E_MM_Tower = Blank.Point("Pos_E_MM", 5f, 0f);
			b.Pos_Trainer_Skill = Blank.Point("Pos_Trainer_Skill", -6f, 1f);
			b.TAMING_POS = Blank.Point("TAMING_POS", 4f, 1f);
			b.TAMING_ENENYOB = Taming("Monster_Taming", "Taming");
			b.TAMING_ENENYOB_Black = Taming("Monster_Taming_Black", "Untagged");
			b.T_Egg_Normal = Egg(false);
			b.T_Egg_Rare = Egg(true);
		});
		// The trainer's hand, where a caught monster flies to.
		GameObject hand = new GameObject("Hand_player") { tag = "HandCollider" };
		hand.transform.position = new Vector3(-8f, 3f, 0f);
		hand.AddComponent<Collider2D>().isTrigger = true;
		Buttons(adv, battle);
	}

	/// <summary>
	/// The battle's buttons, each on the screen State_UI shows it on: in play the pause, the
	/// trainer skills (one a learnt skill), the team's skills and the auto skill (shown with the
	/// premium pack, INAPP[4]); the pause's resume; the result screens' exits, the bag's shown
	/// only when a board monster was caught; the taming offer, its eggs (the dimmed ones refuse
	/// themselves), the video try (shown when the free tries are spent) and giving up. The clear
	/// screen's caption is one of the game's language captions.
	/// </summary>
	static void Buttons(GameScript_Adv_MMS adv, GameScript_Adv_Battle battle)
	{
		GameObject a = adv.gameObject;
		Blank.Tap("Btn_Pause", adv.UI_GAME, a, "topause");
		for (int i = 1; i < 6; i++) Blank.Button<UIButtonMessageInt>(Blank.Under(adv.BTN_TRAINER_SKILL[i], adv.UI_GAME), a, "touse_skill", i);
		for (int i = 0; i < 6; i++) Blank.Button<UIButtonMessageInt>(Blank.Under(battle.OB_MM_RARE_SKILL[i], adv.UI_GAME), battle.gameObject, "to_mm_skill", i);
		Blank.Button<UIButtonMessageInt>(Blank.Under(adv.BTN_AUTOSKILL, adv.UI_GAME), a, "BTN_SK_AUTO");
		Blank.Tap("Btn_Resume", adv.UI_PAUSE, a, "toresume");
		Blank.Tap("Btn_Exit_Clear", adv.UI_CLEAR, a, "toexit");
		Blank.Tap("Btn_Exit_Over", adv.UI_OVER, a, "toexit");
		Blank.Button<UIButtonMessageInt>(Blank.Under(adv.BTN_TOBAG, adv.UI_CLEAR), a, "toexit_bag").SetActive(false);
		Blank.Tap("Btn_Taming", adv.UI_TAMING_CHECK, a, "togo_taming");
		Blank.Tap("Btn_Giveup_Taming", adv.UI_TAMING_CHECK, a, "togiveup_taming");
		Blank.Button<UIButtonMessageInt>(Blank.Under(adv.Sprite_Btn_Taming_Free.gameObject, adv.UI_TAMING_ING), a, "togo_taming_normal");
		Blank.Button<UIButtonMessageInt>(Blank.Under(adv.Sprite_Btn_Taming_Gem.gameObject, adv.UI_TAMING_ING), a, "togo_taming_gem");
		Blank.Button<UIButtonMessageInt>(Blank.Under(adv.BTN_VIDEO_PLUS_TAMING, adv.UI_TAMING_ING), a, "ToVideo_Taming_Plus");
		Blank.Tap("Btn_Giveup", adv.UI_TAMING_ING, a, "togiveup_taming");
		GameObject caption = Blank.Child("Label_Clear_Caption", adv.UI_CLEAR.transform);
		caption.AddComponent<UILabel>();
		caption.AddComponent<Language_Set_Csv_InGame>().CSVNUM = 5;
	}

	/// <summary>
	/// The lobby's side. The adventure page (bottom tab 8): its mode tabs (0 explore; 1 golem,
	/// 2 ruins, 3 event and 4 tower are Lobby_UI_Script's locked ones); explore, golem and ruins list
	/// a stage row a line of their table, ten a middle page, each row opening its enter button up to
	/// one past the best clear (its collider off without a ticket); the golem and ruins ticket
	/// buttons; the event's go; the tower's difficulty tabs, arrows and go. The return page (9):
	/// the panel, saved hidden so that the game's opening fills it, whose return buttons the game
	/// hides below the least stage. Called at the end of Lobby.Build.
	/// </summary>
	public static void InLobby()
	{
		GameScript_Lobby_MMS mms = Object.FindObjectOfType<GameScript_Lobby_MMS>();
		Lobby_UI_Script bar = Object.FindObjectOfType<Lobby_UI_Script>();
		GameObject lobby = mms.gameObject;
		GameObject[] tabs = mms.UI_INVEN_BATTLE;
		foreach (GameObject tab in tabs) Blank.Under(tab, mms.UI_INVEN[8]);
		Blank.Button<UIButtonMessageInt>(Blank.Under(mms.SPRITE_INVEN_BATTLE[0].gameObject, mms.UI_INVEN[8]), lobby, "select_battle_top", 0);
		BoxCollider[] locked = { bar.BTN_TAP_COLLIDER_BATTLE_GOLEM, bar.BTN_TAP_COLLIDER_BATTLE_DRAGON, bar.BTN_TAP_COLLIDER_BATTLE_EVENT, bar.BTN_TAP_COLLIDER_BATTLE_TOWER };
		for (int t = 1; t < 5; t++) Blank.Button<UIButtonMessageInt>(Blank.Under(locked[t - 1].gameObject, mms.UI_INVEN[8]), lobby, "select_battle_top", t);

		Rows<Btn_Adv_0>(lobby, 0, tabs[0], mms.UI_INVEN_BATTLE_1_MIDDLE, mms.SPRITE_INVEN_BATTLE_1_MIDDLE, "togo_explore");
		Rows<Btn_Adv_1>(lobby, 1, tabs[1], mms.UI_INVEN_BATTLE_2_MIDDLE, mms.SPRITE_INVEN_BATTLE_2_MIDDLE, "togo_golem");
		Rows<Btn_Adv_2>(lobby, 2, tabs[2], mms.UI_INVEN_BATTLE_3_MIDDLE, mms.SPRITE_INVEN_BATTLE_3_MIDDLE, "togo_nazaric");
		// With a ticket the buy button gives way to the full one; buying opens the shop's tickets.
		foreach (int t in new[] { 1, 2 })
			Blank.Add<Btn_Check_Ticket_Btn>(c =>
			{
				c.name = "Ticket_Check_" + t;
				c.transform.parent = tabs[t].transform;
				c.Type_Ticket = t;
				c.UI_BTN_BUY = Blank.Tap("Btn_Ticket_Buy_" + t, c.gameObject, lobby, "toticket");
			});
		// The event has no table: one stage.
		Blank.Tap("Btn_Event_Go", tabs[3], lobby, "togo_event", 1);
		foreach (GameObject page in mms.UI_INVEN_BATTLE_5_MIDDLE) Blank.Under(page, tabs[4]);
		for (int d = 0; d < mms.NowStage_Tower.Length; d++) Blank.Button<UIButtonMessageInt>(Blank.Under(mms.OB_TOWER_BTN[d], tabs[4]), lobby, "select_battle_top_5", d);
		Blank.Button<UIButtonMessageInt>(Blank.Under(mms.OB_TOWER_BTN_LEFT, tabs[4]), lobby, "toleft_tower");
		Blank.Button<UIButtonMessageInt>(Blank.Under(mms.OB_TOWER_BTN_RIGHT, tabs[4]), lobby, "toright_tower");
		Blank.Button<UIButtonMessageInt>(Blank.Under(mms.OB_TOWER_BTN_GO, tabs[4]), lobby, "togo_tower");

		GameObject back = mms.UI_INVEN[9];
		back.SetActive(false);
		Blank.Add<Lobby_Return_Data>(r =>
		{
			r.transform.parent = back.transform;
			// Named apart from the lobby's own gold counter.
			r.Label_Gold = Blank.Child("Label_Return_Gold", r.transform).AddComponent<UILabel>();
			r.BTN_RETURN = Blank.Button<UIButtonMessageInt>(Blank.Child("BTN_RETURN", r.transform), lobby, "togo_Return");
			// The doubled return sits beside the return, in the group the lock hides.
			r.Sprite_Btn_2x_Return = Blank.Button<UIButtonMessageInt>(Blank.Child("Btn_Return_2x", r.BTN_RETURN.transform), lobby, "togo_Return_2x").AddComponent<UISprite>();
		});
	}

	/// <summary>
	/// A mode's stage rows, one a line of its table (Adv_mode), ten a middle page of its tab, with
	/// the page tabs on the sprites the game tints (select_battle_top_N, N the tab's middle array). The row hands its stage to its
	/// enter button through GetNumb_, and switches the button's collider.
	/// </summary>
	static void Rows<T>(GameObject lobby, int mode, GameObject tab, GameObject[] pages, UISprite[] pageTabs, string go) where T : MonoBehaviour
	{
		int stages = Blank.Csv("Adv_" + mode).text.Trim().Split('\n').Length - 1;
		// The pages are saved hidden (the rows read the tables, loaded in the Start pass); the
		// lobby's SetUI shows the one it is on.
		Blank.Pages(tab, pages);
		Blank.Tabs(tab, pageTabs, lobby, "select_battle_top_" + (mode + 1), (stages + 9) / 10);
		for (int stage = 1; stage <= stages; stage++)
		{
			int s = stage;
			Blank.Row<T>(pages[(s - 1) / 10], typeof(T).Name + "_" + s, row =>
			{
				GameObject enter = Blank.Button<UIButtonMessageInt>(Blank.Child("Btn_Enter_" + mode + "_" + s, row.transform), lobby, go);
				dynamic r = row;
				r.stage = s;
				r.BTN_ENTER = enter;
				r.Collider_EnterBtn = enter.AddComponent<BoxCollider>();
			});
		}
	}

	/// <summary>The monster to tame: one look a monster index, the one shown set by Set_Ob_Enemy.</summary>
	static GameObject Taming(string name, string tag)
	{
		return Blank.Prefab(name, go =>
		{
			go.tag = tag;
			go.AddComponent<Collider2D>().isTrigger = true;
			go.GetComponent<Monster_Taming>().OB_ENEMY = new GameObject[39];
		}, typeof(Monster_Taming));
	}

	/// <summary>
	/// A taming egg: thrown at the monster, it waits there (Trainer_Taming_Wait) and then catches
	/// it or lets it go; the caught monster flies to the trainer's hand.
	/// </summary>
	static GameObject Egg(bool premium)
	{
		GameObject caught = Blank.Prefab("Caught_Mergemon", go => go.AddComponent<Collider2D>().isTrigger = true, typeof(Rigidbody2D), typeof(MMR_T_Success_Move));
		GameObject wait = Blank.Prefab("Taming_Wait", go =>
		{
			Trainer_Taming_Wait w = go.GetComponent<Trainer_Taming_Wait>();
			w.Primium_Egg = premium;
			w.Wait_Time = 1f;
			w.FX_SUCCESS = caught;
		}, typeof(Rigidbody2D), typeof(Trainer_Taming_Wait));
		return Blank.Prefab(premium ? "T_Egg_Rare" : "T_Egg_Normal", go =>
		{
			go.AddComponent<Collider2D>().isTrigger = true;
			Trainer_Taming_Ball ball = go.AddComponent<Trainer_Taming_Ball>();
			ball.Speed = 500f;
			ball.FX_NEXT_EGG = wait;
		}, typeof(Rigidbody2D));
	}
}
