using UnityEngine;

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
		Blank.Add<GameScript_Adv_MMS>();
		Blank.Add<GameScript_Adv_Battle>(b =>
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
	}

	/// <summary>
	/// The lobby's side: the return panel, showing the reward of a return from the stage reached
	/// and its button, locked below the least stage. Called at the end of Lobby.Build.
	/// </summary>
	public static void InLobby()
	{
		// Named apart from the lobby's own gold counter.
		Blank.Add<Lobby_Return_Data>(r => r.Label_Gold = new GameObject("Label_Return_Gold").AddComponent<UILabel>());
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
