using UnityEngine;
using System.Collections;

public class GameScript_Lobby_Battle : MonoBehaviour {

	public static GameScript_Lobby_Battle instance;//instance

	public int NowStage_Elemental = 1;
	public GameObject Ob_Skin_Trainer;
	public Animator Animator_Trainer;
	public Transform Pos_Trainer_Skill;

	public UISprite Sprite_Trainer_Skin;

	float Term_Make = 0.5f;
	public Trainer_Move Trainer_Move_Script;

	public GameObject OB_BIRD;

	public int[] INDEX_MM = new int[10];
	public GameObject OB_BG_IMG;
	public GameObject OB_WEATHER_IMG;
	public GameObject OB_OBSTACLE_IMG;

	public int NowStage;//now stage
	int Csv_Stage;//csv stage

	//calc summon start pos
	public Transform Pos_P_MM;
	public Transform Pos_E_MM;
	float Term_Make_Stream;
	//end
	public int LV_PLUS;
	public int LV_BOSS_MM;//lv boss
	public int BOSS_INDEX;//boss index
	public int LV_MM;//lv mon


	//item list
	public int BG;
	public int BG_WEATHER;
	public int BG_OBSTACLE;
	public int BG_BGM;
	public int GET_MAP_ITEM;
	public int GET_MAP_GOLD;
	public int GET_MAP_BONE;
	//end


	/////////////clear_playerover////////////////

	[HideInInspector]public int MAX_OUT_PLAYER;
	[HideInInspector]public int NOW_DEATH_PLAYER;

	[HideInInspector]public int MAX_OUT_ENEMY;
	[HideInInspector]public int NOW_DEATH_ENEMY;
	[HideInInspector]public bool InBattle;
	

	//game over index->clear stage
	//////battle mergemon///////////
	public GameObject[] INS_OB_IN_PLAYERMM;
	public GameObject[] INS_OB_IN_PLAYERMM_RARE;
	public GameObject[] INS_OB_IN_ENEMYMM;
	public GameObject INS_OB_IN_ENEMYMM_BOSS;
	int INS_INT_OB_IN_PLAYERMM;
	int INS_INT_OB_IN_PLAYERMM_RARE;
	int INS_INT_OB_IN_ENEMYMM;

	//////end///////////
	public UISlider Bar_Player;
	public UISlider Bar_Enemy;
	public UILabel Label_Player_Hp;
	public UILabel Label_Enemy_Hp;
	public double Max_Hp_Player;
	public double Max_Hp_Enemy;
	public double Now_Hp_Player;
	public double Now_Hp_Enemy;

	public Player_Mergemon[] INS_OB_IN_PLAYERMM_RARE_Compo = new Player_Mergemon[6];
	public GameObject[] OB_MM_RARE_SKILL = new GameObject[6];
	public UISlider[] Bar_MM_RARE_SKILL = new UISlider[6];
	public GameObject[] SKILL_ON_MM_RARE = new GameObject[6];
	float[] Skill_MM_Rare_Float = new float[6];
	bool[] Skill_MM_Rare_On = new bool[6];
	int[] GETDATA_ARRAY_INDEX_NORMAL;
	int[] GETDATA_ARRAY_INDEX_RARE;


	//ready
	void Awake()
	{
		//awake instance
		instance = this;

		//nowstageelemental
		NowStage_Elemental = DataManager.Instance.gameData.NOW_STAGE_ELEMENTAL;

		SetSkin(DataManager.Instance.gameData.Selected_Trainer);
	}

	// Use this for initialization
	void Start () 
	{
	}
	
	public void SetSkin(int numb_)
	{
		Ob_Skin_Trainer.SendMessage("SetSkin",numb_,SendMessageOptions.DontRequireReceiver);
		Sprite_Trainer_Skin.spriteName = "c_"+numb_;
	}
	
	void SetHP_Bars()
	{
		Bar_Player.value = (float)(Now_Hp_Player/Max_Hp_Player);
		Bar_Enemy.value = (float)(Now_Hp_Enemy/Max_Hp_Enemy);
		Label_Player_Hp.text = DataBaseScript.instance.Get_String_Number_Gold(Now_Hp_Player)+" / "+DataBaseScript.instance.Get_String_Number_Gold(Max_Hp_Player);
		Label_Enemy_Hp.text = DataBaseScript.instance.Get_String_Number_Gold(Now_Hp_Enemy)+" / "+DataBaseScript.instance.Get_String_Number_Gold(Max_Hp_Enemy);
	}

	//wave setting
	public void SetWave_Setting(int stage_numb_,int[] getmonarray_,int[] getmonarray_rare_)
	{

		
		// Every tenth stage is a boss stage and shows the warning first; stage 0 is excluded.
		if(stage_numb_%10==0&&stage_numb_!=0)
		{
			EffectManager.instance.SystemMessage_BossWarning();
		}
		// The incoming arrays are copied so that later edits to the caller's lineups do not change
		// the spawn lists of this wave.
		int[] getmonarray_copy = new int[getmonarray_.Length];
		int[] getmonarray_rare_copy = new int[getmonarray_rare_.Length];
		for(int i=0;i<getmonarray_copy.Length;i++)
		{
			getmonarray_copy[i] = getmonarray_[i];
		}
		for(int i=0;i<getmonarray_rare_copy.Length;i++)
		{
			getmonarray_rare_copy[i] = getmonarray_rare_[i];
		}

		LV_PLUS=0;
		NowStage = stage_numb_;
		Csv_Stage = NowStage;

		////////100%over%100perfect///////
		if(NowStage<=0)
		{
			// Stage 0 or below is clamped to 1 so the table lookup below gets a valid row.
			NowStage=1;
			Csv_Stage = NowStage;
		}
		
		if(NowStage>100)
		{
			if(NowStage%100==0)
			{
				Csv_Stage = 100;
				// Stages past 100 reuse table rows 1..100 and add 300 levels per completed
				// hundred. Exact multiples of 100 map to row 100 with one hundred fewer: stage 200
				// gives row 100 and LV_PLUS 300, stage 250 gives row 50 and LV_PLUS 600.
				LV_PLUS = ((NowStage/100)-1)*300;
			}
			else
			{
				// Non-multiples take the remainder as the row: stage 101 gives row 1 and LV_PLUS
				// 300.
				Csv_Stage = NowStage%100;
				LV_PLUS = (NowStage/100)*300;
			}
		}
		
		////////end//////////
		GameScript_Lobby_MMS.instance.Now_Set_Stage(NowStage);

		// Spawn and death counters are reset per wave; Check_Clear_Over compares deaths against
		// these totals.
		MAX_OUT_PLAYER = 0;
		NOW_DEATH_PLAYER = 0;

		MAX_OUT_ENEMY = 0;
		NOW_DEATH_ENEMY = 0;
		//sommon mon
		INS_INT_OB_IN_PLAYERMM = 0;
		INS_INT_OB_IN_PLAYERMM_RARE = 0;
		INS_INT_OB_IN_ENEMYMM = 0;
		GETDATA_ARRAY_INDEX_NORMAL=null;
		GETDATA_ARRAY_INDEX_RARE=null;
		GETDATA_ARRAY_INDEX_NORMAL=getmonarray_copy;
		GETDATA_ARRAY_INDEX_RARE=getmonarray_rare_copy;

		//index_mm
		switch(NowStage_Elemental)
		{
		case 1:
			LV_BOSS_MM = DataTableManager.Instance.refStage[Csv_Stage].STAGE_LV_B+LV_PLUS;
			BOSS_INDEX = DataTableManager.Instance.refStage[Csv_Stage].STAGE_INDEX_B;
			LV_MM = DataTableManager.Instance.refStage[Csv_Stage].STAGE_LV+LV_PLUS;
			INDEX_MM[0] = DataTableManager.Instance.refStage[Csv_Stage].STAGE_M1;
			INDEX_MM[1] = DataTableManager.Instance.refStage[Csv_Stage].STAGE_M2;
			INDEX_MM[2] = DataTableManager.Instance.refStage[Csv_Stage].STAGE_M3;
			INDEX_MM[3] = DataTableManager.Instance.refStage[Csv_Stage].STAGE_M4;
			INDEX_MM[4] = DataTableManager.Instance.refStage[Csv_Stage].STAGE_M5;
			INDEX_MM[5] = DataTableManager.Instance.refStage[Csv_Stage].STAGE_M6;
			INDEX_MM[6] = DataTableManager.Instance.refStage[Csv_Stage].STAGE_M7;
			INDEX_MM[7] = DataTableManager.Instance.refStage[Csv_Stage].STAGE_M8;
			INDEX_MM[8] = DataTableManager.Instance.refStage[Csv_Stage].STAGE_M9;
			INDEX_MM[9] = DataTableManager.Instance.refStage[Csv_Stage].STAGE_M10;
			BG = DataTableManager.Instance.refStage[Csv_Stage].STAGE_BG_MAP;
			BG_WEATHER = DataTableManager.Instance.refStage[Csv_Stage].STAGE_BG_WEATHER;
			BG_OBSTACLE = DataTableManager.Instance.refStage[Csv_Stage].STAGE_OBSTACLE;
			BG_BGM = DataTableManager.Instance.refStage[Csv_Stage].STAGE_BGM;
			GET_MAP_ITEM = DataTableManager.Instance.refStage[Csv_Stage].STAGE_GETITEM;
			GET_MAP_GOLD = DataTableManager.Instance.refStage[Csv_Stage].STAGE_GETGOLD;
			GET_MAP_BONE = DataTableManager.Instance.refStage[Csv_Stage].STAGE_GETBONE;
			break;
		case 2:
			LV_BOSS_MM = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_LV_B+LV_PLUS;
			BOSS_INDEX = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_INDEX_B;
			LV_MM = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_LV+LV_PLUS;
			INDEX_MM[0] = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_M1;
			INDEX_MM[1] = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_M2;
			INDEX_MM[2] = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_M3;
			INDEX_MM[3] = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_M4;
			INDEX_MM[4] = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_M5;
			INDEX_MM[5] = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_M6;
			INDEX_MM[6] = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_M7;
			INDEX_MM[7] = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_M8;
			INDEX_MM[8] = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_M9;
			INDEX_MM[9] = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_M10;
			BG = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_BG_MAP;
			BG_WEATHER = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_BG_WEATHER;
			BG_OBSTACLE = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_OBSTACLE;
			BG_BGM = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_BGM;
			GET_MAP_ITEM = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_GETITEM;
			GET_MAP_GOLD = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_GETGOLD;
			GET_MAP_BONE = DataTableManager.Instance.refStage_2[Csv_Stage].STAGE_GETBONE;
			break;
		case 3:
			LV_BOSS_MM = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_LV_B+LV_PLUS;
			BOSS_INDEX = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_INDEX_B;
			LV_MM = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_LV+LV_PLUS;
			INDEX_MM[0] = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_M1;
			INDEX_MM[1] = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_M2;
			INDEX_MM[2] = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_M3;
			INDEX_MM[3] = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_M4;
			INDEX_MM[4] = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_M5;
			INDEX_MM[5] = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_M6;
			INDEX_MM[6] = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_M7;
			INDEX_MM[7] = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_M8;
			INDEX_MM[8] = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_M9;
			INDEX_MM[9] = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_M10;
			BG = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_BG_MAP;
			BG_WEATHER = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_BG_WEATHER;
			BG_OBSTACLE = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_OBSTACLE;
			BG_BGM = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_BGM;
			GET_MAP_ITEM = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_GETITEM;
			GET_MAP_GOLD = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_GETGOLD;
			GET_MAP_BONE = DataTableManager.Instance.refStage_3[Csv_Stage].STAGE_GETBONE;
			break;
		case 4:
			LV_BOSS_MM = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_LV_B+LV_PLUS;
			BOSS_INDEX = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_INDEX_B;
			LV_MM = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_LV+LV_PLUS;
			INDEX_MM[0] = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_M1;
			INDEX_MM[1] = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_M2;
			INDEX_MM[2] = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_M3;
			INDEX_MM[3] = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_M4;
			INDEX_MM[4] = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_M5;
			INDEX_MM[5] = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_M6;
			INDEX_MM[6] = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_M7;
			INDEX_MM[7] = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_M8;
			INDEX_MM[8] = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_M9;
			INDEX_MM[9] = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_M10;
			BG = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_BG_MAP;
			BG_WEATHER = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_BG_WEATHER;
			BG_OBSTACLE = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_OBSTACLE;
			BG_BGM = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_BGM;
			GET_MAP_ITEM = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_GETITEM;
			GET_MAP_GOLD = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_GETGOLD;
			GET_MAP_BONE = DataTableManager.Instance.refStage_4[Csv_Stage].STAGE_GETBONE;
			break;
		case 5:
			LV_BOSS_MM = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_LV_B+LV_PLUS;
			BOSS_INDEX = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_INDEX_B;
			LV_MM = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_LV+LV_PLUS;
			INDEX_MM[0] = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_M1;
			INDEX_MM[1] = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_M2;
			INDEX_MM[2] = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_M3;
			INDEX_MM[3] = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_M4;
			INDEX_MM[4] = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_M5;
			INDEX_MM[5] = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_M6;
			INDEX_MM[6] = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_M7;
			INDEX_MM[7] = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_M8;
			INDEX_MM[8] = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_M9;
			INDEX_MM[9] = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_M10;
			BG = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_BG_MAP;
			BG_WEATHER = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_BG_WEATHER;
			BG_OBSTACLE = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_OBSTACLE;
			BG_BGM = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_BGM;
			GET_MAP_ITEM = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_GETITEM;
			GET_MAP_GOLD = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_GETGOLD;
			GET_MAP_BONE = DataTableManager.Instance.refStage_5[Csv_Stage].STAGE_GETBONE;
			break;
		}

		//setmap
		SetMap(BG,BG_WEATHER,BG_OBSTACLE);
		
		// HP totals start at 1 so the bar ratios in SetHP_Bars never divide by zero before
		// monsters report their real HP.
		Max_Hp_Player=1;
		Now_Hp_Player=1;
		Now_Hp_Enemy=1;
		Max_Hp_Enemy=1;

		//summons etc.
		StartCoroutine("Wait_Make_Player_MM", GETDATA_ARRAY_INDEX_NORMAL);
		StartCoroutine("Wait_Make_Enemy_MM", INDEX_MM);

		//egg bar
		GameScript_Lobby_MMS.instance.Set_Egg_Bar_Start();

		//setui stage textambition egg
		GameScript_Lobby_MMS.instance.SetUI_View_Stage_Text();

		//close mergemon
		GameScript_Lobby_MMS.instance.CheckUI_Mergemon_CloseUI ();

	}
	//////////battle_player_mergemon_rare//////////
	IEnumerator Wait_Make_Player_MM_RARE(int[] getdata_mon_index_)
	{

		INS_INT_OB_IN_PLAYERMM_RARE=0;

		for(int i=0;i<getdata_mon_index_.Length;i++)
		{
			float wait_normaltime = 0.5f;

			if(getdata_mon_index_[i]!=0)
			{
				Animator_Trainer.SetTrigger("attack");
				wait_normaltime = 0.2f;

				int t_getdata = getdata_mon_index_[i];
				// Random.Range with ints excludes the upper bound, so depth is -4..-1. The Y
				// offset 1 + 0.3 * -depth then spans 1.3 to 2.2.
				int rand_ = Random.Range(-4,0);
	
				// The slot index i is passed as the egg number, so rare monster i lives in slot i
				// of the rare arrays. The skill bars and to_mm_skill rely on that slot matching.
				Make_Player_MM_RARE_By_Index(t_getdata,i,rand_);

				wait_normaltime = 0.3f;
			}
			else
			{
				// Empty slots (index 0) are skipped with no delay. The loop still yields once per
				// slot, though, so each step waits at least a frame.
				wait_normaltime = 0f;
			}
			yield return new WaitForSeconds(wait_normaltime);

		}
		// Set only after the last rare monster has spawned, so Check_Clear_Over cannot end the
		// battle while MAX_OUT_PLAYER is still growing.
		InBattle = true;
		DataStreamManager.instance.InBattle = true;

	}

	//////////battle_player_mergemon//////////
	IEnumerator Wait_Make_Player_MM(int[] getdata_mon_index_)
	{

		INS_INT_OB_IN_PLAYERMM=0;

		for(int i=0;i<getdata_mon_index_.Length;i++)
		{
			float wait_normaltime = 0.5f;
			
			if(getdata_mon_index_[i]!=0)
			{
				// When the "normalattack" pref is nonzero, normal monsters are not spawned at all
				// and are not added to MAX_OUT_PLAYER.
				if(PlayerPrefs.GetInt("normalattack")==0)
				{
					Animator_Trainer.SetTrigger("attack");
					wait_normaltime = 0.2f;
					Make_Player_MM_By_Index(getdata_mon_index_[i]);
					wait_normaltime = 0.2f;
				}
				else
				{
					wait_normaltime = 0f;
				}
			}
			else
			{
				wait_normaltime = 0f;
			}
			yield return new WaitForSeconds(wait_normaltime);
			
		}
		
		StartCoroutine("Wait_Make_Player_MM_RARE",GETDATA_ARRAY_INDEX_RARE);
		
	}

	//////////////mm_public_Player_With_Rare_ob_/////////
	public void Make_Player_MM_RARE_By_Index(int index_,int egg_numb, int Rand_Depth_)
	{


		Vector3 t_pos = new Vector3(0,0,0); 
		float t_rand_float = 1f+0.3f*Rand_Depth_*-1f;
		float t_pos_x = Pos_P_MM.position.x;

		t_pos = new Vector3(t_pos_x,t_rand_float,0);

		INS_OB_IN_PLAYERMM_RARE[egg_numb]=Instantiate(ItemManager.instance.OB_PLAYER_MERGEMON[index_],t_pos,transform.rotation) as GameObject;
		// RequireReceiver makes Unity log an error if the spawned prefab has no Set_Depth,
		// Set_Index or Set_Egg_Numb handler.
		INS_OB_IN_PLAYERMM_RARE[egg_numb].SendMessage("Set_Depth",Rand_Depth_,SendMessageOptions.RequireReceiver);
		INS_OB_IN_PLAYERMM_RARE[egg_numb].SendMessage("Set_Index",index_,SendMessageOptions.RequireReceiver);
		INS_OB_IN_PLAYERMM_RARE[egg_numb].SendMessage("Set_Egg_Numb",egg_numb,SendMessageOptions.RequireReceiver);
		// The component is cached so that Stream_Skill_Bar can read the skill charge every frame
		// without a GetComponent lookup.
		INS_OB_IN_PLAYERMM_RARE_Compo[egg_numb] = INS_OB_IN_PLAYERMM_RARE[egg_numb].GetComponent<Player_Mergemon>();


		Instantiate(EffectManager_Game.instance.Effect_1[2],t_pos,transform.rotation);

		INS_INT_OB_IN_PLAYERMM_RARE++;
		
		MAX_OUT_PLAYER++;
		
	}
	//////////////mm_public_Player_ob_/////////
	public void Make_Player_MM_By_Index(int index_)
	{
		Vector3 t_pos = new Vector3(0,0,0); 
		// Depth is -5..0 (upper bound excluded), giving a Y of 1.0 to 2.5 in steps of 0.3.
		int t_depthrand = Random.Range(-5,1);
		float t_rand_float = 1f+0.3f*t_depthrand*-1f;
		float t_pos_x = Pos_P_MM.position.x;

		t_pos = new Vector3(t_pos_x,t_rand_float,0);

		// The slot counter is reset to 0 at the start of each spawn coroutine and rises once per
		// spawned monster. The prefab array must therefore hold at least as many entries as the
		// lineup has non-zero indices.
		INS_OB_IN_PLAYERMM[INS_INT_OB_IN_PLAYERMM]=Instantiate(ItemManager.instance.OB_PLAYER_MERGEMON[index_],t_pos,transform.rotation) as GameObject;
		INS_OB_IN_PLAYERMM[INS_INT_OB_IN_PLAYERMM].SendMessage("Set_Depth",t_depthrand,SendMessageOptions.RequireReceiver);
		INS_OB_IN_PLAYERMM[INS_INT_OB_IN_PLAYERMM].SendMessage("Set_Index",index_,SendMessageOptions.RequireReceiver);
		
		Instantiate(EffectManager_Game.instance.Effect_1[2],t_pos,transform.rotation);
		
		INS_INT_OB_IN_PLAYERMM++;
		
		MAX_OUT_PLAYER++;
		
	}


	//////////battle_enemy_mergemon//////////
	IEnumerator Wait_Make_Enemy_MM(int[] getdata_mon_index_)
	{

		INS_INT_OB_IN_ENEMYMM=0;
		for(int i=0;i<getdata_mon_index_.Length;i++)
		{
			float wait_normaltime = 0.5f;

			if(getdata_mon_index_[i]!=0)
			{
				wait_normaltime = 0.1f;

				Make_Enemy_MM_By_Index(getdata_mon_index_[i]);

				wait_normaltime = 0.3f;
			}
			else
			{
				wait_normaltime = 0f;
			}
			
			yield return new WaitForSeconds(wait_normaltime);
			
		}

		// The boss spawns last, after all regular enemies. A BOSS_INDEX of 0 means the stage has
		// no boss.
		if(BOSS_INDEX!=0)
		{
			Make_Enemy_MM_By_Index_Boss(BOSS_INDEX);
		}

	}
	
	//////////////mm_public_Enemy_ob_/////////
	public void Make_Enemy_MM_By_Index(int index_)
	{

		Vector3 t_pos = new Vector3(0,0,0); 
		int t_depthrand = Random.Range(-5,1);
		float t_rand_float = 1f+0.3f*t_depthrand*-1f;
		float t_pos_x = Pos_E_MM.position.x;

		t_pos = new Vector3(t_pos_x,t_rand_float,0);

		INS_OB_IN_ENEMYMM[INS_INT_OB_IN_ENEMYMM]=Instantiate(ItemManager.instance.OB_ENEMY_MERGEMON[index_],t_pos,transform.rotation) as GameObject;
		INS_OB_IN_ENEMYMM[INS_INT_OB_IN_ENEMYMM].SendMessage("Set_Depth",t_depthrand,SendMessageOptions.RequireReceiver);
		INS_OB_IN_ENEMYMM[INS_INT_OB_IN_ENEMYMM].SendMessage("Set_Index",index_,SendMessageOptions.RequireReceiver);

		INS_INT_OB_IN_ENEMYMM++;
		
		MAX_OUT_ENEMY++;
		
	}


	//////////////mm_public_Enemy_Boss_ob_/////////
	public void Make_Enemy_MM_By_Index_Boss(int index_)
	{
		Vector3 t_pos = new Vector3(0,0,0); 
		// The boss always uses depth -3, which puts it at Y = 1 + 0.9 = 1.9.
		int t_depthrand = -3;
		float t_rand_float = 1f+0.3f*t_depthrand*-1f;
		float t_pos_x = Pos_E_MM.position.x;

		t_pos = new Vector3(t_pos_x,t_rand_float,0);
		
		INS_OB_IN_ENEMYMM_BOSS=Instantiate(ItemManager.instance.OB_BOSS_ENEMY_MERGEMON[index_],t_pos,transform.rotation) as GameObject;
		INS_OB_IN_ENEMYMM_BOSS.SendMessage("Set_Depth",t_depthrand,SendMessageOptions.RequireReceiver);
		INS_OB_IN_ENEMYMM_BOSS.SendMessage("Set_Index_Boss",index_,SendMessageOptions.RequireReceiver);
		
		// The boss counts toward MAX_OUT_ENEMY, so a clear requires it to die as well.
		INS_INT_OB_IN_ENEMYMM++;
		
		MAX_OUT_ENEMY++;
		
	}

	//////////////setmap//////////
	void SetMap(int bg_numb_,int bg_weather_,int bg_obstacle_)
	{
		OB_BG_IMG.SendMessage("SetOb",bg_numb_,SendMessageOptions.DontRequireReceiver);
		OB_WEATHER_IMG.SendMessage("SetOb",bg_weather_,SendMessageOptions.DontRequireReceiver);
		OB_OBSTACLE_IMG.SendMessage("SetOb",bg_obstacle_,SendMessageOptions.DontRequireReceiver);
	}

	/////////////check_win/////////
	void Check_Clear_Over()
	{
	
		// InBattle gates the result so that deaths during spawning or after a result has been
		// decided are not counted again.
		if(InBattle)
		{
			// Both checks run in the same call. If the last enemy and the last player fall
			// together, the clear and the fail coroutines both start.
			if(NOW_DEATH_ENEMY>=MAX_OUT_ENEMY)
			{
				DataManager.Instance.gameData.Infor_Clear_Number++;
				DataManager.Instance.gameData.Total_Clear_Number++;
				EffectManager.instance.SystemMessage_Clear();
				InBattle=false;
				DataStreamManager.instance.InBattle = false;
				StartCoroutine("Wait_Clear_Go_Forward");
			}
			if(NOW_DEATH_PLAYER>=MAX_OUT_PLAYER)
			{
				EffectManager.instance.SystemMessage_Fail();
				InBattle=false;
				DataStreamManager.instance.InBattle = false;
				StartCoroutine("Wait_Fail_Go_Back");
			}
		}
	}
	
	/////////////next_stage////////
	IEnumerator Wait_Clear_Go_Forward()
	{

		yield return new WaitForSeconds(3.0f);
		StartCoroutine("WaitGoStage",NowStage+1);
	}
	///////end///////

		
	/////////////next_stage////////
	IEnumerator Wait_Fail_Go_Back()
	{
		yield return new WaitForSeconds(3.0f);

		Check_Go_Back_Stage(NowStage);
	}
	///////end///////

	void Check_Go_Back_Stage(int nowstage_)
	{
		int getback_ = 0;

		if(nowstage_%10==0)
		{
			// A multiple of ten is the last stage of its block, so the rewind is nine back: 30
			// becomes 21.
			getback_ = nowstage_-9;
		}
		else
		{
			// A failed stage rewinds to the first stage of its block of ten: 27 becomes 21, 30
			// becomes 21.
			getback_ = nowstage_-(nowstage_%10)+1;
		}
		NowStage = getback_;
		StartCoroutine("WaitGoStage",NowStage);
	}

	IEnumerator WaitGoStage(int gostage_)
	{

		// The first alpha effect plays, then the old wave is torn down after one second, and then
		// the second alpha effect plays before the new wave is set up.
		Instantiate(EffectManager_Game.instance.Effect_UI_ALPHA[0]);
		yield return new WaitForSeconds(1);
		
		Destory_All_Battle_Mergemon();
		Instantiate(EffectManager_Game.instance.Effect_UI_ALPHA[1]);
		// Lineups are read fresh from GameScript_Lobby_MMS on each stage change, so edits made
		// between waves take effect.
		int[] t_mm_data = GameScript_Lobby_MMS.instance.Index_MM_Normal;
		int[] t_mm_data_rare = GameScript_Lobby_MMS.instance.Index_MM_Rare;
		// The save happens after SetWave_Setting, so it persists the stage that was just set
		// through Now_Set_Stage.
		SetWave_Setting(gostage_,t_mm_data,t_mm_data_rare);
		GameScript_Lobby_MMS.instance.PlayerData_Save();

	}

	public void Destory_All_Battle_Mergemon()
	{
		//play
		for(int i=0;i<INS_OB_IN_PLAYERMM_RARE.Length;i++)
		{
			// This is Unity's object truth test, so slots whose monster has already been destroyed
			// are skipped.
			if(INS_OB_IN_PLAYERMM_RARE[i])
			{
				INS_OB_IN_PLAYERMM_RARE[i].SendMessage("Destory_Stage_End");
			}
		}
		for(int i=0;i<INS_OB_IN_PLAYERMM.Length;i++)
		{
			if(INS_OB_IN_PLAYERMM[i])
			{
				INS_OB_IN_PLAYERMM[i].SendMessage("Destory_Stage_End");
			}
		}
		//enemy

		for(int i=0;i<INS_OB_IN_ENEMYMM.Length;i++)
		{
			if(INS_OB_IN_ENEMYMM[i])
			{
				INS_OB_IN_ENEMYMM[i].SendMessage("Destory_Stage_End");
			}
		}

		if(INS_OB_IN_ENEMYMM_BOSS)
		{
			INS_OB_IN_ENEMYMM_BOSS.SendMessage("Destory_Stage_End");
		}

	}
	
	public void Death_Player()
	{
		NOW_DEATH_PLAYER++;
		Check_Clear_Over();
	}

	public void Death_Player_Index(int index_numb_)
	{
		// This only updates the egg UI for the fallen monster. The death counter is advanced
		// separately through Death_Player.
		GameScript_Lobby_MMS.instance.Set_Egg_Bar_Death(index_numb_);
		GameScript_Lobby_MMS.instance.togray_screen_Monster(index_numb_);
	}
	
	public void Death_Enemy()
	{
		NOW_DEATH_ENEMY++;
		Check_Clear_Over();
		DataManager.Instance.gameData.Infor_Kill_Monster++;
		DataManager.Instance.gameData.Total_Kill_Monster++;
	}

	void Update()
	{
		SetHP_Bars();
		Stream_Skill_Bar();
	}

	void to_mm_skill(int numb_)
	{
		if(InBattle)
		{
		if(INS_OB_IN_PLAYERMM_RARE[numb_])
		{
		if(Skill_MM_Rare_On[numb_])
		{
			INS_OB_IN_PLAYERMM_RARE[numb_].SendMessage("Use_Skill",SendMessageOptions.DontRequireReceiver);

			UIEF_W_Script.instance.Make_UI_Effect(0);
		}
		}
		}
	}

	void Stream_Skill_Bar()
	{

		// This loop assumes exactly six rare slots and matches the arrays sized 6 above.
		for(int i=0;i<6;i++)
		{
			if(INS_OB_IN_PLAYERMM_RARE[i])
			{
				OB_MM_RARE_SKILL[i].SetActive(true);
				// This is the charge ratio; a value of 1 or more marks the skill as ready. The bar
				// and the ready flag are recomputed every frame.
				Skill_MM_Rare_Float[i] = (INS_OB_IN_PLAYERMM_RARE_Compo[i].SKILL_P_STREAM/INS_OB_IN_PLAYERMM_RARE_Compo[i].SKILL_P_PERSENT);
				Bar_MM_RARE_SKILL[i].value = Skill_MM_Rare_Float[i];

				// While the battle is not running, the ready marker is hidden, but
				// Skill_MM_Rare_On keeps its last value.
				if(Skill_MM_Rare_Float[i]>=1){
					if(DataStreamManager.instance.InBattle){
					SKILL_ON_MM_RARE[i].SetActive(true);
					Skill_MM_Rare_On[i]=true;
					}
					else
					{
						SKILL_ON_MM_RARE[i].SetActive(false);
					}
				}
				else
				{
					SKILL_ON_MM_RARE[i].SetActive(false);
					Skill_MM_Rare_On[i]=false;
				}
			}
			else
			{
				OB_MM_RARE_SKILL[i].SetActive(false);
				Skill_MM_Rare_On[i]=false;
			}

		}
	}


	void Move_Skill()
	{
		// With no fast tickets, nothing happens and no message is shown.
		if(GameScript_Lobby_MMS.instance.Now_Ticket_Fast()>0)
		{
		
			// This is the number of stages between the current stage and the best stage reached
			// for this elemental. A fast move needs a gap of at least 2.
			int get_max_stage = DataManager.Instance.gameData.Max_Stage[NowStage_Elemental]-NowStage;
			if(get_max_stage>1)//check movestage?
			{
				// A fast move is allowed only during a live battle and while the lobby is in state
				// 0. Otherwise a warning text is shown.
				if(InBattle&&GameScript_Lobby_MMS.instance.State_All==0)
				{
				UIEF_W_Script.instance.Make_UI_Effect(0);
				
				Destory_All_Battle_Mergemon();
				
				//show changeall
				GameScript_Lobby_MMS.instance.State_All=6;
				GameScript_Lobby_MMS.instance.SetUI();
				
				// The skip size comes from the gap. The ticket is spent and data is saved before
				// the scene changes, so the move persists even if the transition is cut short.
				int movestage = DataBaseScript.instance.GetData_FastMove_PlusStage(get_max_stage);
				int fullstage = NowStage+movestage;
				
				GameScript_Lobby_MMS.instance.Now_Set_Stage(fullstage);
				
				GameScript_Lobby_MMS.instance.Minus_Ticket_Fast(1);
				GameScript_Lobby_MMS.instance.PlayerData_Save();
				
				GameScript_Lobby_MMS.instance.Label_FastMove_Stage.text = "+"+movestage+" "+DataTableManager.Instance.GetLanguageData(573);
				
				StartCoroutine("Wait_Next_Move");
				
				}
				else
				{
					string warning_text = string.Empty+DataTableManager.Instance.GetLanguageData(575);
					UIEF_W_Script.instance.TextUP(warning_text,Color.red);
				}
			}
			else
			{
				string warning_text = string.Empty+DataTableManager.Instance.GetLanguageData(581);
				UIEF_W_Script.instance.TextUP(warning_text,Color.red);
			}
		}
	}

	IEnumerator Wait_Next_Move()
	{
		OB_BIRD.SetActive(true);
		yield return new WaitForSeconds(2f);

		Animator_Trainer.SetBool("walk",true);
		Trainer_Move_Script.Move=true;
		yield return new WaitForSeconds(5f);
		// This leaves the battle scene entirely after the 2s bird delay and the 5s walk. The next
		// wave is then set up by the loaded scene, not by this script.
		Application.LoadLevel("5_Loading_tolobby_move");

	}
}
