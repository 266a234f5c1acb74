/*
 * Runs one enemy in a 2D auto-battle: it finds the nearest object tagged PLAYERMM, walks toward it
 * horizontally, attacks when in range, and fires a timed skill. It also takes and rolls incoming
 * damage, runs status conditions and their damage over time, and handles death and drops.
 * Set_Index or Set_Index_Boss must run first; they load level-scaled stats and pack the outgoing
 * damage arrays, then Set_Data adds this enemy's max HP to the shared enemy HP pool on the lobby
 * or adventure battle manager. Every later HP change is mirrored into that pool through
 * Minus_UI_Hp_Bar and Plus_UI_Hp_Bar.
 */
using UnityEngine;
using System.Collections;

public class Enemy_Mergemon : MonoBehaviour {
	
	private Rigidbody2D Rigid2d;
	
	public float AttackRange = 0.35f;
	public float Attack_Speed = 0.5f;
	public float Move_Speed = 2f;
	public int Default_Damage = 10;
	public int Default_Hp = 100;
	public int Default_Defesne = 10;
	public Animator ANI_MON;
	public DamageEffect.DamageEffectScript DE;
	public bool Boss_Bool;
	public bool With_Rune;
	public bool With_Cristal;
	public bool With_Chest;
	public bool With_Wait_Attack;
	public bool With_Attack_Ani;
	public Animator Ani_Attack;
	[HideInInspector]
	public bool Dead_This;
	public bool Melee;
	public int Lv_This;
	public int REGIST;
	public int Index_MM;
	public int Index_Elemental;
	public GameObject Bim_Pos;

	private float Time_Stream_Reset_Target = 1f;
	private float Stream_Attack_Speed;
	/// <summary>
	/// Outgoing attack payload, filled by Set_Index*: [0] element index, [1] base damage, [2] crit
	/// chance in percent, [3] crit bonus in percent, [4] true-damage value. Incoming arrays in
	/// GetDam_Array use the same layout.
	/// </summary>
	private float[] send_bim_data = new float[5];
	/// <summary>
	/// Per-attack copy of send_bim_data with the current damage multipliers and crit bonus applied,
	/// rebuilt by Set_Send_Bim_Check_Data just before each strike.
	/// </summary>
	private float[] send_bim_data_end = new float[5];
	[HideInInspector]
	public int Persent_Dodge;
	
	/// <summary>
	/// Immunity flags checked only for condition ids 0 to 16 in Condition_Hit; an immune id shows a
	/// marker and never rolls against REGIST.
	/// </summary>
	public bool[] REGIST_CONDITION = new bool[50];
	/// <summary>
	/// Active-condition flags, indexed by condition id. Update_State reads them every frame to
	/// rebuild the speed, damage and defense multipliers and to toggle EF_CONDITION effects.
	/// </summary>
	public bool[] BOOL_CONDITION = new bool[23];
	/// <summary>
	/// Per-condition timers in seconds for the damage-over-time ids 3, 7, 8 and 9; each one fires a
	/// tick when it reaches 1.
	/// </summary>
	public float[] Stream_Condition = new float[23];
//
//	0 :	 BOOL_ENEMY_BLOCKBLOW;
//	1 :	 BOOL_ENEMY_FREZEN;
//	2 :	 BOOL_ENEMY_HIT_ICE;
//	3 :	 BOOL_ENEMY_BURNING;
//	4 :	 BOOL_ENEMY_HIT_ELECT_YELL;
//	5 :	 BOOL_ENEMY_ELECTRIC;
//	6 :	 BOOL_ENEMY_MORTAL;
//	7 :	 BOOL_ENEMY_HIT_BLOODY;
//	8 :	 BOOL_ENEMY_HIT_POISON_GREEN;
//	9 :	 BOOL_ENEMY_HIT_POISON_PUPPLE;
//	10 :	 BOOL_ENEMY_PONY;
//	11 :	 BOOL_ENEMY_BLIND;
//	12 :	 BOOL_ENEMY_ABORTION;
//	13 :	 BOOL_ENEMY_SLEEP;
//	14 :	 BOOL_ENEMY_HIT_TARGET;
//	15 :	 BOOL_ENEMY_HIT_DEFENSE_DOWN;
//	16 :	 BOOL_ENEMY_HIT_DAMAGE_DOWN;
//	17 :	 BOOL_ENEMY_UP_MOVESPEED;
//	18 :	 BOOL_ENEMY_UP_ATTACKSPEED;
//	19 :	 BOOL_ENEMY_UP_DEFENSE;
//	20 :	 BOOL_ENEMY_UP_DAMAGE;
//	21 :	 BOOL_ENEMY_SUPER_ARMOR;
//	22 :	 BOOL_ENEMY_HIT_CRIT;
	
	private float Speed_Condition_Move_down = 1f;
	/// <summary>
	/// These multipliers all return to neutral (1) at the start of every Update_State, so a
	/// condition only has an effect while its flag stays set.
	/// </summary>
	private float Speed_Condition_AttackSpeed_down = 1f;
	private float Speed_Condition_Move_up = 1f;
	private float Speed_Condition_AttackSpeed_up = 1f;
	private float Speed_Condition_Defense_down = 1f;
	private float Speed_Condition_Damage_down = 1f;
	private float Speed_Condition_Defense_up = 1f;
	private float Speed_Condition_Damage_up = 1f;
	
	#region State
	[HideInInspector]
	public int State;
	#endregion
	
	#region Target
	[HideInInspector]
	public Transform Target;
	public GameObject BIM;
	#endregion
	
	[HideInInspector]
	public GameObject[] Enemys;
	public double Hp;
	[HideInInspector]
	public int Defense;
	[HideInInspector]
	public int Damage_my;
	[HideInInspector]
	public int Dodge_Per;
	[HideInInspector]
	public float Cri_Per;
	[HideInInspector]
	public float Cri_Dam;
	[HideInInspector]
	public float TrueDam_Per;
	private double Hp_Max;
	public SpriteRenderer Sprite_This;
	
	public GameObject Hp_Bar;
	public GameObject HPBAR_ACTIVE;
	
	
	public GameObject FX_Slash;
	public GameObject FX_DIE;
	public GameObject FX_DIE_WITH_EGG;
	
	private float X_SIZE;
	private int Depth_Sprite;
	
	
	#region Melee
	private Vector3 Pos_MeleeAttack;
	private Vector3 Ins_MeleeAttack_Pos;
	#endregion
	
	#region Drop
	[HideInInspector]
	public int DROP_GOLD;
	public int DROP_EXP;
	#endregion

	#region Condition
	public GameObject[] EF_CONDITION;
	/// <summary>
	/// Offsets above the enemy for floating numbers: normal hits at 2, crits at 3, and heals,
	/// dodges and condition markers at 4.
	/// </summary>
	private Vector3 UPPOS_1 = new Vector3(0,2f,0);
	private Vector3 UPPOS_1_Cri = new Vector3(0,3f,0);
	private Vector3 UPPOS_2 = new Vector3(0,4f,0);
	#endregion
	
	#region Accesice
	private float Speed_Condition_Cri_Per_up;
	#endregion
	
	#region Skill Pasive
	private Vector3 Scale_This;
	public GameObject[] OB_ELEMENTAL;
	public GameObject OB_SKILL;
	public int SKILL_PERSENT;
	public int SKILL_DAMAGE;
	private int SKILL_P_DAMAGE;
	private int SKILL_P_PERSENT;
	private int SKILL_P_PERSENT_RANDOM;
	[HideInInspector]
	public float SKILL_P_STREAM;
	private float[] send_skill_data = new float[5];
	#endregion

	void Awake()
	{
		Rigid2d = GetComponent<Rigidbody2D>();
		Scale_This = transform.localScale;
	}

	void Start () {
		
		// Holds State at 4 for half a second so a freshly spawned enemy neither targets nor moves.
		StartCoroutine("WaitActiveThis");
	}

	IEnumerator WaitActiveThis()
	{
		State = 4;
		yield return new WaitForSeconds(0.5f);
		State = 0;
	}

	public void Set_Depth(int depth_){
		Depth_Sprite = depth_; 
	}

	/// <summary>
	/// Boss variant of Set_Index: it takes the boss level and boss drop tables and also shows the
	/// element marker. Example for the skill payload: Damage_my 200 and SKILL_DAMAGE 150 give 200 ×
	/// 150 × 0.01 = 300.
	/// </summary>
	public void Set_Index_Boss(int indexthis_){
		Index_MM = indexthis_;

		if(DataStreamManager.instance.InLobby){
			Lv_This = GameScript_Lobby_Battle.instance.LV_BOSS_MM;
		}else{
			Lv_This = GameScript_Adv_Battle.instance.LV_BOSS_MM;
		}

		Damage_my = DataBaseScript.instance.Get_Damage_Up_By_Lv(Default_Damage,Lv_This);
		Hp = DataBaseScript.instance.Get_Hp_Up_By_Lv(Default_Hp,Lv_This);
		Defense = DataBaseScript.instance.Get_Defense_Up_By_Lv(Default_Defesne,Lv_This);
		Cri_Per = DataBaseScript.instance.Default_Cri_Per();
		Cri_Dam = DataBaseScript.instance.Default_Cri_Dam();
		TrueDam_Per = DataBaseScript.instance.Default_True_Dam();

		DROP_GOLD = DataBaseScript.instance.Get_Drop_Gold_by_enemy_boss(Lv_This);
		DROP_EXP = DataBaseScript.instance.Get_Exp_by_enemy_boss(Lv_This);

		send_bim_data[0] = Index_Elemental;
		send_bim_data[1] = Damage_my;
		send_bim_data[2] = Cri_Per;
		send_bim_data[3] = Cri_Dam;
		send_bim_data[4] = TrueDam_Per;

		Check_Elemental_UI_Ob();

		SKILL_P_DAMAGE = SKILL_DAMAGE;
		SKILL_P_PERSENT = SKILL_PERSENT;
		
		send_skill_data[0] = Index_Elemental;
		send_skill_data[1] = Damage_my * SKILL_P_DAMAGE * 0.01f;
		send_skill_data[2] = Cri_Per;
		send_skill_data[3] = Cri_Dam;
		send_skill_data[4] = TrueDam_Per;

		Set_Data();
	}

	void Check_Elemental_UI_Ob(){
		// Hides every element marker and then shows only the one at Index_Elemental, which must be
		// a valid index into OB_ELEMENTAL.
		for(int i = 0 ; i < OB_ELEMENTAL.Length ; i++){
			OB_ELEMENTAL[i].SetActive(false);
		}
		OB_ELEMENTAL[Index_Elemental].SetActive(true);
	}
	
	/// <summary>
	/// Level comes from whichever battle manager is active. Stats come from DataBaseScript, and the
	/// two damage arrays are packed before Set_Data registers HP with the pool.
	/// </summary>
	public void Set_Index(int indexthis_){
		Index_MM = indexthis_;
		
		if(DataStreamManager.instance.InLobby){
			Lv_This = GameScript_Lobby_Battle.instance.LV_MM;
		}else{
			Lv_This = GameScript_Adv_Battle.instance.LV_MM;
		}

		Damage_my = DataBaseScript.instance.Get_Damage_Up_By_Lv(Default_Damage,Lv_This);
		Hp = DataBaseScript.instance.Get_Hp_Up_By_Lv(Default_Hp,Lv_This);
		Defense = DataBaseScript.instance.Get_Defense_Up_By_Lv(Default_Defesne,Lv_This);
		Cri_Per = DataBaseScript.instance.Default_Cri_Per();
		Cri_Dam = DataBaseScript.instance.Default_Cri_Dam();
		TrueDam_Per = DataBaseScript.instance.Default_True_Dam();

		DROP_GOLD = DataBaseScript.instance.Get_Drop_Gold_by_enemy(Lv_This);
		DROP_EXP = DataBaseScript.instance.Get_Exp_by_enemy(Lv_This);

		send_bim_data[0] = Index_Elemental;
		send_bim_data[1] = Damage_my;
		send_bim_data[2] = Cri_Per;
		send_bim_data[3] = Cri_Dam;
		send_bim_data[4] = TrueDam_Per;

		SKILL_P_DAMAGE = SKILL_DAMAGE;
		SKILL_P_PERSENT = SKILL_PERSENT;
		
		send_skill_data[0] = Index_Elemental;
		send_skill_data[1] = Damage_my * SKILL_P_DAMAGE * 0.01f;
		send_skill_data[2] = Cri_Per;
		send_skill_data[3] = Cri_Dam;
		send_skill_data[4] = TrueDam_Per;

		Set_Data();
	}
	/// <summary>
	/// Hp_Max is captured here, so Hp must already be set. Set_Depth must be called before this for
	/// the sorting order to take effect.
	/// </summary>
	public void Set_Data(){
		Hp_Max = Hp;
		HPBAR_ACTIVE.SetActive(false);
		SetHpBar();
		Sprite_This.sortingOrder = Depth_Sprite;

		if(DataStreamManager.instance.InLobby){
			// Max and current pool totals both grow by this enemy's full HP. Every later loss is
			// subtracted from the current total, so the pool bar tracks the sum over all living
			// enemies.
			GameScript_Lobby_Battle.instance.Max_Hp_Enemy += Hp_Max;
			GameScript_Lobby_Battle.instance.Now_Hp_Enemy += Hp_Max;
		}else{
			GameScript_Adv_Battle.instance.Max_Hp_Enemy += Hp_Max;
			GameScript_Adv_Battle.instance.Now_Hp_Enemy += Hp_Max;
		}
	}
	
	private void SetHpBar(){
		// Bar width is the fraction of HP left, e.g. 250 of 1000 gives an X scale of 0.25. It is
		// refreshed every frame from Update.
		X_SIZE = ((float)Hp/(float)Hp_Max);
		Hp_Bar.transform.localScale = new Vector3(X_SIZE,1,1);
	}
	
	/// <summary>
	/// The element-adjusted damage comes from DataBaseScript using the attacker element [0], raw
	/// damage [1], this enemy's defense with both defense multipliers applied, and the true-damage
	/// value [4]. It has no effect outside battle.
	/// </summary>
	private void GetDam_Array(float[] getdamarray_){
		if(DataStreamManager.instance.InBattle){
			double hit_dam = DataBaseScript.instance.Get_Damage_With_Defense(	(int)getdamarray_[0],
			                                                                    	Index_Elemental,
			                                                                 		(int)getdamarray_[1],
			                                                                 		(Defense * Speed_Condition_Defense_down * Speed_Condition_Defense_up),
			                                                                 		getdamarray_[4]);
			
			// Crit lands when the crit chance is at least a uniform roll in 0 to 100. The bonus is
			// a percentage of the hit, e.g. 100 damage with [3] = 50 becomes 150. Text style 1
			// marks a crit and 0 a normal hit.
			float ran_cri = Random.Range(0f,100f);
			if(getdamarray_[2] >= ran_cri){
				hit_dam += (hit_dam * getdamarray_[3] * 0.01f);
				
				GetDamage(hit_dam,1);
			}else{
				
				GetDamage(hit_dam,0);
			}
		}
	}
	
	/// <summary>
	/// Same as GetDam_Array, except it reports text styles 3 (crit) and 2 (normal) so that the
	/// floating numbers use the second pair of damage sprites.
	/// </summary>
	private void GetDam_Array_Magic(float[] getdamarray_){
		if(DataStreamManager.instance.InBattle){
			double hit_dam = DataBaseScript.instance.Get_Damage_With_Defense((int)getdamarray_[0],
			                                                                 	Index_Elemental,
			                                                                 	(int)getdamarray_[1],
			                                                                 	(Defense * Speed_Condition_Defense_down * Speed_Condition_Defense_up),
			                                                                 	getdamarray_[4]);
			
			float ran_cri = Random.Range(0f,100f);
			if(getdamarray_[2] >= ran_cri){
				hit_dam += (hit_dam * getdamarray_[3] * 0.01f);
				
				GetDamage(hit_dam,3);
			}else{
				
				GetDamage(hit_dam,2);
			}
		}
	}

	void Set_Send_Bim_Check_Data(){
		send_bim_data_end[0] = send_bim_data[0];
		// Example: base damage 100 while index 16 (×0.7) and index 20 (×1.3) are both active gives
		// 91. Index 22 adds a flat 30 points of crit chance.
		send_bim_data_end[1] = send_bim_data[1] * Speed_Condition_Damage_down * Speed_Condition_Damage_up;
		send_bim_data_end[2] = send_bim_data[2] + Speed_Condition_Cri_Per_up;
		send_bim_data_end[3] = send_bim_data[3];
		send_bim_data_end[4] = send_bim_data[4];
	}
	
	/// <summary>
	/// Heals a percentage of max HP, e.g. 25 on a 1000 max adds 250. The pool gains the full amount
	/// first and then gives back whatever went over max, so it only records real healing.
	/// </summary>
	void GetHeal(int Heal_Persent_){
		if(!Dead_This){
			double addheal = ((Hp_Max * Heal_Persent_)/100);
			Hp += addheal;
			Plus_UI_Hp_Bar(addheal);
			
			if(Hp > Hp_Max){
				Minus_UI_Hp_Bar(Hp - Hp_Max);
				
				Hp = Hp_Max;
			}
			
			// A missing "texton1" key reads as 0, so floating numbers are shown unless that
			// setting is nonzero.
			if(PlayerPrefs.GetInt("texton1") == 0){
				GameObject createstateheal_Clone = Instantiate(ItemManager.instance.Sprite_Number[3], transform.position+UPPOS_2,transform.rotation) as GameObject;
				createstateheal_Clone.SendMessage("SetTextData",(int)addheal,SendMessageOptions.RequireReceiver);
			}
		}
	}
	
	/// <summary>
	/// The hit animation plays even on a dodge. The dodge roll is an integer from 1 to 99, so
	/// Persent_Dodge 10 dodges on rolls 1 to 10.
	/// </summary>
	void GetDamage(double Damage_, int text_numb){
		ANI_MON.SetTrigger("hit");
		int dodge_roll = Random.Range(1,100);
		if(Persent_Dodge >= dodge_roll){
			Instantiate(ItemManager.instance.Sprite_Number[0],transform.position+UPPOS_2,transform.rotation);
			
		}else{
			HPBAR_ACTIVE.SetActive(true);
			Hp -= Damage_;
			if(PlayerPrefs.GetInt("texton1") == 0){
				if(text_numb == 0){
					GameObject createstate_Clone = Instantiate(ItemManager.instance.Sprite_Number_Damage[0], transform.position+UPPOS_1,transform.rotation) as GameObject;
					createstate_Clone.SendMessage("SetTextData",(int)Damage_,SendMessageOptions.RequireReceiver);
				}else if(text_numb == 1){
					GameObject createstate_Clone = Instantiate(ItemManager.instance.Sprite_Number_Damage[1], transform.position+UPPOS_1_Cri,transform.rotation) as GameObject;
					createstate_Clone.SendMessage("SetTextData",(int)Damage_,SendMessageOptions.RequireReceiver);
				}else if(text_numb == 2){
					GameObject createstate_Clone = Instantiate(ItemManager.instance.Sprite_Number_Damage[2], transform.position+UPPOS_1,transform.rotation) as GameObject;
					createstate_Clone.SendMessage("SetTextData",(int)Damage_,SendMessageOptions.RequireReceiver);
				}else if(text_numb == 3){
					GameObject createstate_Clone = Instantiate(ItemManager.instance.Sprite_Number_Damage[3], transform.position+UPPOS_1_Cri,transform.rotation) as GameObject;
					createstate_Clone.SendMessage("SetTextData",(int)Damage_,SendMessageOptions.RequireReceiver);
				}
			}
			// Subtracts the full damage from the pool. If HP drops below zero, the next branch
			// adds the overkill back (subtracting a negative Hp), so the pool loses only what this
			// enemy had: Hp 30 hit for 50 subtracts 50 and then adds back 20.
			Minus_UI_Hp_Bar(Damage_);
			
			if(Hp <= 0){
				Minus_UI_Hp_Bar(Hp);
				
				Death_This();
			}else{
				StartCoroutine("Sprite_Alpha");
				
				#region With_Condition
				if(BOOL_CONDITION[2])
				{
					GetDamage_Ice(Damage_);
				}
				if(BOOL_CONDITION[4])
				{
					GetDamage_Elect_Yello(Damage_);
				}
				if(BOOL_CONDITION[5])
				{
					GetDamage_Elect_Blue(Damage_);
				}
				if(BOOL_CONDITION[7])
				{
					GetDamage_Bloody(Damage_);
				}
				
				if(BOOL_CONDITION[11])
				{
					GetDamage_Blind(Damage_);
				}
				
				if(BOOL_CONDITION[13])
				{
					GetDamage_Sleep(Damage_);
				}
				if(BOOL_CONDITION[14])
				{
					GetDamage_Target(Damage_);
				}
				#endregion
			}
		}
	}
	
	/// <summary>
	/// The Dead_This guard makes death run once even if several damage sources reach zero HP in the
	/// same frame. Unity defers Destroy to the end of the frame, so later calls still reach this
	/// object.
	/// </summary>
	void Death_This(){
		if(!Dead_This){
			Dead_This = true;
			
			// The egg death effect is used only in adventure mode when GAME_MODE is 4 and the
			// enemy is a boss. Every other death uses FX_DIE, and a missing prefab just skips the
			// effect.
			if(!DataStreamManager.instance.InLobby && GameScript_Adv_MMS.instance.GAME_MODE == 4 && Boss_Bool){
				if(FX_DIE_WITH_EGG){
					Instantiate(FX_DIE_WITH_EGG,transform.position, transform.rotation);
				}
			}else{
				if(FX_DIE){
					Instantiate(FX_DIE,transform.position, transform.rotation);
				}
			}

			if(DataStreamManager.instance.InLobby){
				DropItem();
			}else{
				DropItem_Explore();
			}

			if(DataStreamManager.instance.InLobby){
				GameScript_Lobby_Battle.instance.Death_Enemy();
			}else{
				GameScript_Adv_Battle.instance.Death_Enemy();
			}
			Destroy(this.gameObject);
			
		}
	}
	
	/// <summary>
	/// Lobby drop: spawns a gold item carrying DROP_GOLD and grants DROP_EXP straight to the lobby
	/// manager.
	/// </summary>
	void DropItem(){
		GameObject createdgold_Clone = Instantiate(ItemManager.instance.Item[0],transform.position,transform.rotation) as GameObject;
		
		createdgold_Clone.SendMessage("Set_Gold",DROP_GOLD,SendMessageOptions.DontRequireReceiver);
		
		if(DataStreamManager.instance.InLobby){
			GameScript_Lobby_MMS.instance.GetExp(DROP_EXP);
		}
	}
	
	void DropItem_Explore(){
		
		// A rune drops only when this enemy is flagged for runes and the battle manager currently
		// allows one. The rune type and grade both come from that manager.
		if(With_Rune && GameScript_Adv_Battle.instance.Bool_Get_Rune)
		{
			GameObject createdRune_Clone = Instantiate(ItemManager.instance.Item_Rune[GameScript_Adv_Battle.instance.GET_RUNE_TYPE],transform.position,transform.rotation) as GameObject;
			createdRune_Clone.SendMessage("SETGRADE",GameScript_Adv_Battle.instance.GET_RUNE_GRADE,SendMessageOptions.DontRequireReceiver);
		}
		if(With_Cristal)
		{
			// In GAME_MODE 1 or 2 each crystal tier 3 to 5 with a positive count drops at most one
			// item, regardless of how large the count is.
			if(GameScript_Adv_MMS.instance.GAME_MODE == 1 || GameScript_Adv_MMS.instance.GAME_MODE == 2)
			{
				if(GameScript_Adv_Battle.instance.GET_CRISTAL_3 > 0)
				{
					Instantiate(ItemManager.instance.Item_Cristal[3],transform.position,transform.rotation);
				}
				if(GameScript_Adv_Battle.instance.GET_CRISTAL_4 > 0)
				{
					Instantiate(ItemManager.instance.Item_Cristal[4],transform.position,transform.rotation);
				}
				if(GameScript_Adv_Battle.instance.GET_CRISTAL_5 > 0)
				{
					Instantiate(ItemManager.instance.Item_Cristal[5],transform.position,transform.rotation);
				}
			}
		}
		if(With_Chest)
		{
			if(GameScript_Adv_MMS.instance.GAME_MODE == 4)
			{
			}
		}
		
	}
	
	/// <summary>
	/// Removes the enemy at stage end without effects, drops, a Death_Enemy call or any change to
	/// the HP pool.
	/// </summary>
	void Destory_Stage_End(){
		if(!Dead_This){
			Dead_This = true;
			
			Destroy(this.gameObject);
		}
	}
	
	IEnumerator Sprite_Alpha()
	{
		Blink_Sprite();
		yield return new WaitForSeconds(0.1f);
	}
	
	void Blink_Sprite()
	{
		DE.Blink(0f, 0.3f);
	}
	
	/// <summary>
	/// Order per frame: AI state, then condition multipliers and ticks, the right-edge clamp, the
	/// skill timer and the HP bar. The multipliers used by this frame's movement and attack timing
	/// therefore come from the previous frame's Update_State.
	/// </summary>
	void Update () {
		Update_State_Mergemon();
		Update_State();
		Check_Move_Limit();
		Stream_SK();
		SetHpBar();
	}

	/// <summary>
	/// The skill timer counts seconds up to SKILL_P_PERSENT and then stays clamped there. Use_Skill
	/// fires and resets it to 0 only while in battle; otherwise it retries every frame.
	/// </summary>
	void Stream_SK(){
		
		if(SKILL_P_PERSENT > SKILL_P_STREAM){
			SKILL_P_STREAM += Time.deltaTime;
		}else{
			SKILL_P_STREAM = SKILL_P_PERSENT;
			
			if(OB_SKILL){
				Use_Skill();
			}
		}
	}
	
	void Check_Move_Limit(){
		Vector3 pos_now = transform.position;
		// Keeps the enemy at x ≤ 11, with no limit on the left side.
		if(pos_now.x > 11f){
			transform.position = new Vector3(11,transform.position.y,transform.position.z);
		}
	}

	#region State_Mergemon
	void Update_State_Mergemon()
	{
		switch(State)
		{
		case 0:
			Serching();
			break;
		case 1:
			Moving();
			// Moving may already have switched to state 0 or 2. This check resets to searching if
			// the target object was destroyed.
			if(Target == null)
			{
				State = 0;
			}
			break;
		case 2:
			if(Target == null)
			{
				State = 0;
			}else{
				// The wind-up fills at real time scaled by the attack-speed multipliers. A 0
				// multiplier (index 1, 2, 6, 11 or 13) stops it completely, while 1.5 from index
				// 18 turns a 0.5 s wind-up into about 0.33 s.
				Stream_Attack_Speed += Time.deltaTime * Speed_Condition_AttackSpeed_up * Speed_Condition_AttackSpeed_down;
							
				if(Stream_Attack_Speed >= Attack_Speed)
				{
					Attack_Check();
					Stream_Attack_Speed = 0;
					// Going back to 0 after each attack makes the enemy re-pick the nearest target
					// before the next swing.
					State = 0;
				}
			}
			
			break;
		case 3:
			if(Target == null)
			{
				State = 0;
			}
			break;
		}
		
		if(Target != null && !Melee)
		{
			LookAt2D(Target.transform);
		}
	
	}

	#region Condition
	/// <summary>
	/// The array holds [0] condition id and [1] duration in seconds. Ids 0 to 16 are blocked by
	/// immunity or by the resistance roll: with REGIST 30, a 1 to 100 dice applies the condition on
	/// 31 to 100. Ids 17 to 22 always apply, 23 clears 17 to 22, and 24 clears 0 to 16. Any other
	/// id does nothing.
	/// </summary>
	void Condition_Hit(float[] getfloatarray_)
	{
		int Dice = Random.Range(1, 101);
		int Condition_Id = (int)getfloatarray_[0];
		if(Condition_Id <= 16)
		{
			if(!REGIST_CONDITION[(int)getfloatarray_[0]])
			{
				if(REGIST < Dice)
				{
					// An already active condition is not refreshed, so a repeat hit neither
					// extends its duration nor restarts its timer.
					if(!BOOL_CONDITION[(int)getfloatarray_[0]])
					{
						BOOL_CONDITION[(int)getfloatarray_[0]] = true;
						StartCoroutine("WaitCondition",getfloatarray_);
						
						if(Condition_Id == 6)
						{
							KnockBack();
						}
					}
				}else
				{
					if(PlayerPrefs.GetInt("texton1") == 0){
						Instantiate(ItemManager.instance.Sprite_Number[1],transform.position+UPPOS_2,transform.rotation);
					}
				}
			}else
			{
				if(PlayerPrefs.GetInt("texton1") == 0){
					Instantiate(ItemManager.instance.Sprite_Number[4],transform.position+UPPOS_2,transform.rotation);
				}
			}
		}else if(16 < Condition_Id && Condition_Id <= 22)
		{
			if(!BOOL_CONDITION[(int)getfloatarray_[0]])
			{
				BOOL_CONDITION[(int)getfloatarray_[0]] = true;
				
				StartCoroutine("WaitCondition",getfloatarray_);
			}
		}else if(Condition_Id == 23)
		{
			for(int i = 17; i <= 22; i++)
			{
				if(BOOL_CONDITION[i])
				{
					BOOL_CONDITION[i] = false;
				}
			}
		}else if(Condition_Id == 24)
		{
			for(int i = 0; i <= 16; i++)
			{
				if(BOOL_CONDITION[i])
				{
					BOOL_CONDITION[i] = false;
				}
			}
		}
		
	}
	
	/// <summary>
	/// Clears the flag once the duration passes. A clear from id 23 or 24 does not stop this
	/// coroutine.
	/// </summary>
	IEnumerator WaitCondition(float[] getfloatarray_in_)
	{
		yield return new WaitForSeconds(getfloatarray_in_[1]);
		BOOL_CONDITION[(int)getfloatarray_in_[0]] = false;
	}
	
	void KnockBack()
	{
		StartCoroutine("WaitKnockBack");
		
	}
	
	/// <summary>
	/// Switches the body to dynamic for 0.5 s so the 300-unit push along transform.right can move
	/// it, then makes it kinematic again.
	/// </summary>
	IEnumerator WaitKnockBack()
	{
		Rigid2d.isKinematic = false;
		Rigid2d.AddForce(transform.right * 300);
		yield return new WaitForSeconds(0.5f);
		Rigid2d.isKinematic = true;
	}
	
	void Update_State()
	{
		// EF_CONDITION is indexed in step with BOOL_CONDITION, so it must not hold more than 23
		// entries.
		for(int i = 0; i < EF_CONDITION.Length; i++)
		{
			if(BOOL_CONDITION[i])
			{
				EF_CONDITION[i].SetActive(true);
			}else
			{
				EF_CONDITION[i].SetActive(false);
			}
			
		}
		Speed_Condition_AttackSpeed_up= 1;
		Speed_Condition_AttackSpeed_down= 1;
		Speed_Condition_Move_up = 1;
		Speed_Condition_Move_down = 1;
		Speed_Condition_Damage_down= 1;
		Speed_Condition_Damage_up = 1;
		Speed_Condition_Defense_up= 1;
		Speed_Condition_Defense_down= 1;
		Speed_Condition_Cri_Per_up = 0; 
		
		// Zero assignments and the caps (0.75, 0.5, 0.3) only ever lower the value, so when
		// several slows are active the strongest one wins.
		if(BOOL_CONDITION[1] == true)
		{
			Speed_Condition_AttackSpeed_down = 0;
			Speed_Condition_Move_down = 0;
		}
		if(BOOL_CONDITION[2] == true)
		{
			Speed_Condition_AttackSpeed_down = 0;
			Speed_Condition_Move_down = 0;
		}
		if(BOOL_CONDITION[5] == true)
		{
			if(Speed_Condition_AttackSpeed_down > 0.75f)
			{
				Speed_Condition_AttackSpeed_down = 0.75f;
			}
			if(Speed_Condition_Move_down > 0.75f)
			{
				Speed_Condition_Move_down = 0.75f;
			}
		}
		if(BOOL_CONDITION[6] == true)
		{
			Speed_Condition_AttackSpeed_down = 0;
			Speed_Condition_Move_down = 0;
		}
		if(BOOL_CONDITION[10] == true)
		{
			if(Speed_Condition_AttackSpeed_down > 0.5f)
			{
				Speed_Condition_AttackSpeed_down = 0.5f;
			}
			if(Speed_Condition_Move_down > 0.5f)
			{
				Speed_Condition_Move_down = 0.5f;
			}
		}
		if(BOOL_CONDITION[11] == true)
		{
			Speed_Condition_AttackSpeed_down = 0;
			Speed_Condition_Move_down = 0;
		}
		if(BOOL_CONDITION[12] == true)
		{
			if(Speed_Condition_Move_down > 0.3f)
			{
				Speed_Condition_Move_down = 0.3f;
			}
		}
		if(BOOL_CONDITION[13] == true)
		{
			Speed_Condition_AttackSpeed_down = 0;
			Speed_Condition_Move_down = 0;
		}
		if(BOOL_CONDITION[15] == true)
		{
			Speed_Condition_Defense_down = 0.5f;
		}
		if(BOOL_CONDITION[16] == true)
		{
			Speed_Condition_Damage_down = 0.7f;
		}
		if(BOOL_CONDITION[17] == true)
		{
			Speed_Condition_Move_up = 1.3f;
		}
		if(BOOL_CONDITION[18] == true)
		{
			Speed_Condition_AttackSpeed_up= 1.5f;
		}
		if(BOOL_CONDITION[19] == true)
		{
			Speed_Condition_Defense_up= 1.5f;
		}
		if(BOOL_CONDITION[20] == true)
		{
			Speed_Condition_Damage_up = 1.3f;
		}
		if(BOOL_CONDITION[22] == true)
		{
			Speed_Condition_Cri_Per_up = 30;
		}
		
		if(BOOL_CONDITION[3])
		{
			Stream_Condition[3] += Time.deltaTime;
			// Ticks once per accumulated second and drops any overshoot. The tick size comes from
			// DataBaseScript based on max HP, not on current HP.
			if(Stream_Condition[3] >= 1)
			{
				GetDamage_Fire_Dot(Hp_Max);
				Stream_Condition[3] = 0;
			}
		}

		if(BOOL_CONDITION[7])
		{
			Stream_Condition[7] += Time.deltaTime;
			if(Stream_Condition[7] >= 1)
			{
				GetDamage_Bloody_Dot(Hp_Max);
				Stream_Condition[7] = 0;
			}
		}
		
		if(BOOL_CONDITION[8])
		{
			Stream_Condition[8] += Time.deltaTime;
			if(Stream_Condition[8] >= 1)
			{
				GetDamage_Poison_Green_Dot(Hp_Max);
				Stream_Condition[8] = 0;
			}
		}
		
		if(BOOL_CONDITION[9])
		{
			Stream_Condition[9] += Time.deltaTime;
			if(Stream_Condition[9] >= 1)
			{
				GetDamage_Poison_Pupple_Dot(Hp_Max);
				Stream_Condition[9] = 0;
			}
		}
	}
	
	/// <summary>
	/// The follow-up damage is derived from the triggering hit. On Hp at or below zero, the pool
	/// overkill is corrected and the enemy dies.
	/// </summary>
	public void GetDamage_Ice(double Damge_Get_)//icefire 2
	{
		if(!Dead_This)
		{
			double Befor_Dam = DataBaseScript.instance.Get_Sp_2_Ice_Hit(Damge_Get_);
			Hp -= Befor_Dam;
			
			if(PlayerPrefs.GetInt("texton1") == 0){
				GameObject createstateIce_Clone = 
					Instantiate(ItemManager.instance.Sprite_Number_Condition[2], transform.position+UPPOS_2,
					            ItemManager.instance.Sprite_Number_Condition[2].transform.rotation) as GameObject;
				createstateIce_Clone.SendMessage("SetTextData",(int)Befor_Dam,SendMessageOptions.DontRequireReceiver);
			}
			
			Minus_UI_Hp_Bar(Befor_Dam);
			
			if(Hp <= 0){
				Minus_UI_Hp_Bar(Hp);
				Death_This();
			}
		}
	}
	
	/// <summary>
	/// The triggering hit's damage is passed to DataBaseScript, which returns the extra amount.
	/// This method is called from GetDamage while index 4 is active.
	/// </summary>
	public void GetDamage_Elect_Yello(double Damge_Get_)//elect 4
	{
		if(!Dead_This)
		{
			double Befor_Dam = DataBaseScript.instance.Get_Sp_4_Elect_Yello_Hit(Damge_Get_);
			Hp -= Befor_Dam;
			
			if(PlayerPrefs.GetInt("texton1") == 0){
				GameObject createstatE_Clone = 
					Instantiate(ItemManager.instance.Sprite_Number_Condition[4], transform.position+UPPOS_2,
					            ItemManager.instance.Sprite_Number_Condition[4].transform.rotation) as GameObject;
				createstatE_Clone.SendMessage("SetTextData",(int)Befor_Dam,SendMessageOptions.DontRequireReceiver);
			}
			
			Minus_UI_Hp_Bar(Befor_Dam);
			
			if(Hp <= 0){
				Minus_UI_Hp_Bar(Hp);		
				Death_This();
			}
		}
	}
	
	/// <summary>
	/// This follow-up runs while index 5 is active. That index also caps both speeds at 0.75 in
	/// Update_State.
	/// </summary>
	public void GetDamage_Elect_Blue(double Damge_Get_)//elect 5
	{
		if(!Dead_This)
		{
			double Befor_Dam = DataBaseScript.instance.Get_Sp_5_Elect_Blue_Hit(Damge_Get_);
			Hp -= Befor_Dam;
			
			if(PlayerPrefs.GetInt("texton1") == 0){
				GameObject createstatE_Clone = 
					Instantiate(ItemManager.instance.Sprite_Number_Condition[5], transform.position+UPPOS_2,
					            ItemManager.instance.Sprite_Number_Condition[5].transform.rotation) as GameObject;
				createstatE_Clone.SendMessage("SetTextData",(int)Befor_Dam,SendMessageOptions.DontRequireReceiver);
			}
			
			Minus_UI_Hp_Bar(Befor_Dam);
			
			if(Hp <= 0){
				Minus_UI_Hp_Bar(Hp);		
				Death_This();
			}
		}
	}
	
	/// <summary>
	/// This is the per-hit part of index 7; the same index also deals a per-second tick through
	/// GetDamage_Bloody_Dot.
	/// </summary>
	public void GetDamage_Bloody(double Damge_Get_)//bloody 7
	{
		if(!Dead_This)
		{
			double Befor_Dam = DataBaseScript.instance.Get_Sp_7_Bloody_Hit(Damge_Get_);
			Hp -= Befor_Dam;
			
			if(PlayerPrefs.GetInt("texton1") == 0){
				GameObject createstatEbloody_Clone = 
					Instantiate(ItemManager.instance.Sprite_Number_Condition[7], transform.position+UPPOS_2,
					            ItemManager.instance.Sprite_Number_Condition[7].transform.rotation) as GameObject;
				createstatEbloody_Clone.SendMessage("SetTextData",(int)Befor_Dam,SendMessageOptions.DontRequireReceiver);
			}
			
			Minus_UI_Hp_Bar(Befor_Dam);
			
			if(Hp <= 0){
				Minus_UI_Hp_Bar(Hp);		
				Death_This();
			}
		}
	}
	
	/// <summary>
	/// This follow-up runs on hits while index 11 is active. While that index is set, movement and
	/// attack wind-up are also stopped.
	/// </summary>
	public void GetDamage_Blind(double Damge_Get_)//dark 11
	{
		if(!Dead_This)
		{
			double Befor_Dam = DataBaseScript.instance.Get_Sp_11_Dark_Hit(Damge_Get_);
			Hp -= Befor_Dam;
			
			if(PlayerPrefs.GetInt("texton1") == 0){
				GameObject createstate_Clone = 
					Instantiate(ItemManager.instance.Sprite_Number_Condition[11], transform.position+UPPOS_2,
					            ItemManager.instance.Sprite_Number_Condition[11].transform.rotation) as GameObject;
				createstate_Clone.SendMessage("SetTextData",(int)Befor_Dam,SendMessageOptions.DontRequireReceiver);
			}
			Minus_UI_Hp_Bar(Befor_Dam);
			
			if(Hp <= 0){
				Minus_UI_Hp_Bar(Hp);		
				Death_This();
			}
		}
	}
	
	/// <summary>
	/// This follow-up runs on hits while index 13 is active. Sleeping stops movement and attack
	/// timing, but a hit does not clear the flag.
	/// </summary>
	public void GetDamage_Sleep(double Damge_Get_)//sleep 13
	{
		if(!Dead_This)
		{
			double Befor_Dam = DataBaseScript.instance.Get_Sp_13_Sleep_Hit(Damge_Get_);
			Hp -= Befor_Dam;
			
			if(PlayerPrefs.GetInt("texton1") == 0){
				GameObject createstate_Clone = 
					Instantiate(ItemManager.instance.Sprite_Number_Condition[13], transform.position+UPPOS_2,
					            ItemManager.instance.Sprite_Number_Condition[13].transform.rotation) as GameObject;
				createstate_Clone.SendMessage("SetTextData",(int)Befor_Dam,SendMessageOptions.DontRequireReceiver);
			}
			
			Minus_UI_Hp_Bar(Befor_Dam);
			
			if(Hp <= 0){
				Minus_UI_Hp_Bar(Hp);	
				Death_This();
			}
		}
	}
	
	/// <summary>
	/// This is the extra damage taken per hit while index 14 is active. The number uses condition
	/// sprite 14.
	/// </summary>
	public void GetDamage_Target(double Damge_Get_)//target 14
	{
		if(!Dead_This)
		{
			double Befor_Dam = DataBaseScript.instance.Get_Sp_14_Target_Hit(Damge_Get_);
			Hp -= Befor_Dam;
			
			if(PlayerPrefs.GetInt("texton1") == 0){
				GameObject createstate_Clone = 
					Instantiate(ItemManager.instance.Sprite_Number_Condition[14], transform.position+UPPOS_2,
					            ItemManager.instance.Sprite_Number_Condition[14].transform.rotation) as GameObject;
				createstate_Clone.SendMessage("SetTextData",(int)Befor_Dam,SendMessageOptions.DontRequireReceiver);
			}
			Minus_UI_Hp_Bar(Befor_Dam);
			
			if(Hp <= 0){
				Minus_UI_Hp_Bar(Hp);		
				Death_This();
			}
		}
	}
	
	/// <summary>
	/// This is the once-per-second tick from Update_State with Hp_Max as input. Each DoT uses its
	/// own condition sprite for the floating number.
	/// </summary>
	public void GetDamage_Fire_Dot(double Damge_Get_)//fire dot 3
	{
		if(!Dead_This)
		{
			Vector3 VA = transform.position;
			double Dot_Dam = DataBaseScript.instance.Get_Sp_3_Fire_Dot(Damge_Get_);
			Hp -= Dot_Dam;
			
			if(PlayerPrefs.GetInt("texton1") == 0){
				GameObject createstatefire_Clone = 
					Instantiate(ItemManager.instance.Sprite_Number_Condition[3], transform.position+UPPOS_2,
					            ItemManager.instance.Sprite_Number_Condition[3].transform.rotation) as GameObject;
				createstatefire_Clone.SendMessage("SetTextData",(int)Dot_Dam,SendMessageOptions.DontRequireReceiver);
			}
			Minus_UI_Hp_Bar(Dot_Dam);
			
			if(Hp <= 0){
				Minus_UI_Hp_Bar(Hp);		
				Death_This();
			}
			
		}
	}
	
	/// <summary>
	/// This is the bloody tick. It is separate from the per-hit GetDamage_Bloody, even though both
	/// use sprite 7.
	/// </summary>
	public void GetDamage_Bloody_Dot(double Damge_Get_)//bloody dot 7
	{
		if(!Dead_This)
		{
			Vector3 VA = transform.position;
			double Dot_Dam = DataBaseScript.instance.Get_Sp_7_Bloody_Dot(Damge_Get_);
			Hp -= Dot_Dam;
			
			if(PlayerPrefs.GetInt("texton1") == 0){
				GameObject createstatefire_Clone = 
					Instantiate(ItemManager.instance.Sprite_Number_Condition[7], transform.position+UPPOS_2,
					            ItemManager.instance.Sprite_Number_Condition[7].transform.rotation) as GameObject;
				createstatefire_Clone.SendMessage("SetTextData",(int)Dot_Dam,SendMessageOptions.DontRequireReceiver);
			}
			Minus_UI_Hp_Bar(Dot_Dam);
			if(Hp <= 0){
				Minus_UI_Hp_Bar(Hp);		
				Death_This();
			}
		}
	}
	
	/// <summary>
	/// This is the green poison tick, driven by Stream_Condition[8].
	/// </summary>
	public void GetDamage_Poison_Green_Dot(double Damge_Get_)//poison green 8
	{
		if(!Dead_This)
		{
			Vector3 VA = transform.position;
			double Dot_Dam = DataBaseScript.instance.Get_Sp_8_Poison_Green_Dot(Damge_Get_);
			Hp -= Dot_Dam;
			
			if(PlayerPrefs.GetInt("texton1") == 0){
				GameObject createstatefire_Clone = 
					Instantiate(ItemManager.instance.Sprite_Number_Condition[8], transform.position+UPPOS_2,
					            ItemManager.instance.Sprite_Number_Condition[8].transform.rotation) as GameObject;
				createstatefire_Clone.SendMessage("SetTextData",(int)Dot_Dam,SendMessageOptions.DontRequireReceiver);
			}
			Minus_UI_Hp_Bar(Dot_Dam);
			if(Hp <= 0){
				Minus_UI_Hp_Bar(Hp);		
				Death_This();
			}
		}		
	}
	
	/// <summary>
	/// This is the purple poison tick, driven by Stream_Condition[9]. It uses sprite 9.
	/// </summary>
	public void GetDamage_Poison_Pupple_Dot(double Damge_Get_)//poison pupple 9
	{
		if(!Dead_This)
		{
			Vector3 VA = transform.position;
			double Dot_Dam = DataBaseScript.instance.Get_Sp_8_Poison_Pupple_Dot(Damge_Get_);
			Hp -= Dot_Dam;
			
			if(PlayerPrefs.GetInt("texton1") == 0){
				GameObject createstatefire_Clone = 
					Instantiate(ItemManager.instance.Sprite_Number_Condition[9], transform.position+UPPOS_2,
					            ItemManager.instance.Sprite_Number_Condition[9].transform.rotation) as GameObject;
				createstatefire_Clone.SendMessage("SetTextData",(int)Dot_Dam,SendMessageOptions.DontRequireReceiver);
			}
			Minus_UI_Hp_Bar(Dot_Dam);
			
			if(Hp <= 0){
				Minus_UI_Hp_Bar(Hp);		
				Death_This();
			}
		}
	}
	#endregion
	
	#region UpdateTarget
	/// <summary>
	/// Picks the closest tagged object by 2D distance. When none exist, Target and State are left
	/// as they were, so state 0 searches again on the next frame.
	/// </summary>
	void UpdateTarget()
	{
		Enemys = GameObject.FindGameObjectsWithTag("PLAYERMM");
		
		float shortestDistance = Mathf.Infinity;
		GameObject nearestEnemy = null;
		
		foreach (GameObject enemy in Enemys)
		{
			float distanceToEnemy = Vector2.Distance(transform.position,enemy.transform.position);
			if (shortestDistance > distanceToEnemy)
			{
				shortestDistance = distanceToEnemy;
				nearestEnemy = enemy;
				Target = nearestEnemy.transform;
				State = 1;
				// Gives the new target a one-second chase window. After that, Moving drops back to
				// searching so a closer target can be picked.
				Time_Stream_Reset_Target = 1;
			}
		}
	}
	#endregion
	
	#region SERCHING
	void Serching()
	{
		UpdateTarget();
	}
	#endregion

	#region Attack
	/// <summary>
	/// With With_Wait_Attack set, the strike is delayed 0.25 s. Attack_go still requires State 2 at
	/// that moment, so the delayed strike lands only if the enemy has re-acquired a target and is
	/// back in range by then.
	/// </summary>
	public void Attack_Check()
	{
		ANI_MON.SetTrigger("attack");

		if(With_Attack_Ani){
			Ani_Attack.SetTrigger("Attack");
		}

		if(!With_Wait_Attack){
			Attack_go();
		}else{
			StartCoroutine("WaitAttack");
		}
	}

	IEnumerator WaitAttack()
	{
		yield return new WaitForSeconds(0.25f);
		Attack_go();
	}

	public void Attack_go(){
		if(Target != null && State == 2 && DataStreamManager.instance.InBattle)
		{
			Set_Send_Bim_Check_Data();
			
			if(!Melee){
				LookAt2D(Target.transform);
				GameObject BIM_Clone = Instantiate(BIM,Bim_Pos.transform.position,Bim_Pos.transform.rotation) as GameObject;
				BIM_Clone.SendMessage("SET_DAMAGE",send_bim_data_end,SendMessageOptions.RequireReceiver);
				
				// Smaller-scale enemies get unit-scale projectiles; otherwise the prefab's own
				// scale is kept.
				if(transform.localScale.x < 0.9f){
					BIM_Clone.transform.localScale = new Vector3(1,1,1);
				}
			}else{	
				// A melee hit spawns 70% of the way to the target: enemy at x 0 and target at x 1
				// puts the slash and hitbox at x 0.7.
				Ins_MeleeAttack_Pos = ((Target.transform.position - transform.position) * 0.7f);
				
				Pos_MeleeAttack = transform.position + Ins_MeleeAttack_Pos;
				
				GameObject FX_Slash_Clone = Instantiate(FX_Slash,Pos_MeleeAttack,transform.rotation) as GameObject;
				FX_Slash_Clone.transform.localScale = new Vector3(-1,1,1);
				
				GameObject BIM_Clone = Instantiate(BIM,Pos_MeleeAttack,transform.rotation) as GameObject;
				BIM_Clone.SendMessage("SET_DAMAGE",send_bim_data_end,SendMessageOptions.RequireReceiver);
			}
		}
	}
	#endregion
	
	void check_sk_passive()
	{
		
		if(OB_SKILL){
			SKILL_P_PERSENT_RANDOM = Random.Range(1,101);
			
			if(SKILL_P_PERSENT >= SKILL_P_PERSENT_RANDOM)
			{
				toskill_ult_passive();
			}
		}
	}
	
	void Use_Skill(){
		// Re-checks the timer so the skill fires only in battle. Resetting to 0 restarts the
		// SKILL_P_PERSENT-second wait.
		if(DataStreamManager.instance.InBattle && SKILL_P_PERSENT <= SKILL_P_STREAM){
			toskill_ult_passive();
			SKILL_P_STREAM = 0;
		}
	}

	public void toskill_ult_passive(){
		ANI_MON.SetTrigger("attack");
		StartCoroutine("WaitSkill_Passive");
	}

	/// <summary>
	/// Shows the element-specific cue at Bim_Pos, waits 0.4 s, then launches OB_SKILL with the
	/// skill payload. Larger enemies get a 1.5× skill object.
	/// </summary>
	IEnumerator WaitSkill_Passive(){
		Instantiate(ItemManager.instance.EF_PING[Index_Elemental],Bim_Pos.transform.position,transform.rotation);
		yield return new WaitForSeconds(0.4f);
		GameObject sk_ = Instantiate(OB_SKILL,Bim_Pos.transform.position,transform.rotation) as GameObject;
		
		sk_.SendMessage("SET_DAMAGE",send_skill_data,SendMessageOptions.DontRequireReceiver);
		
		if(transform.localScale.x < 0.9f){
			sk_.transform.localScale = new Vector3(1,1,1);
		}else{
			sk_.gameObject.transform.localScale = new Vector3(1.5f,1.5f,1);
		}
	}
	
	void LookAt2D(Transform _Target){
		float Angle;

		Vector3 pos_this = transform.position;
		
		// The angle is measured from target to self, and +180 turns Bim_Pos to face the target. A
		// target straight to the right gives atan2(0, −1) = 180°, plus 180 = 360°, which faces
		// right.
		Angle = Mathf.Atan2(pos_this.y - _Target.position.y, transform.position.x - _Target.position.x) * Mathf.Rad2Deg;

	
		Bim_Pos.transform.rotation = Quaternion.Euler(new Vector3(0,0,Angle+180));
	}
	
	/// <summary>
	/// Movement is purely horizontal toward the target's x, while the range check uses full 2D
	/// distance. For example, Move_Speed 2 with index 10's 0.5 cap moves 1 unit per second.
	/// </summary>
	void Moving()
	{		
		if(Target != null)
		{
			// While the chase window lasts, the enemy steps or switches to attack. Once it runs
			// out, State goes to 0 so the next frame re-picks a target.
			if(Time_Stream_Reset_Target > 0){
				Time_Stream_Reset_Target -= Time.deltaTime;
			
			
				if(!Melee)
				{
					LookAt2D(Target.transform);
				}
				if (Vector2.Distance(transform.position,Target.position) <= AttackRange)
				{
					State = 2;
				}
				else
				{	
					Vector3 target_pos = Target.position;
					
					if(target_pos.x < transform.position.x)
					{	
						transform.Translate(Vector3.left * Move_Speed * Speed_Condition_Move_down * Speed_Condition_Move_up * Time.deltaTime);
					}
					else
					{
						transform.Translate(Vector3.right * Move_Speed * Speed_Condition_Move_down * Speed_Condition_Move_up * Time.deltaTime);
					}
				}
			}else{
				State = 0;
			}
		}else{
			State = 0;
		}
	}
	#endregion

	/// <summary>
	/// Keeps the shared pool in step with this enemy's HP. A negative argument adds HP back, which
	/// is how overkill is corrected.
	/// </summary>
	void Minus_UI_Hp_Bar(double minus_){
		if(DataStreamManager.instance.InLobby){
			GameScript_Lobby_Battle.instance.Now_Hp_Enemy -= minus_;
		}else{
			GameScript_Adv_Battle.instance.Now_Hp_Enemy -= minus_;
		}
	}

	void Plus_UI_Hp_Bar(double plus_){
		if(DataStreamManager.instance.InLobby){
			GameScript_Lobby_Battle.instance.Now_Hp_Enemy += plus_;
		}else{
			GameScript_Adv_Battle.instance.Now_Hp_Enemy += plus_;
		}
	}
}
