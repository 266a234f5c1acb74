/*
 * Runs one adventure battle scene. SetMap picks the background, weather, obstacle and music for a
 * stage. SetWave_Setting reads a stage row for the given game mode, rolls the rewards, and starts
 * two coroutines: one spawns the player's units slot by slot, the other spawns the enemy wave
 * followed by an optional boss. Spawned units report back through Death_Player and Death_Enemy,
 * which raise the death counters and call Check_Clear_Over to compare them with the spawned counts
 * and start the clear or fail sequence. Update redraws the HP and skill bars every frame from the
 * cached Player_Mergemon components. Outcome state is handed to GameScript_Adv_MMS.instance, whose
 * State_UI value the clear and fail coroutines step through.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Awake stores the most recently created component in the static instance field, so a second copy
/// in the scene would replace the first.
/// </summary>
public class GameScript_Adv_Battle : MonoBehaviour
{
	public static GameScript_Adv_Battle instance;
	
// Trainer ----------------------------------
	
	public GameObject Ob_Skin_Trainer;
	public Animator Animator_Trainer;
	public UISprite Sprite_Trainer_Skin;
	
// Trainer End ----------------------------------

	
// Effect --------------------------------------
public GameObject FX_UI_BLACK_FADE;
public GameObject FX_EMOTE;
	
// Effect End --------------------------------------

// Ob_Trainer --------------------
	public Transform TAMING_POS;
	public GameObject TAMING_ENENYOB;
	public GameObject TAMING_ENENYOB_Black;
	
	public GameObject T_Egg_Normal;
	public GameObject T_Egg_Rare;

	public Transform Pos_Trainer_Skill;
// Ob_Trainer_End --------------------

//BG 저장
	public GameObject OB_BG_IMG;
	public GameObject OB_WEATHER_IMG;
	public GameObject OB_OBSTACLE_IMG;

	//// MM-Data ----------------------------------
	public int NowStage;
	public int Difficult;
	/// <summary>
	/// Row used in the stage tables; after SetWave_Setting's clamp it always equals NowStage.
	/// </summary>
	int Csv_Stage;

	public Transform Pos_P_MM;
	public Transform Pos_E_MM;
	public Transform Pos_E_MM_Tower;
	
	
	public GameObject OB_ENEMY_TRAINER;
	public Animator Animation_Enemy_Trainer;

	// 생성시간.
	float Term_Make_Stream;
	/// <summary>
	/// Delay between spawns, shared by both spawn coroutines. Each loop pass overwrites it before
	/// its wait, so the starting 0.5 never reaches a wait.
	/// </summary>
	private float Term_Make = 0.5f;
/// <summary>
/// Added to the table level of normal wave units in every mode (in mode 4 on top of the difficulty
/// bonus); boss levels do not include it.
/// </summary>
public int LV_PLUS;
	public int LV_BOSS_MM;
	public int BOSS_INDEX;
	
	public int LV_MM;
	
	/// <summary>
	/// Enemy wave list filled from the ten STAGE_M columns. A 0 entry spawns nothing and costs no
	/// wait in Wait_Make_Enemy_MM.
	/// </summary>
	public int[] INDEX_MM = new int[10];
	
	public int BG;
	public int BG_WEATHER;
	public int BG_OBSTACLE;
	public int BG_BGM;
	
	// 보상 보관.
	public int GET_MAP_RUBY;
	public int GET_MAP_GOLD;

	public int GET_MAP_TAMING_INDEX;
	
	// Cristal Data
	public int GET_CRISTAL_3;
	public int GET_CRISTAL_4;
	public int GET_CRISTAL_5;

	// egg Data
	public int[] GET_EGGS = new int[6];
	
	/// <summary>
	/// Stage chance compared with a 1 to 100 roll in Check_Taming_Data. Only mode 0 reads it from
	/// the table; the other modes set it to 0, so that branch cannot hit.
	/// </summary>
	public int GET_MAP_TAMING_PER;
	
	// Rune Data
	public int GET_MAP_RUNE_INDEX;
	public bool Bool_Get_Rune;
	public int GET_RUNE_STAR;
	public int GET_RUNE_GRADE = 1;
	public int GET_RUNE_TYPE;
	public int GET_RUNE_PERSENT;
	public int GET_RUNE_STAR_MIN;
	public int GET_RUNE_STAR_MAX;
	
	public int GET_MAP_GOLD_PLUS;
	/// <summary>
	/// Percent bonus on drop chances: a base chance p becomes p + p * this * 0.01, so 10 with a
	/// bonus of 50 becomes 15.
	/// </summary>
	public float GET_MAP_ITEM_PLUS_PERSENT;
	
	/// <summary>
	/// Copy of SetWave_Setting's mode, read by Wait_Make_Enemy_MM and Check_Clear_Over to choose
	/// prefab lists and trainer animations.
	/// </summary>
	int Game_Mode;
	
	/// <summary>
	/// Spawn and death counters reset by SetWave_Setting. Each spawn method raises a MAX_OUT value
	/// and Death_Player or Death_Enemy raises a NOW_DEATH value; Check_Clear_Over ends the battle
	/// when a side's deaths reach its spawn count.
	/// </summary>
	[HideInInspector]
	public int MAX_OUT_PLAYER;
	[HideInInspector]
	public int NOW_DEATH_PLAYER;
	
	[HideInInspector]
	public int MAX_OUT_ENEMY;
	[HideInInspector]
	public int NOW_DEATH_ENEMY;
	
	/// <summary>
	/// Set only after the player spawn loop finishes and cleared when the battle ends.
	/// Check_Clear_Over and to_mm_skill do nothing while it is false.
	/// </summary>
	[HideInInspector]
	public bool InBattle;
	
	public GameObject[] INS_OB_IN_PLAYERMM; // 전투중 나온 애들
	/// <summary>
	/// Parallel to INS_OB_IN_PLAYERMM_RARE by slot: entry i is the Player_Mergemon on object i,
	/// cached at spawn and read every frame by SetHP_Bars and Stream_Skill_Bar.
	/// </summary>
	public Player_Mergemon[] INS_OB_IN_PLAYERMM_RARE_Compo = new Player_Mergemon[6]; // 전투중 나온 레어 애들

	
	/// <summary>
	/// Indexed by slot, not by spawn order. A slot whose input entry was 0 stays empty, and the bar
	/// code treats an empty or destroyed entry as a dead slot.
	/// </summary>
	public GameObject[] INS_OB_IN_PLAYERMM_RARE; // 전투중 나온 레어 애들
	
	
	/// <summary>
	/// Filled in spawn order through INS_INT_OB_IN_ENEMYMM, so it needs room for every nonzero
	/// INDEX_MM entry.
	/// </summary>
	public GameObject[] INS_OB_IN_ENEMYMM;
	
	/// <summary>
	/// Bosses are stored here, not in INS_OB_IN_ENEMYMM, though they still advance the shared spawn
	/// counter.
	/// </summary>
	public GameObject INS_OB_IN_ENEMYMM_BOSS;
	
	int INS_INT_OB_IN_PLAYERMM_RARE;
	int INS_INT_OB_IN_ENEMYMM;
	
	int[] GETDATA_ARRAY_INDEX_NORMAL;
	/// <summary>
	/// Private copy of the slot list passed to SetWave_Setting.
	/// </summary>
	int[] GETDATA_ARRAY_INDEX_RARE;
	
	public UISlider Bar_Player;
	public UISlider Bar_Enemy;

	public UILabel Label_Player_Hp;
	public UILabel Label_Enemy_Hp;
	
	public double Max_Hp_Player;
	public double Max_Hp_Enemy;
	public double Now_Hp_Player;
	public double Now_Hp_Enemy;
	/// <summary>
	/// Slot-indexed HP widgets for up to six player units. SetHP_Bars walks indices 0 to 5, so
	/// INS_OB_IN_PLAYERMM_RARE needs at least six entries.
	/// </summary>
	public UISlider[] Bar_MM_RARE_Hp = new UISlider[6];
	public UILabel[] Label_MM_RARE_Hp = new UILabel[6];

	public GameObject[] OB_MM_RARE_SKILL = new GameObject[6];
	public UISlider[] Bar_MM_RARE_SKILL = new UISlider[6];
	public GameObject[] SKILL_ON_MM_RARE = new GameObject[6];
	
	/// <summary>
	/// Per-slot skill charge ratio and ready flag, rebuilt every frame by Stream_Skill_Bar and read
	/// by to_mm_skill.
	/// </summary>
	float[] Skill_MM_Rare_Float = new float[6];
	bool[] Skill_MM_Rare_On = new bool[6];
	
	// 잡는 몬스터를 보여줄 아이템 설정.
	public UILabel Label_Taming_MM_No;
	public UILabel Label_Taming_MM_Rare;

	public UISprite Sprite_Taming_MM_Img;
	public UISprite[] Sprite_Taming_MM_Frame = new UISprite[2];
	public UI2DSprite Sprite_Taming_MM_Frame_Glow;
	
	
	/// <summary>
	/// Registers the static instance and plays a short walk: Walk_Wait raises the trainer
	/// animator's walk flag for half a second.
	/// </summary>
	void Awake ()
	{
	instance = this;
	StartCoroutine("Walk_Wait");
	}
	IEnumerator Walk_Wait() {
	 Animator_Trainer.SetBool("walk", true);
	yield return new WaitForSeconds(0.5f);
	 Animator_Trainer.SetBool("walk", false);
	}
	

	// Use this for initialization
	void Start ()
	{
		
		// Applies the player's selected trainer skin to both the model and the portrait.
		SetSkin (Singleton<DataManager>.Instance.gameData.Selected_Trainer);
		
		// In mode 4 the enemy trainer is shown and skinned with the STAGE_INDEX_B value of the
		// tower row for the current GAME_NUMB; in other modes it is hidden.
		if(GameScript_Adv_MMS.instance.GAME_MODE == 4)
		{
		OB_ENEMY_TRAINER.SetActive(true);
		int Skin_Index = DataTableManager.Instance.refAdv_4[GameScript_Adv_MMS.instance.GAME_NUMB].STAGE_INDEX_B;
		
		// With DontRequireReceiver, an enemy trainer without a SetSkin handler is left unchanged
		// instead of logging an error.
		Animation_Enemy_Trainer.gameObject.SendMessage("SetSkin",Skin_Index,SendMessageOptions.DontRequireReceiver);
		}
		else
		{
		OB_ENEMY_TRAINER.SetActive(false);	
		}
		
	}
	
	/// <summary>
	/// Forwards the skin number to the skin object's own SetSkin handler and points the portrait at
	/// the sprite named c_ plus the number, so skin 3 shows sprite c_3.
	/// </summary>
	public void SetSkin(int numb_)
	{
	Ob_Skin_Trainer.SendMessage("SetSkin",numb_,SendMessageOptions.DontRequireReceiver);
	Sprite_Trainer_Skin.spriteName = "c_"+numb_;
	}
	
	
	
	/// <summary>
	/// Each side's bar is current HP over max HP. SetWave_Setting sets both to 1 over 1, so the
	/// bars start full; a max of 0 would make the double division give NaN or Infinity.
	/// </summary>
	void SetHP_Bars()
	{
	
		Bar_Player.value = (float)(Now_Hp_Player/Max_Hp_Player);
		Bar_Enemy.value = (float)(Now_Hp_Enemy/Max_Hp_Enemy);
		Label_Player_Hp.text = DataBaseScript.instance.Get_String_Number_Gold(Now_Hp_Player) + " / " + DataBaseScript.instance.Get_String_Number_Gold(Max_Hp_Player);;
        Label_Enemy_Hp.text = DataBaseScript.instance.Get_String_Number_Gold(Now_Hp_Enemy) + " / " + DataBaseScript.instance.Get_String_Number_Gold(Max_Hp_Enemy);;
	
	
	// Each slot shows its unit's X_SIZE as the bar fill and its Hp over Hp_Max. A missing or
	// destroyed object (Unity's object test treats both as false) shows an empty bar and 0 / 0.
	for(int i=0;i<6;i++)
	{
		if(INS_OB_IN_PLAYERMM_RARE[i])
		{
			Bar_MM_RARE_Hp[i].value = INS_OB_IN_PLAYERMM_RARE_Compo[i].X_SIZE;
			Label_MM_RARE_Hp[i].text = DataBaseScript.instance.Get_String_Number_Gold(INS_OB_IN_PLAYERMM_RARE_Compo[i].Hp) +  " / " +  DataBaseScript.instance.Get_String_Number_Gold(INS_OB_IN_PLAYERMM_RARE_Compo[i].Hp_Max);
		}
		else
		{
			Bar_MM_RARE_Hp[i].value = 0f;
			Label_MM_RARE_Hp[i].text = "0 / 0";
			
		}
	}
	
	}

	/// <summary>
	/// Reads the background, weather, obstacle and music numbers from the stage table for mode 0,
	/// 1, 2 or 4 at row numb_. For any other mode the fields keep their previous values, but the
	/// music and scene objects are still reapplied.
	/// </summary>
	public void SetMap(int mode_, int numb_)
	{
	if(mode_==0)
	{
	BG = DataTableManager.Instance.refAdv_0[numb_].STAGE_BG_MAP;
	BG_WEATHER = DataTableManager.Instance.refAdv_0[numb_].STAGE_BG_WEATHER;
	BG_OBSTACLE = DataTableManager.Instance.refAdv_0[numb_].STAGE_OBSTACLE;
	BG_BGM = DataTableManager.Instance.refAdv_0[numb_].STAGE_BGM;
	}
	else if(mode_ == 1)
	{
	BG = DataTableManager.Instance.refAdv_1[numb_].STAGE_BG_MAP;
	BG_WEATHER = DataTableManager.Instance.refAdv_1[numb_].STAGE_BG_WEATHER;
	BG_OBSTACLE = DataTableManager.Instance.refAdv_1[numb_].STAGE_OBSTACLE;
	BG_BGM = DataTableManager.Instance.refAdv_1[numb_].STAGE_BGM;
	}
	else if(mode_ == 2)
	{
	BG = DataTableManager.Instance.refAdv_2[numb_].STAGE_BG_MAP;
	BG_WEATHER = DataTableManager.Instance.refAdv_2[numb_].STAGE_BG_WEATHER;
	BG_OBSTACLE = DataTableManager.Instance.refAdv_2[numb_].STAGE_OBSTACLE;
	BG_BGM = DataTableManager.Instance.refAdv_2[numb_].STAGE_BGM;
	}
	else if(mode_ == 4)
	{
	BG = DataTableManager.Instance.refAdv_4[numb_].STAGE_BG_MAP;
	BG_WEATHER = DataTableManager.Instance.refAdv_4[numb_].STAGE_BG_WEATHER;
	BG_OBSTACLE = DataTableManager.Instance.refAdv_4[numb_].STAGE_OBSTACLE;
	BG_BGM = DataTableManager.Instance.refAdv_4[numb_].STAGE_BGM;
	}
	
	
	BGM_MANAGER.instance.SetBgm(BG_BGM);
	
	SetMap_Setting(BG, BG_WEATHER, BG_OBSTACLE);
	
	}
	
	
	/// <summary>
	/// Chooses at most one catchable monster, checking three sources in order and stopping at the
	/// first hit: the legendary finding chance against Rand1, then the stage's GET_MAP_TAMING_PER
	/// against Rand2, then the normal finding chance against the same Rand2. Each roll is 1 to 100
	/// inclusive, so a chance of 100 always hits and 0 never does.
	/// </summary>
	void Check_Taming_Data()
	{
	
	// 몬스터 뽑기.
	int Rand1 = Random.Range(1,101);
	int Rand2 = Random.Range(1,101);
	int Rand3 = Random.Range(1,101);
	// Cleared first, so a stage with no hit leaves the catch steps of Wait_Clear_Go_Forward
	// switched off.
	GameScript_Adv_MMS.instance.Taming_Bool = false;
	
	// 전설 몬스터 먼저 체크.
	if(DataBaseScript.instance.Persent_Legend_Taming_Finding() >= Rand1)
	{
	GameScript_Adv_MMS.instance.Taming_Bool = true;	
	GameScript_Adv_MMS.instance.Taming_Index = DataBaseScript.instance.Get_Index_Draw_Mergemon(5);
	GameScript_Adv_MMS.instance.Taming_Catch_Persent = DataBaseScript.instance.Persent_Taming_By_M_Index(GameScript_Adv_MMS.instance.Taming_Index);
	GameScript_Adv_MMS.instance.Taming_Gem_Price = DataBaseScript.instance.Get_Price_Taming_By_M_Index(GameScript_Adv_MMS.instance.Taming_Index);
	SetUI_Taming_MM_UI();
	}
	else if(GET_MAP_TAMING_PER >= Rand2)
	{
	GameScript_Adv_MMS.instance.Taming_Bool = true;	
	GameScript_Adv_MMS.instance.Taming_Index = GET_MAP_TAMING_INDEX;
	GameScript_Adv_MMS.instance.Taming_Catch_Persent = DataBaseScript.instance.Persent_Taming_By_M_Index(GameScript_Adv_MMS.instance.Taming_Index);
	GameScript_Adv_MMS.instance.Taming_Gem_Price = DataBaseScript.instance.Get_Price_Taming_By_M_Index(GameScript_Adv_MMS.instance.Taming_Index);
	SetUI_Taming_MM_UI();
	}
	// 일반 몬스터
	else if(DataBaseScript.instance.Persent_Normal_Taming_Finding() >= Rand2)
	{
	GameScript_Adv_MMS.instance.Taming_Bool = true;	
	// Integer Random.Range excludes the upper bound, so the pick is an index from 1 to 9.
	GameScript_Adv_MMS.instance.Taming_Index = Random.Range(1,10);
	GameScript_Adv_MMS.instance.Taming_Catch_Persent = DataBaseScript.instance.Persent_Taming_By_M_Index(GameScript_Adv_MMS.instance.Taming_Index);
	GameScript_Adv_MMS.instance.Taming_Gem_Price = DataBaseScript.instance.Get_Price_Taming_By_M_Index(GameScript_Adv_MMS.instance.Taming_Index);
	SetUI_Taming_MM_UI();
	}

	// Free catch chances are reset on every call, whether or not a monster was chosen.
	GameScript_Adv_MMS.instance.Taming_Free_Chance_Now = DataBaseScript.instance.Max_Taming_Egg();
	GameScript_Adv_MMS.instance.Taming_Free_Chance_Max = GameScript_Adv_MMS.instance.Taming_Free_Chance_Now;
	
	}
	
	/// <summary>
	/// Fills the catch preview from GameScript_Adv_MMS.instance.Taming_Index, so it must run after
	/// that index is set. It sets the number label, the mm_ sprite, the frame and glow tinted by
	/// element, and the rarity name and colour from the table's MM_RARE.
	/// </summary>
	void SetUI_Taming_MM_UI()
	{
	
	int Catch_MM_Index = GameScript_Adv_MMS.instance.Taming_Index;
	int Rare_Taming =  DataTableManager.Instance.refMergemon[Catch_MM_Index].MM_RARE;
	
	Color colors = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(GameScript_Adv_MMS.instance.Taming_Index);
	// Indexes below 12 use green instead of their elemental colour.
	if(GameScript_Adv_MMS.instance.Taming_Index < 12)
	{
	colors = Color.green;	
	}
	
	Label_Taming_MM_No.text = "NO."+GameScript_Adv_MMS.instance.Taming_Index;
	
	Sprite_Taming_MM_Frame[0].color = colors;
	Sprite_Taming_MM_Frame[1].color = colors;
		
	Sprite_Taming_MM_Img.spriteName = "mm_" + GameScript_Adv_MMS.instance.Taming_Index;
	
	Sprite_Taming_MM_Frame_Glow.color = colors;

	Label_Taming_MM_Rare.text = ""+DataBaseScript.instance.Get_Name_Rare(Rare_Taming);
	Label_Taming_MM_Rare.color = DataBaseScript.instance.Get_Color_By_Star(Rare_Taming);

	}
	
	/// <summary>
	/// Entry point for a battle wave. It resets the counters, loads the mode's stage row into
	/// levels, enemy indexes and rewards, rolls the random drops, sets HP to 1 over 1, and then
	/// starts the player and enemy spawn coroutines, which run side by side.
	/// </summary>
	public void SetWave_Setting(int gamemode_, int stage_numb_, int[] getmonarray_rare_)
	{
	// Copies the caller's slot list element by element, so later changes to the caller's array do
	// not alter what gets spawned.
	int[] getmonarray_rare = new int[getmonarray_rare_.Length];	
	for(int i=0;i<getmonarray_rare.Length;i++)
	{
		getmonarray_rare[i] = getmonarray_rare_[i];
	}
	/////////////////////////////////////////////////를 플레이어, 적이 공유하여 몬스터를 생성하는 기준.
	// gamemode_ 에 따라 몬스터를 생성한다.
	NowStage = stage_numb_;
	// 고정.
	Csv_Stage = NowStage;
	// Stage numbers of 0 or below are clamped to 1, and the table row follows the clamped value.
	if(NowStage <= 0)
	{
	NowStage = 1;	
	Csv_Stage = NowStage;
	}
	MAX_OUT_PLAYER = 0;
	NOW_DEATH_PLAYER = 0;
	MAX_OUT_ENEMY = 0;
	NOW_DEATH_ENEMY = 0;
	
	INS_INT_OB_IN_PLAYERMM_RARE = 0;
	INS_INT_OB_IN_ENEMYMM = 0;
	
	GETDATA_ARRAY_INDEX_RARE = null;
	GETDATA_ARRAY_INDEX_RARE = getmonarray_rare;
	Game_Mode = gamemode_;
	// 아이템 드롭 증가.
	GET_MAP_ITEM_PLUS_PERSENT = DataBaseScript.instance.Total_Get_Item_Per();
	switch (gamemode_) 
			{
				// Mode 0 is the only mode that offers a stage-specific catch, and it does not roll
				// runes.
				case 0:
				{	
				LV_BOSS_MM = DataTableManager.Instance.refAdv_0[Csv_Stage].STAGE_LV_B;
				BOSS_INDEX = DataTableManager.Instance.refAdv_0[Csv_Stage].STAGE_INDEX_B;
				LV_MM = DataTableManager.Instance.refAdv_0[Csv_Stage].STAGE_LV + LV_PLUS;
				INDEX_MM[0] = DataTableManager.Instance.refAdv_0[Csv_Stage].STAGE_M1;
				INDEX_MM[1] = DataTableManager.Instance.refAdv_0[Csv_Stage].STAGE_M2;
				INDEX_MM[2] = DataTableManager.Instance.refAdv_0[Csv_Stage].STAGE_M3;
				INDEX_MM[3] = DataTableManager.Instance.refAdv_0[Csv_Stage].STAGE_M4;
				INDEX_MM[4] = DataTableManager.Instance.refAdv_0[Csv_Stage].STAGE_M5;
				
				INDEX_MM[5] = DataTableManager.Instance.refAdv_0[Csv_Stage].STAGE_M6;
				INDEX_MM[6] = DataTableManager.Instance.refAdv_0[Csv_Stage].STAGE_M7;
				INDEX_MM[7] = DataTableManager.Instance.refAdv_0[Csv_Stage].STAGE_M8;
				INDEX_MM[8] = DataTableManager.Instance.refAdv_0[Csv_Stage].STAGE_M9;
				INDEX_MM[9] = DataTableManager.Instance.refAdv_0[Csv_Stage].STAGE_M10;
				
				GET_MAP_RUBY = DataTableManager.Instance.refAdv_0[Csv_Stage].STAGE_GETITEM;
				GET_MAP_GOLD = DataTableManager.Instance.refAdv_0[Csv_Stage].STAGE_GETGOLD;
				
				// Only this case calls Check_Taming_Data, which sets Taming_Bool for the clear
				// sequence.
				GET_MAP_TAMING_INDEX = DataTableManager.Instance.refAdv_0[Csv_Stage].STAGE_TAMING_INDEX;
				GET_MAP_TAMING_PER = DataTableManager.Instance.refAdv_0[Csv_Stage].STAGE_TAMING_PER;
				
				// The table ruby and gold amounts are only base values passed through
				// Get_Random_Drop.
				GET_MAP_RUBY = DataBaseScript.instance.Get_Random_Drop(GET_MAP_RUBY);
				GET_MAP_GOLD = DataBaseScript.instance.Get_Random_Drop(GET_MAP_GOLD);
				// 잡을수 있는 아이템.
				Check_Taming_Data();
				// 큐브 지급.
				{					
				 float Rand_Item = Random.Range(0.0f,100.0f);
				 // Crystal chance is Persent_Cristal_Drop plus the bonus share of it, checked
				 // against a 0 to 100 float roll; 8 with a bonus of 25 gives 8 + 2 = 10. A hit
				 // sets GET_CRISTAL_3 to 1, and a miss leaves the field as it was.
				 float PLUS_Per = DataBaseScript.instance.Persent_Cristal_Drop() * GET_MAP_ITEM_PLUS_PERSENT * 0.01f;
				 
				 if(DataBaseScript.instance.Persent_Cristal_Drop() + PLUS_Per >= Rand_Item)
					{
					GET_CRISTAL_3 = 1;
					}
					
				}
				
				{
				 {
					// 알 지급 재설정.
					 for(int i=0;i<GET_EGGS.Length;i++)
						{
						// All six egg slots are zeroed before the roll. At most one egg type is
						// then awarded, as a single egg at the index Get_Egg_Drop_Type returns.
						GET_EGGS[i] = 0;
						}
					 
					 float Rand_Item = Random.Range(0.0f,100.0f);
					 
					 if(DataBaseScript.instance.Persent_Egg_Drop(gamemode_,stage_numb_) >= Rand_Item)
						{
						int getEgg = DataBaseScript.instance.Get_Egg_Drop_Type();
						GET_EGGS[getEgg] = 1;
						}
				 }
					
				}
				
				}
				break;
				
				// Modes 1 and 2 follow mode 0 apart from an added rune roll, and they zero the
				// stage catch fields.
				case 1:
				{	
					
					
				LV_BOSS_MM = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_LV_B;
				BOSS_INDEX = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_INDEX_B;
				LV_MM = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_LV + LV_PLUS;
				INDEX_MM[0] = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_M1;
				INDEX_MM[1] = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_M2;
				INDEX_MM[2] = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_M3;
				INDEX_MM[3] = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_M4;
				INDEX_MM[4] = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_M5;
				
				INDEX_MM[5] = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_M6;
				INDEX_MM[6] = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_M7;
				INDEX_MM[7] = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_M8;
				INDEX_MM[8] = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_M9;
				INDEX_MM[9] = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_M10;
				
				GET_MAP_RUBY = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_GETITEM;
				GET_MAP_GOLD = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_GETGOLD;
				GET_MAP_TAMING_INDEX = 0;
				GET_MAP_TAMING_PER = 0;
				// Rune
				GET_RUNE_STAR_MIN = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_RUNE_MIN;
				GET_RUNE_STAR_MAX = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_RUNE_MAX;
				GET_RUNE_PERSENT = DataTableManager.Instance.refAdv_1[Csv_Stage].STAGE_RUNE_PERSENT;
				// 3가지 - 기본(공),(방),(체)
				GET_RUNE_TYPE = Random.Range(1,4);
				
				GET_MAP_RUBY = DataBaseScript.instance.Get_Random_Drop(GET_MAP_RUBY);
				GET_MAP_GOLD = DataBaseScript.instance.Get_Random_Drop(GET_MAP_GOLD);
				
				{
				// 룬 지급.
				 float Rand_Item = Random.Range(0.0f,100.0f);
				 // Rune chance works like the crystal chance: a table percent of 20 with a bonus
				 // of 50 gives 20 + 10 = 30. A hit draws a star between the table min and max,
				 // derives the grade from the star, and looks up the rune index from star, type
				 // and grade. A miss leaves Bool_Get_Rune and the rune fields untouched.
				 float PLUS_Per = GET_RUNE_PERSENT * GET_MAP_ITEM_PLUS_PERSENT * 0.01f;
				 if(GET_RUNE_PERSENT + PLUS_Per >= Rand_Item)
					{
					 Bool_Get_Rune = true;
					 GET_RUNE_STAR = DataBaseScript.instance.Get_Rune_Star_By_min_max(GET_RUNE_STAR_MIN,GET_RUNE_STAR_MAX);
					 GET_RUNE_GRADE = DataBaseScript.instance.Get_Rune_Grade(GET_RUNE_STAR);
					 GET_MAP_RUNE_INDEX = DataBaseScript.instance.Get_Rune_Index_By_Star_Type_Grade(GET_RUNE_STAR,GET_RUNE_TYPE,GET_RUNE_GRADE);
					}
					
				}
				
				{					
				// 큐브 지급.
				 float Rand_Item = Random.Range(0.0f,100.0f);
				 float PLUS_Per = DataBaseScript.instance.Persent_Cristal_Drop() * GET_MAP_ITEM_PLUS_PERSENT * 0.01f;
				 if(DataBaseScript.instance.Persent_Cristal_Drop() + PLUS_Per >= Rand_Item)
					{
					GET_CRISTAL_3 = 1;
					}
					
				}
				
				
				{
				 {
					 // 알 지급 재설정.
					 for(int i=0;i<GET_EGGS.Length;i++)
						{
						GET_EGGS[i] = 0;
						}
					 
					 float Rand_Item = Random.Range(0.0f,100.0f);
					 
					 if(DataBaseScript.instance.Persent_Egg_Drop(gamemode_,stage_numb_) >= Rand_Item)
						{
						int getEgg = DataBaseScript.instance.Get_Egg_Drop_Type();
						GET_EGGS[getEgg] = 1;
						}
				 }
					
				}
				
				}
				break;
				
				case 2:
				{
				LV_BOSS_MM = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_LV_B;
				BOSS_INDEX = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_INDEX_B;
				LV_MM = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_LV + LV_PLUS;
				INDEX_MM[0] = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_M1;
				INDEX_MM[1] = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_M2;
				INDEX_MM[2] = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_M3;
				INDEX_MM[3] = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_M4;
				INDEX_MM[4] = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_M5;
				
				INDEX_MM[5] = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_M6;
				INDEX_MM[6] = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_M7;
				INDEX_MM[7] = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_M8;
				INDEX_MM[8] = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_M9;
				INDEX_MM[9] = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_M10;
				
				GET_MAP_RUBY = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_GETITEM;
				GET_MAP_GOLD = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_GETGOLD;
				GET_MAP_TAMING_INDEX = 0;
				GET_MAP_TAMING_PER = 0;
				
				// Rune
				GET_RUNE_STAR_MIN = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_RUNE_MIN;
				GET_RUNE_STAR_MAX = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_RUNE_MAX;
				GET_RUNE_PERSENT = DataTableManager.Instance.refAdv_2[Csv_Stage].STAGE_RUNE_PERSENT;
				// 4가지 - 성장(힘),(색),(운),(전)
				GET_RUNE_TYPE = Random.Range(1,5);
				
				GET_MAP_RUBY = DataBaseScript.instance.Get_Random_Drop(GET_MAP_RUBY);
				GET_MAP_GOLD = DataBaseScript.instance.Get_Random_Drop(GET_MAP_GOLD);
				
				{
				// 룬 지급.
				 float Rand_Item = Random.Range(0.0f,100.0f);
				 float PLUS_Per = GET_RUNE_PERSENT * GET_MAP_ITEM_PLUS_PERSENT * 0.01f;
				 if(GET_RUNE_PERSENT + PLUS_Per >= Rand_Item)
					{
					 Bool_Get_Rune = true;
					 GET_RUNE_STAR = DataBaseScript.instance.Get_Rune_Star_By_min_max(GET_RUNE_STAR_MIN,GET_RUNE_STAR_MAX);
					 GET_RUNE_GRADE = DataBaseScript.instance.Get_Rune_Grade(GET_RUNE_STAR);
					 GET_MAP_RUNE_INDEX = DataBaseScript.instance.Get_Rune_Index_By_Star_Type_Grade(GET_RUNE_STAR,GET_RUNE_TYPE,GET_RUNE_GRADE);
					}
					
				}
				
				{			
				// 큐브 지급.
					
				 float Rand_Item = Random.Range(0.0f,100.0f);
				 float PLUS_Per = DataBaseScript.instance.Persent_Cristal_Drop() * GET_MAP_ITEM_PLUS_PERSENT * 0.01f;
				 
				 if(DataBaseScript.instance.Persent_Cristal_Drop() + PLUS_Per >= Rand_Item)
					{
					GET_CRISTAL_3 = 1;
					}
					
				}
				{
				 {
					 // 알 지급 재설정.
					 for(int i=0;i<GET_EGGS.Length;i++)
						{
						GET_EGGS[i] = 0;
						}
					 
					 float Rand_Item = Random.Range(0.0f,100.0f);
					 
					 if(DataBaseScript.instance.Persent_Egg_Drop(gamemode_,stage_numb_) >= Rand_Item)
						{
						int getEgg = DataBaseScript.instance.Get_Egg_Drop_Type();
						GET_EGGS[getEgg] = 1;
						}
				 }
					
				}
				}
				break;
				
				// Tower mode: levels scale with difficulty, there is no boss, no ruby and no
				// random crystal or egg drop. Crystals and eggs are fixed table rewards.
				case 4:
				{
				// PlayerPrefs.GetInt returns 0 when the key is missing, which selects no level
				// bonus.
				Difficult = PlayerPrefs.GetInt("STAGE_DIFFICULT");
				// 증가치
				int PLUS_Level = 0;
				
				int Boss_Lv = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_LV_B;
				// 레벨 증감
				switch (Difficult) 
					{
					case 0:
						PLUS_Level = 0;
						break;
					case 1:
						PLUS_Level = Boss_Lv * 5;
						break;
					case 2:
						PLUS_Level = Boss_Lv * 20;
						break;
					}
				
				LV_BOSS_MM = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_LV_B + PLUS_Level;
				// A zero boss index makes Wait_Make_Enemy_MM skip the boss step.
				BOSS_INDEX = 0;
				LV_MM = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_LV + LV_PLUS + PLUS_Level;
				INDEX_MM[0] = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_M1;
				INDEX_MM[1] = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_M2;
				INDEX_MM[2] = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_M3;
				INDEX_MM[3] = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_M4;
				INDEX_MM[4] = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_M5;
				
				INDEX_MM[5] = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_M6;
				INDEX_MM[6] = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_M7;
				INDEX_MM[7] = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_M8;
				INDEX_MM[8] = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_M9;
				INDEX_MM[9] = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_M10;
				
				GET_MAP_RUBY = 0;
				GET_MAP_GOLD = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_GETGOLD;
				GET_MAP_TAMING_INDEX = 0;
				GET_MAP_TAMING_PER = 0;
				
				// Rune
				GET_RUNE_STAR_MIN = 0;
				GET_RUNE_STAR_MAX = 0;
				GET_RUNE_PERSENT = 0;
				GET_RUNE_TYPE = 0;
				
				GET_MAP_RUBY = 0;
				GET_MAP_GOLD = DataBaseScript.instance.Get_Random_Drop(GET_MAP_GOLD);
				
				{					
				// 큐브 지급.
				 GET_CRISTAL_3 = 0;
				 GET_CRISTAL_4 = 0;
				 GET_CRISTAL_5 = 0;
					
				}
				
				// 알.
				{
				 {
					 // 알 지급 재설정.
					 for(int i=0;i<GET_EGGS.Length;i++)
						{
						GET_EGGS[i] = 0;
						}
					 
				// Fixed rewards are granted only when NowStage is above the Max_Tower record for
				// this difficulty. STAGE_CRI_INDEX picks which of the three crystal fields gets
				// STAGE_CRI_NUMB, and STAGE_EGG_INDEX picks the egg slot, so it must be 0 to 5.
				if(Singleton<DataManager>.Instance.gameData.Max_Tower[Difficult] < NowStage)
				{
				 if(DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_CRI_INDEX == 3)
					{
						GET_CRISTAL_3 = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_CRI_NUMB;
					}
				 if(DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_CRI_INDEX == 4)
					{
						GET_CRISTAL_4 = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_CRI_NUMB;
					}
				 if(DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_CRI_INDEX == 5)
					{
						GET_CRISTAL_5 = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_CRI_NUMB;
					}
				 if(DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_EGG_NUMB > 0)
					{
						GET_EGGS[DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_EGG_INDEX] = DataTableManager.Instance.refAdv_4[Csv_Stage].STAGE_EGG_NUMB;
					}
					
				 }
				}
						
				}
				}
				break;
			}
			
	// Gold bonus from the final gold amount, truncated to int: 200 gold with a 25 percent bonus
	// gives (int)(200 * 25 * 0.01) = 50.
	GET_MAP_GOLD_PLUS = (int)(GET_MAP_GOLD*DataBaseScript.instance.Total_Get_Gold_Per()*0.01f);
	Max_Hp_Player = 1;
	Now_Hp_Player = 1;
	Now_Hp_Enemy = 1;
	Max_Hp_Enemy = 1;
	
	// Both coroutines are started by name with one argument each and run at the same time. Only
	// the player loop sets InBattle when it ends.
	StartCoroutine("Wait_Make_Player_MM_RARE", GETDATA_ARRAY_INDEX_RARE);
	StartCoroutine("Wait_Make_Enemy_MM", INDEX_MM);
	
	}
	
	/// <summary>
	/// Spawns one player unit per nonzero entry, using the entry's position as its slot number. The
	/// trainer plays its attack trigger before each spawn, and a 0.3 second wait follows; zero
	/// entries leave the slot empty and do not wait. The battle counts as started only after the
	/// last entry, so deaths during spawning do not end it.
	/// </summary>
	IEnumerator Wait_Make_Player_MM_RARE(int[] getdata_mon_index_)
	{
	int[]GetMon_Data_Index = getdata_mon_index_;
	INS_INT_OB_IN_PLAYERMM_RARE = 0;
	
	for(int i=0;i < GetMon_Data_Index.Length;i++)
	{		
		Term_Make = 0.5f;
	
		if(GetMon_Data_Index[i] != 0)
		{
	    Animator_Trainer.SetTrigger("attack");
		
		Term_Make = 0.2f;
		int Data_Index = GetMon_Data_Index[i];
		// Integer range -4 to -1, so the unit's y in Make_Player_MM_RARE_By_Index is between 1.3
		// and 2.2.
		int Rand_Depth = Random.Range(-4,0);
		Make_Player_MM_RARE_By_Index(Data_Index,i,Rand_Depth);
		Term_Make = 0.3f;
		}
		
		else
		{
		Term_Make = 0.0f;
		}
		
		yield return new WaitForSeconds(Term_Make);
		
	}
	
	InBattle = true;
	DataStreamManager.instance.InBattle = true;
	}
	
	/// <summary>
	/// Creates the prefab for index_ in slot egg_numb at Pos_P_MM's x, a y from the depth, and z 0;
	/// depth -3 gives y = 1 + 0.3 * 3 = 1.9. The object receives its depth, index and slot by
	/// SendMessage, its Player_Mergemon is cached for the UI, a spawn effect plays at the same
	/// point, and both spawn counters rise.
	/// </summary>
	public void Make_Player_MM_RARE_By_Index(int index_, int egg_numb, int Rand_Depth_)
	{
	Vector3 Obs_p = new Vector3(0.0f,0.0f,0.0f);
	
	float Real_Depth = 1.0f + (0.3f*Rand_Depth_*-1.0f);
	float Dis_x = Pos_P_MM.position.x;
	Obs_p = new Vector3(Dis_x,Real_Depth,0.0f);
	
	INS_OB_IN_PLAYERMM_RARE[egg_numb] = Instantiate(ItemManager.instance.OB_PLAYER_MERGEMON[index_],Obs_p,this.transform.rotation) as GameObject;
	INS_OB_IN_PLAYERMM_RARE[egg_numb].SendMessage("Set_Depth",Rand_Depth_,SendMessageOptions.DontRequireReceiver);
	INS_OB_IN_PLAYERMM_RARE[egg_numb].SendMessage("Set_Index",index_,SendMessageOptions.DontRequireReceiver);
	INS_OB_IN_PLAYERMM_RARE[egg_numb].SendMessage("Set_Egg_Numb",egg_numb,SendMessageOptions.DontRequireReceiver);
	
	INS_OB_IN_PLAYERMM_RARE_Compo[egg_numb] = INS_OB_IN_PLAYERMM_RARE[egg_numb].GetComponent<Player_Mergemon>();
	
	Instantiate(EffectManager_Game.instance.Effect_1[2],Obs_p,this.transform.rotation);
	
	INS_INT_OB_IN_PLAYERMM_RARE++;
	MAX_OUT_PLAYER++;
	}
	
	/// <summary>
	/// Spawns the enemy wave in list order with the prefab family chosen by Game_Mode, waiting 0.3
	/// seconds after each spawned unit and none after a 0 entry. In mode 4 the enemy trainer plays
	/// its attack trigger first. After the list, a boss follows if BOSS_INDEX is nonzero and the
	/// mode is 0, 1 or 2.
	/// </summary>
	IEnumerator Wait_Make_Enemy_MM(int[] getdata_mon_index_)
	{
	int[]GetMon_Data_Index = getdata_mon_index_;
	
	for(int i=0;i < GetMon_Data_Index.Length;i++)
	{		
		Term_Make = 0.5f;
		if(GetMon_Data_Index[i] != 0)
		{
		Term_Make = 0.1f;
		int Data_Index = GetMon_Data_Index[i];
		
		if(Game_Mode == 0)
		{
		Make_Enemy_MM_By_Index(Data_Index);
		}
		else if(Game_Mode == 1)
		{
		Make_Enemy_MM_By_Index_Golem(Data_Index);
		}
		else if(Game_Mode == 2)
		{
		Make_Enemy_MM_By_Index_Ancient(Data_Index);
		}
		else if(Game_Mode == 4)
		{
		Animation_Enemy_Trainer.SetTrigger("attack");
		Make_Enemy_MM_By_Index_Tower(Data_Index);
		}
		
		Term_Make = 0.3f;
		}
		
		else
		{
		Term_Make = 0f;
		}
		
		
		yield return new WaitForSeconds(Term_Make);
		
	}
	
	if(BOSS_INDEX != 0)
	{
		if(Game_Mode == 0)
		{
		Make_Enemy_MM_By_Index_Boss(BOSS_INDEX);
		}
		else if(Game_Mode == 1)
		{
		Make_Enemy_MM_By_Index_Boss_Golem(BOSS_INDEX);
		}
		else if(Game_Mode == 2)
		{
		Make_Enemy_MM_By_Index_Boss_Ancient(BOSS_INDEX);
		}
	}
		
	}
	
	/// <summary>
	/// Normal mode-0 enemy at Pos_E_MM's x. The integer depth -5 to 0 puts y between 1.0 and 2.5.
	/// The object is stored at the next free index of INS_OB_IN_ENEMYMM, and then both counters
	/// rise.
	/// </summary>
	public void Make_Enemy_MM_By_Index(int index_)
	{
	Vector3 Obs_p = new Vector3(0.0f,0.0f,0.0f);
	
	int R_D = Random.Range(-5,1);
	float Real_Depth = 1.0f + (0.3f*R_D*-1.0f);
	float Dis_x = Pos_E_MM.position.x;
	Obs_p = new Vector3(Dis_x,Real_Depth,0.0f);
	
	INS_OB_IN_ENEMYMM[INS_INT_OB_IN_ENEMYMM] = Instantiate(ItemManager.instance.OB_ENEMY_MERGEMON[index_],Obs_p,this.transform.rotation) as GameObject;
	INS_OB_IN_ENEMYMM[INS_INT_OB_IN_ENEMYMM].SendMessage("Set_Depth",R_D,SendMessageOptions.DontRequireReceiver);
	INS_OB_IN_ENEMYMM[INS_INT_OB_IN_ENEMYMM].SendMessage("Set_Index",index_,SendMessageOptions.DontRequireReceiver);
	
	INS_INT_OB_IN_ENEMYMM++;
	MAX_OUT_ENEMY++;
	}
	
	/// <summary>
	/// Boss at a fixed depth of -2, so y is 1.6. It counts toward MAX_OUT_ENEMY, so clearing the
	/// wave needs one more Death_Enemy call for it.
	/// </summary>
	public void Make_Enemy_MM_By_Index_Boss(int index_)
	{
	Vector3 Obs_p = new Vector3(0.0f,0.0f,0.0f);
	
	int R_D = -2;
	float Real_Depth = 1.0f + (0.3f*R_D*-1.0f);
	float Dis_x = Pos_E_MM.position.x;
	Obs_p = new Vector3(Dis_x,Real_Depth,0.0f);
	
	INS_OB_IN_ENEMYMM_BOSS = Instantiate(ItemManager.instance.OB_BOSS_ENEMY_MERGEMON[index_],Obs_p,this.transform.rotation) as GameObject;
	INS_OB_IN_ENEMYMM_BOSS.SendMessage("Set_Depth",R_D,SendMessageOptions.DontRequireReceiver);
	INS_OB_IN_ENEMYMM_BOSS.SendMessage("Set_Index_Boss",index_,SendMessageOptions.DontRequireReceiver);
	// Normal 과 합산.
	INS_INT_OB_IN_ENEMYMM++;
	MAX_OUT_ENEMY++;
	}
	
	
	/// <summary>
	/// Tower enemies use the boss prefab list and receive Set_Index_Boss. They stand at
	/// Pos_E_MM_Tower, are scaled to half size, and a spawn effect plays at their point.
	/// </summary>
	public void Make_Enemy_MM_By_Index_Tower(int index_)
	{
	Vector3 Obs_p = new Vector3(0.0f,0.0f,0.0f);
	
	int R_D = Random.Range(-5,1);
	float Real_Depth = 1.0f + (0.3f*R_D*-1.0f);
	float Dis_x = Pos_E_MM_Tower.position.x;
	Obs_p = new Vector3(Dis_x,Real_Depth,0.0f);
	
	INS_OB_IN_ENEMYMM[INS_INT_OB_IN_ENEMYMM] = Instantiate(ItemManager.instance.OB_BOSS_ENEMY_MERGEMON[index_],Obs_p,this.transform.rotation) as GameObject;
	INS_OB_IN_ENEMYMM[INS_INT_OB_IN_ENEMYMM].SendMessage("Set_Depth",R_D,SendMessageOptions.DontRequireReceiver);
	INS_OB_IN_ENEMYMM[INS_INT_OB_IN_ENEMYMM].SendMessage("Set_Index_Boss",index_,SendMessageOptions.DontRequireReceiver);
	INS_OB_IN_ENEMYMM[INS_INT_OB_IN_ENEMYMM].transform.localScale = new Vector3(0.5f,0.5f,0.5f);
	
	Instantiate(EffectManager_Game.instance.Effect_1[2],Obs_p,this.transform.rotation);
	
	INS_INT_OB_IN_ENEMYMM++;
	MAX_OUT_ENEMY++;
	}
	
	////////////////////////////////////
	
	
	public void Make_Enemy_MM_By_Index_Golem(int index_)
	{
	// Same placement and bookkeeping as Make_Enemy_MM_By_Index, using the small golem prefab list.
	Vector3 Obs_p = new Vector3(0.0f,0.0f,0.0f);
	
	int R_D = Random.Range(-5,1);
	float Real_Depth = 1.0f + (0.3f*R_D*-1.0f);
	float Dis_x = Pos_E_MM.position.x;
	Obs_p = new Vector3(Dis_x,Real_Depth,0.0f);
	
	INS_OB_IN_ENEMYMM[INS_INT_OB_IN_ENEMYMM] = Instantiate(ItemManager.instance.OB_BOSS_ENEMY_GOLEM_Small[index_],Obs_p,this.transform.rotation) as GameObject;
	INS_OB_IN_ENEMYMM[INS_INT_OB_IN_ENEMYMM].SendMessage("Set_Depth",R_D,SendMessageOptions.DontRequireReceiver);
	INS_OB_IN_ENEMYMM[INS_INT_OB_IN_ENEMYMM].SendMessage("Set_Index",index_,SendMessageOptions.DontRequireReceiver);

	INS_INT_OB_IN_ENEMYMM++;
	MAX_OUT_ENEMY++;
	}
	
	/// <summary>
	/// Golem and ancient bosses use depth -6, giving y = 1 + 0.3 * 6 = 2.8.
	/// </summary>
	public void Make_Enemy_MM_By_Index_Boss_Golem(int index_)
	{
	Vector3 Obs_p = new Vector3(0.0f,0.0f,0.0f);
	
	int R_D = -6;
	float Real_Depth = 1.0f + (0.3f*R_D*-1.0f);
	float Dis_x = Pos_E_MM.position.x;
	Obs_p = new Vector3(Dis_x,Real_Depth,0.0f);
	
	INS_OB_IN_ENEMYMM_BOSS = Instantiate(ItemManager.instance.OB_BOSS_ENEMY_GOLEM[index_],Obs_p,this.transform.rotation) as GameObject;
	INS_OB_IN_ENEMYMM_BOSS.SendMessage("Set_Depth",R_D,SendMessageOptions.DontRequireReceiver);
	INS_OB_IN_ENEMYMM_BOSS.SendMessage("Set_Index_Boss",index_,SendMessageOptions.DontRequireReceiver);
	// Normal 과 합산.
	INS_INT_OB_IN_ENEMYMM++;
	MAX_OUT_ENEMY++;
	}
	
	////////////////////////////////////
	
	public void Make_Enemy_MM_By_Index_Ancient(int index_)
	{
	// Same placement and bookkeeping as Make_Enemy_MM_By_Index, using the small ancient prefab
	// list.
	Vector3 Obs_p = new Vector3(0.0f,0.0f,0.0f);
	
	int R_D = Random.Range(-5,1);
	float Real_Depth = 1.0f + (0.3f*R_D*-1.0f);
	float Dis_x = Pos_E_MM.position.x;
	Obs_p = new Vector3(Dis_x,Real_Depth,0.0f);
	
	INS_OB_IN_ENEMYMM[INS_INT_OB_IN_ENEMYMM] = Instantiate(ItemManager.instance.OB_BOSS_ENEMY_ANCIENT_Small[index_],Obs_p,this.transform.rotation) as GameObject;
	INS_OB_IN_ENEMYMM[INS_INT_OB_IN_ENEMYMM].SendMessage("Set_Depth",R_D,SendMessageOptions.DontRequireReceiver);
	INS_OB_IN_ENEMYMM[INS_INT_OB_IN_ENEMYMM].SendMessage("Set_Index",index_,SendMessageOptions.DontRequireReceiver);

	INS_INT_OB_IN_ENEMYMM++;
	MAX_OUT_ENEMY++;
	}
	
	public void Make_Enemy_MM_By_Index_Boss_Ancient(int index_)
	{
	Vector3 Obs_p = new Vector3(0.0f,0.0f,0.0f);
	
	int R_D = -6;
	float Real_Depth = 1.0f + (0.3f*R_D*-1.0f);
	float Dis_x = Pos_E_MM.position.x;
	Obs_p = new Vector3(Dis_x,Real_Depth,0.0f);
	
	INS_OB_IN_ENEMYMM_BOSS = Instantiate(ItemManager.instance.OB_BOSS_ENEMY_ANCIENT[index_],Obs_p,this.transform.rotation) as GameObject;
	INS_OB_IN_ENEMYMM_BOSS.SendMessage("Set_Depth",R_D,SendMessageOptions.DontRequireReceiver);
	INS_OB_IN_ENEMYMM_BOSS.SendMessage("Set_Index_Boss",index_,SendMessageOptions.DontRequireReceiver);
	// Normal 과 합산.
	INS_INT_OB_IN_ENEMYMM++;
	MAX_OUT_ENEMY++;
	}
	
	
	/// <summary>
	/// Hands each number to its scene object's SetOb handler; an object without one ignores it.
	/// </summary>
	void SetMap_Setting(int bg_numb_, int bg_weather_, int bg_obstacle_)
	{
	OB_BG_IMG.SendMessage("SetOb", bg_numb_,SendMessageOptions.DontRequireReceiver);
	OB_WEATHER_IMG.SendMessage("SetOb", bg_weather_,SendMessageOptions.DontRequireReceiver);
	OB_OBSTACLE_IMG.SendMessage("SetOb", bg_obstacle_,SendMessageOptions.DontRequireReceiver);
	}
	
	
	/// <summary>
	/// Spawns one egg object for each egg type with a positive count, at the enemy spawn point. A
	/// tower count above 1 still shows a single object.
	/// </summary>
	void DropItems_View()
	{
		for (int i=0; i< 6; i ++)
		{
			if(GET_EGGS[i] > 0)
			{
			 Instantiate(ItemManager.instance.Item_Eggs[i], Pos_E_MM.transform.position, transform.rotation);
			}
		}
		
		
	}
	
	/// <summary>
	/// Runs after every death report while InBattle is set. When enemy deaths reach the spawned
	/// enemy count, it raises the clear counters, sets State_UI 6, starts the clear sequence and
	/// shows eggs. When player deaths reach the player spawn count, it sets State_UI 5 and starts
	/// the fail sequence.
	/// </summary>
	void Check_Clear_Over()
	{
	if(InBattle)
	{
	if (NOW_DEATH_ENEMY >= MAX_OUT_ENEMY)
	{
	Singleton<DataManager>.Instance.gameData.Infor_Clear_Number ++;
	Singleton<DataManager>.Instance.gameData.Total_Clear_Number ++;
	Debug.Log ("CLEAR");
	InBattle = false;
	DataStreamManager.instance.InBattle = InBattle;
	GameScript_Adv_MMS.instance.State_UI = 6;
	
	StartCoroutine("Wait_Clear_Go_Forward");
	DropItems_View();
	
		if(Game_Mode == 4)
		{
		Animation_Enemy_Trainer.SetTrigger("death");	
		}
		
	}	
	if(NOW_DEATH_PLAYER >= MAX_OUT_PLAYER)
	{
	Debug.Log ("FAIL");
	InBattle = false;
	DataStreamManager.instance.InBattle = InBattle;
	GameScript_Adv_MMS.instance.State_UI = 5;
	
	StartCoroutine("Wait_Fail_Go_Back");
	Animator_Trainer.SetTrigger("death");
	}	
	}
	}
	
	/// <summary>
	/// Clear timeline in scaled seconds. At 1, when Taming_Bool is set, a black fade plays and the
	/// catchable monster appears dark. At 2 all battle units are told to end. At 4 State_UI becomes
	/// 7 and the catchable monster is made, with time doubled if option_fast is 1. At 6 the music
	/// stops and State_UI becomes 10 with music 2 for a catch, or 9 otherwise. WaitForSeconds
	/// follows Time.timeScale, so at double speed the last wait takes one real second.
	/// </summary>
	IEnumerator Wait_Clear_Go_Forward()
	{
	yield return new WaitForSeconds(1f);
		
	if(GameScript_Adv_MMS.instance.Taming_Bool)
	{
		Instantiate(FX_UI_BLACK_FADE);
		GameScript_Adv_MMS.instance.State_UI = 7;
		GameScript_Adv_MMS.instance.Make_Catchble_Mergemon_Black();
	}
			
	yield return new WaitForSeconds(1f);
	
	if(GameScript_Adv_MMS.instance.Taming_Bool)
	{
	Destory_All_Battle_Mergemon();
	}
	
	yield return new WaitForSeconds(2f);
	GameScript_Adv_MMS.instance.State_UI = 7;
			
	if(GameScript_Adv_MMS.instance.Taming_Bool)
	{
		Instantiate(FX_EMOTE, Animator_Trainer.gameObject.transform.position,transform.rotation);
		GameScript_Adv_MMS.instance.Make_Catchble_Mergemon();
		if(PlayerPrefs.GetInt("option_fast") == 1)
		{
			Time.timeScale = 2.0f;
		}
	}
			
	yield return new WaitForSeconds(2.0f); 
	BGM_MANAGER.instance.Bgm_Off();
		
	if(GameScript_Adv_MMS.instance.Taming_Bool)
	{
	GameScript_Adv_MMS.instance.State_UI = 10;
		
	BGM_MANAGER.instance.SetBgm(2);
	}
	else
	{
	GameScript_Adv_MMS.instance.State_UI = 9;
	}
	}
	
	/// <summary>
	/// After three scaled seconds the music stops and State_UI moves to 8.
	/// </summary>
	IEnumerator Wait_Fail_Go_Back()
	{
	yield return new WaitForSeconds(3f);
	BGM_MANAGER.instance.Bgm_Off();
	GameScript_Adv_MMS.instance.State_UI = 8;
	}
	
	
	/// <summary>
	/// Asks every live player, enemy and boss object to end itself; missing or destroyed entries
	/// are skipped. These SendMessage calls require a receiver, so each such object needs a
	/// Destory_Stage_End handler.
	/// </summary>
	public void Destory_All_Battle_Mergemon()
	{
		for(int i=0;i < INS_OB_IN_PLAYERMM_RARE.Length;i++)
		{
			if(INS_OB_IN_PLAYERMM_RARE[i])
			{
			INS_OB_IN_PLAYERMM_RARE[i].SendMessage("Destory_Stage_End");
			}
		}
		for(int i=0;i < INS_OB_IN_PLAYERMM.Length;i++)
		{
			if(INS_OB_IN_PLAYERMM[i])
			{
			INS_OB_IN_PLAYERMM[i].SendMessage("Destory_Stage_End");
			}
		}
		
		for(int i=0;i < INS_OB_IN_ENEMYMM.Length;i++)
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
	
	/// <summary>
	/// Called once per player unit death; the check uses the updated count.
	/// </summary>
	public void Death_Player()
	{
	NOW_DEATH_PLAYER++;
	Check_Clear_Over();
	}
	
	/// <summary>
	/// Only forwards the slot number to GameScript_Adv_MMS; it does not count a death.
	/// </summary>
	public void Death_Player_Index(int index_numb_)
	{
	GameScript_Adv_MMS.instance.togray_screen_Monster(index_numb_);
	}
	
	/// <summary>
	/// The clear check runs before the kill statistics rise, so the last kill is counted after the
	/// clear sequence has started.
	/// </summary>
	public void Death_Enemy()
	{
	NOW_DEATH_ENEMY++;
	Check_Clear_Over();
	
	Singleton<DataManager>.Instance.gameData.Infor_Kill_Monster++;
	Singleton<DataManager>.Instance.gameData.Total_Kill_Monster++;
	}
	
	
	/// <summary>
	/// Both UI passes run every frame, including outside battle.
	/// </summary>
	void Update ()
	{
	SetHP_Bars();
	Stream_Skill_Bar();
	}
	
	/// <summary>
	/// Fires slot numb_'s skill only during battle, and only when the slot's unit exists and
	/// Stream_Skill_Bar marked its charge full on the latest frame. It also plays UI effect 0.
	/// </summary>
	void to_mm_skill(int numb_)
	{
	if(InBattle)
	{	
		if(INS_OB_IN_PLAYERMM_RARE[numb_] && Skill_MM_Rare_On[numb_])
		{
		INS_OB_IN_PLAYERMM_RARE[numb_].SendMessage("Use_Skill",SendMessageOptions.DontRequireReceiver);
		UIEF_Battle_Script.instance.Make_UI_Effect(0);
		}
	}
	}
	

/// <summary>
/// For each of six slots with a unit, shows the skill widget, sets its bar to SKILL_P_STREAM over
/// SKILL_P_PERSENT, and turns on the ready marker and flag once that ratio reaches 1. Empty slots
/// hide the widget and clear the flag, so to_mm_skill refuses them.
/// </summary>
void Stream_Skill_Bar()
{

for(int i=0;i<6;i++)
	{	
	if(INS_OB_IN_PLAYERMM_RARE[i])
	{
	OB_MM_RARE_SKILL[i].SetActive(true);
	Skill_MM_Rare_Float[i] = INS_OB_IN_PLAYERMM_RARE_Compo[i].SKILL_P_STREAM / INS_OB_IN_PLAYERMM_RARE_Compo[i].SKILL_P_PERSENT;
	Bar_MM_RARE_SKILL[i].value = Skill_MM_Rare_Float[i];
	
		if(Skill_MM_Rare_Float[i] >= 1.0f)
		{
		SKILL_ON_MM_RARE[i].SetActive(true);
		Skill_MM_Rare_On[i] = true;
		}
		else
		{
		SKILL_ON_MM_RARE[i].SetActive(false);
		Skill_MM_Rare_On[i] = false;
		}
	}
	else
	{
	OB_MM_RARE_SKILL[i].SetActive(false);
	Skill_MM_Rare_On[i] = false;
	}	
	}

}

	
}
