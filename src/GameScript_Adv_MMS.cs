/*
 * Runs the interface side of one adventure battle scene. It reads the chosen mode and stage from
 * PlayerPrefs, shows a ready panel for four seconds, fills the header and the six party slots,
 * then hands the map and party to GameScript_Adv_Battle. Every frame, Update reapplies the panel
 * set picked by the integer State_UI, which other scripts and this class's button handlers change,
 * and it also advances the trainer-skill cooldowns. Taming buttons spend free chances or gems and
 * spawn egg prefabs. Entering the clear state (9) pulls the rewards from the battle script once,
 * lays them out, adds them to the saved game data and saves; the gem balance and cooldown progress
 * are held locally from load until that save.
 */
using UnityEngine;
using System.Collections;

public class GameScript_Adv_MMS : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake; other scripts, and this class's own taming handlers, reach the scene's
	/// instance through it.
	/// </summary>
	public static GameScript_Adv_MMS	instance;

	//상단바
	public UILabel Label_Mode_Stage;
	public UISprite Sprite_Color_Mode_Stage;
	public UILabel Label_Mode_Stage_Clear;
	public UISprite Sprite_Color_Mode_Stage_Clear;
	/// <summary>
	/// Read from the PlayerPrefs key "MODE". PlayerData_Save_Adv branches on values 0 to 4 to pick
	/// which ticket, record and ranking it updates.
	/// </summary>
	public int				GAME_MODE;

	public int				GAME_NUMB;
	public bool				GameEnd;

	//게임상태
	[HideInInspector]
	public int				State_UI;
	public GameObject		UI_START;
	public GameObject		UI_GAME;
	public GameObject		UI_PAUSE;
	public GameObject		UI_CLEAR_WAIT;
	public GameObject		UI_OVER_WAIT;
	public GameObject		UI_CLEAR;
	public GameObject		UI_OVER;
	public GameObject		UI_TAMING_CHECK;
	public GameObject		UI_TAMING_ING;

	//트레이너 상단상태
	public UILabel		Label_Lv_Trainer;
	public UISprite		Sprite_Bar_Trainer_Exp;
	public UISprite		Sprite_Trainer_Skin;
	/// <summary>
	/// Now_Exp and Need_Exp are set only in SetUI_Once, where their ratio fills the trainer
	/// experience bar.
	/// </summary>
	float				Now_Exp;
	float				Need_Exp;

	/// <summary>
	/// These reward totals stay zero until SetData_Down_GetItems copies them from the battle script
	/// on clear. PlayerData_Save_Adv then adds them to the saved data.
	/// </summary>
	int					GetGold;
	int					GetRuby;
	int					GetCristal_3;
	int					GetCristal_4;
	int					GetCristal_5;
	/// <summary>
	/// A value of 0 means no monster was won. Catch_Mergemon sets it from Taming_Index, and values
	/// below 12 take the warehouse path when rewards are saved.
	/// </summary>
	public int			GetMergemon_Index;
	/// <summary>
	/// Set in SetUI_Down_GetItems and read later by SetPosition_Get_Item, so the layout depends on
	/// the egg scan running first.
	/// </summary>
	bool				get_eggs_bool;
	public int			GetRune_Index;
	/// <summary>
	/// Local gem balance, loaded in PlayerData_Load_Adv. The gem taming button lowers it, and it is
	/// written back to gameData.Gem only in PlayerData_Save_Adv.
	/// </summary>
	int					Gem_Now;


	//결과창 아이템들
	public UILabel		Label_Get_Gold;
	public UILabel		Label_Get_Ruby;
	public UILabel		Label_Get_Cristal_3;
	public UILabel		Label_Get_Cristal_4;
	public UILabel		Label_Get_Cristal_5;
	public UISprite		Sprite_Get_Mergemon;
	public UISprite[]	Sprite_Flame_Get_Mergemon;
	public UI2DSprite	Sprite_Glow_Get_Mergemon;
	public UISprite		Sprite_Get_Rune;
	public UISprite[]	Sprite_Flame_Get_Rune;
	public GameObject   OB_Star_Get_Rune;
	public UI2DSprite	Sprite_Glow_Get_Rune;
	public UILabel		Label_Rare_Rune;
	public UISprite		Sprite_Get_Eggs;
	public UISprite[]	Sprite_Flame_Get_Eggs;
	public UI2DSprite	Sprite_Glow_Get_Eggs;
	public UILabel		Label_Get_Eggs_numb;

	//결과창 아이템오브젝트
	public GameObject	OBUI_GET_ITEM_GOLD;
	public GameObject	OBUI_GET_ITEM_RUBY;
	public GameObject	OBUI_GET_ITEM_RUNE;
	public GameObject	OBUI_GET_ITEM_CRISTAL_3;
	public GameObject	OBUI_GET_ITEM_CRISTAL_4;
	public GameObject	OBUI_GET_ITEM_CRISTAL_5;
	public GameObject	OBUI_GET_ITEM_MERGEMON;
	public GameObject	OBUI_GET_ITEM_EGGS;
	/// <summary>
	/// Slots 0 to 7 are positioned in this order: gold, ruby, the three crystal types, monster,
	/// eggs, rune.
	/// </summary>
	public GameObject[]	OBUI_GET_POS_SETTING;

	public GameObject	BTN_TOBAG;


	// 몬스터 클릭
	Ray ray;
	RaycastHit2D hit;

	public GameObject[] TOP_UI_POS;
	public GameObject TOP_ADS_UIOB;

	public UISprite	Sprite_AutoSkill;
	public UILabel	Label_AutoSkill;
	public GameObject BTN_AUTOSKILL;

	//잡기
	public int		Taming_Free_Chance_Now;
	public int 		Taming_Free_Chance_Max;
	public int		Taming_Gem_Price;
	public bool 	Taming_Bool;
	public int		Taming_Index;
	public float	Taming_Catch_Persent;

	GameObject OB_TAMING_BLACK;

	[HideInInspector]
	public bool Viewed_Video;
	
	public GameObject BTN_VIDEO_PLUS_TAMING;
	public UILabel	Label_Now_Gem;
	public UILabel	Label_Taming_Price_Free;
	public UILabel	Label_Taming_Price_Gem;
	public UISprite	Sprite_Btn_Taming_Free;
	public UISprite	Sprite_Btn_Taming_Gem;



	/// <summary>
	/// When INAPP[4] is 0, the top widgets are pushed down 105 units and TOP_ADS_UIOB is shown; for
	/// any other value they sit at the origin and that object is hidden.
	/// </summary>
	public void Set_TopUI_Pos()
	{
		if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0)
		{
			for (int i = 0; i < TOP_UI_POS.Length; i++)
			{
				TOP_UI_POS[i].transform.localPosition = new Vector3(0f, -105f, 0f);
			}
			TOP_ADS_UIOB.SetActive(true);
		}
		else
		{
			for (int i = 0; i < TOP_UI_POS.Length; i++)
			{
				TOP_UI_POS[i].transform.localPosition = new Vector3(0f, 0f, 0f);
			}
			TOP_ADS_UIOB.SetActive(false);
		}
	}




	/// <summary>
	/// Refreshes the taming panel: gem balance, free-chance text such as "(2 / 3)", gem price, and
	/// dimmed buttons when a choice cannot be afforded. The video button is hidden first, then
	/// shown again only in the branch below.
	/// </summary>
	public void Check_UI_Taming()
	{
		Label_Now_Gem.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Gem_Now);
		Label_Taming_Price_Free.text = DataTableManager.Instance.GetLanguageData( 57 ) + " (" +Taming_Free_Chance_Now + " / " +Taming_Free_Chance_Max + ")";
		Label_Taming_Price_Gem.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Taming_Gem_Price);

		BTN_VIDEO_PLUS_TAMING.SetActive(false);
		if (Taming_Free_Chance_Now > 0)
		{
			Sprite_Btn_Taming_Free.alpha = 1f;
			Label_Taming_Price_Free.color = Color.white;
		}
		else
		{
			Sprite_Btn_Taming_Free.alpha = 0.3f;
			Label_Taming_Price_Free.color = Color.red;
			// The video offer appears only when no free chance is left, no video has been watched
			// yet, and the ad service reports a video ready to play.
			if (!Viewed_Video)
			{
				if (Adunion4Unity.Instance.IsVideoReadyPlay())
				{
					BTN_VIDEO_PLUS_TAMING.SetActive(true);
				}
				else
				{
					BTN_VIDEO_PLUS_TAMING.SetActive(false);
				}
			}
		}

		// The gem button is fully opaque only when the balance covers the price; for example, 40
		// gems against a price of 50 gives alpha 0.3.
		if (Gem_Now >= Taming_Gem_Price)
		{
			Sprite_Btn_Taming_Gem.alpha = 1f;
		}
		else
		{
			Sprite_Btn_Taming_Gem.alpha = 0.3f;
		}
	}

	public void ToVideo_Taming_Plus()
	{
		UnityAds_MMS.instance.ViewViedeo_Taming_Plus();
	}

	/// <summary>
	/// Callback after the taming video has played. It grants one free chance, then redraws the
	/// panel; because Viewed_Video is now set, the video button stays hidden.
	/// </summary>
	public void End_Video_Taming_Plus()
	{
		Taming_Free_Chance_Now = Taming_Free_Chance_Now + 1;
		Viewed_Video = true;
		Check_UI_Taming();
	}


	//타이머
	public float[] Coldtime_Skill_Stream = new float[6];
	/// <summary>
	/// Cooldown lengths per skill index, filled for indices 1 to 5 by Set_Trainer_Skill_Data. The
	/// matching Coldtime_Skill_Stream entry counts elapsed time toward these values.
	/// </summary>
	float[] Coldtime_Skill = new float[6];
	[HideInInspector]
	public float[] Trainer_Skill_Val = new float[6];
	
	public GameObject[] BTN_TRAINER_SKILL = new GameObject[6];
	public GameObject[] TRAINER_SKILL_ON = new GameObject[6];
	public UISprite[] Sprite_Bar_Trainer_Skill = new UISprite[6];
	public UISprite[] Sprite_Trainer_Skill_Icon = new UISprite[6];

	//몬스터 상단상태
	public UISprite[]	Sprite_Monster_Rare = new UISprite[6];
	public UISprite[]	Sprite_Monster_Rare_Flame_1 = new UISprite[6];
	public UISprite[]	Sprite_Monster_Rare_Flame_2 = new UISprite[6];
	public GameObject[]	UI_Monster_Rare_Active = new GameObject[6];
	public GameObject[]	UI_Monster_Rare_DeActive = new GameObject[6];
	public GameObject[]	UI_Monster_Rare_Star = new GameObject[6];
	public UILabel[]	Label_Monster_Rare_Lv = new UILabel[6];
	public UILabel[]	Label_Monster_Rare_Plus = new UILabel[6];
	//몬스터 중단상태
	public UISprite[]	Sprite_Monster_Rare_Middle = new UISprite[6];
	public UISprite[]	Sprite_Monster_Rare_Flame_1_Middle = new UISprite[6];
	public UISprite[]	Sprite_Monster_Rare_Flame_2_Middle = new UISprite[6];
	public GameObject[]	UI_Monster_Rare_DeActive_Middle = new GameObject[6];

	public UISprite[]	Sprite_T_Eggs = new UISprite[6];


	/// <summary>
	/// Party monster indices copied from gameData.Index_MM_Rare when the game starts, then passed
	/// to the wave setup.
	/// </summary>
	public int[]		Index_Rare = new int[6];
	/// <summary>
	/// Egg counts per element index, copied from the battle script on clear. The whole array is
	/// added to gameData.Rare_Egg when the game saves.
	/// </summary>
	int[]				GetEggs= new int[6];

	/// <summary>
	/// Loads the cooldown and effect value for skills 1 to 5 and shows only the buttons whose
	/// Skill_Bool entry is set. Index 0 is never filled here.
	/// </summary>
	public void Set_Trainer_Skill_Data()
	{
		for (int i=1; i<6; i++)
		{
			Coldtime_Skill[i] = DataBaseScript.instance.Get_Trainer_Skill_Coldtime(i);
			Trainer_Skill_Val[i] = DataBaseScript.instance.Get_Trainer_Skill_Val(i);
			if (Singleton<DataManager>.Instance.gameData.Skill_Bool[i])
			{
				BTN_TRAINER_SKILL[i].SetActive(true);
			}
			else
			{
				BTN_TRAINER_SKILL[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// The skill fires only when its elapsed time has reached the cooldown. Resetting the stream to
	/// 0 restarts the fill bar in Set_Stream, and the effect prefab is spawned by the coroutine
	/// half a second later.
	/// </summary>
	public void touse_skill(int skill_index_)
	{
		if(Coldtime_Skill_Stream[skill_index_] >= Coldtime_Skill[skill_index_])
		{
			Coldtime_Skill_Stream[skill_index_] = 0;
			GameScript_Adv_Battle.instance.Animator_Trainer.SetTrigger("attack");
			StartCoroutine("Wait_Trainer_Skill", skill_index_);
			UIEF_Battle_Script.instance.Make_UI_Effect(0);

		}


	}

	/// <summary>
	/// The half-second wait, in scaled time, delays the spawn after the trainer's attack trigger.
	/// The skill value is pushed to the new object by message, and it is ignored if nothing
	/// receives it.
	/// </summary>
	IEnumerator Wait_Trainer_Skill(int sk_index_)
	{
		yield return new WaitForSeconds(0.5f);
		GameObject OB_Use = Instantiate (ItemManager.instance.OB_TRAINER_SKILL[sk_index_] , GameScript_Adv_Battle.instance.Pos_Trainer_Skill.position, transform.rotation) as GameObject;
		OB_Use.SendMessage ("Set_Skill_Data", Trainer_Skill_Val[sk_index_] , SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Called every frame. Each cooldown from 1 to 5 gains Time.deltaTime until it reaches its
	/// length. For example, at 4 of 10 seconds the bar shows 0.4 and the icon is grey; when ready,
	/// the value is clamped and the ON marker is shown.
	/// </summary>
	void Set_Stream()
	{
		for(int i=1; i<6; i++)
		{
			if (Coldtime_Skill_Stream[i] < Coldtime_Skill[i])
			{
				Coldtime_Skill_Stream[i] += Time.deltaTime;
				Sprite_Bar_Trainer_Skill[i].fillAmount = Coldtime_Skill_Stream[i] / Coldtime_Skill[i];
				Sprite_Trainer_Skill_Icon[i].color = Color.gray;
				TRAINER_SKILL_ON[i].SetActive(false);
			}
			else
			{
				// Clamping keeps the stored value equal to the cooldown, so touse_skill's >= check
				// passes and the bar never reads above 1.
				Coldtime_Skill_Stream[i] = Coldtime_Skill[i];
				Sprite_Bar_Trainer_Skill[i].fillAmount = 1f;
				Sprite_Trainer_Skill_Icon[i].color = Color.white;
				TRAINER_SKILL_ON[i].SetActive(true);
			}
		}
		
	}

	//랩초기세팅
	void Awake()
	{
		// Mode and stage come from PlayerPrefs, where GetInt returns 0 if the key is missing.
		// Stored gems and cooldown progress are loaded before the skill data, so the bars resume
		// where the last save left them.
		instance = this;

		GAME_MODE = PlayerPrefs.GetInt( "MODE" );
		GAME_NUMB = PlayerPrefs.GetInt( "STAGE_NUMB" );

		// State 4 makes Update show the start panel until WaitStart moves to state 0.
		State_UI = 4;
		PlayerData_Load_Adv();

		Set_Trainer_Skill_Data();
		Set_TopUI_Pos();

		SetUI_Option();
	}

	void Start()
	{
		// The map is built in Start, while the wave setup waits until WaitStart has finished.
		GameScript_Adv_Battle.instance.SetMap(GAME_MODE,GAME_NUMB);
		StartCoroutine("WaitStart");
		FrameManager.instance.SetFrame();
	}

	/// <summary>
	/// Holds the ready panel for four seconds of scaled time. It then switches to the battle panel,
	/// fills the static UI, and starts the waves; this order means the panels are already correct
	/// when the waves begin.
	/// </summary>
	IEnumerator WaitStart()
	{
		State_UI = 4;
		yield return new WaitForSeconds(4);

		State_UI = 0;
		SetUI();
		SetUI_Once();
		Start_Game();
	}

	/// <summary>
	/// Copies all six party slots so that the battle script receives this class's array rather than
	/// reading the saved data itself.
	/// </summary>
	void Start_Game()
	{
		for(int i=0; i<Index_Rare.Length; i++)
		{
			Index_Rare[i] = Singleton<DataManager>.Instance.gameData.Index_MM_Rare[i];
		}
		GameScript_Adv_Battle.instance.SetWave_Setting(GAME_MODE,GAME_NUMB,Index_Rare);
	}



	/// <summary>
	/// Fills the UI that does not change during play: the stage title such as "&lt;mode&gt;  - 3"
	/// on both the battle and clear headers, trainer level, skin, experience bar, skill buttons,
	/// and the six party slots.
	/// </summary>
	void SetUI_Once()
	{
		Label_Mode_Stage.text = DataBaseScript.instance.Get_String_Mode(GAME_MODE)+ "  - " + GAME_NUMB;
		Sprite_Color_Mode_Stage.color = Color.yellow;

		Label_Mode_Stage_Clear.text = DataBaseScript.instance.Get_String_Mode(GAME_MODE)+ "  - " + GAME_NUMB;
		Sprite_Color_Mode_Stage_Clear.color = Color.yellow;

		Label_Lv_Trainer.text = "" + Singleton<DataManager>.Instance.gameData.playerLevel;
		Sprite_Trainer_Skin.spriteName = "c_" +Singleton<DataManager>.Instance.gameData.Selected_Trainer;
		Now_Exp = (float)Singleton<DataManager>.Instance.gameData.playerExp;
		Need_Exp = DataBaseScript.instance.Need_Exp(Singleton<DataManager>.Instance.gameData.playerLevel);
		// For example, 30 current experience against 120 needed fills a quarter of the bar.
		Sprite_Bar_Trainer_Exp.fillAmount = Now_Exp/Need_Exp;

		//스킬

		for (int i=1; i<6; i++)
		{
			if (Singleton<DataManager>.Instance.gameData.Skill_Bool[i])
			{
				BTN_TRAINER_SKILL[i].SetActive(true);
			}
			else
			{
				BTN_TRAINER_SKILL[i].SetActive(false);
			}
		}





		// A slot index of 0 means an empty party slot. It gets grey frames, hidden sprites and
		// blank labels in both the top and the middle rows.
		for (int i= 0; i < 6; i++)
		{
			int mm_index = Singleton<DataManager>.Instance.gameData.Index_MM_Rare[i];
			

			if (mm_index != 0)
			{
				int mm_element = DataTableManager.Instance.refMergemon[mm_index].MM_ELEMENTAL;
				int mm_grade = Singleton<DataManager>.Instance.gameData.MergeMon_Grade[mm_index];
				int mm_star = DataTableManager.Instance.refMergemon[mm_index].MM_RARE;
				int plus_ = DataBaseScript.instance.Get_Plus_All(mm_index);
				string star_str = DataBaseScript.instance.Get_String_Star_Send(mm_star);

				Sprite_Monster_Rare[i].enabled = true;
				Sprite_Monster_Rare[i].spriteName = DataBaseScript.instance.Get_String_Mergemon_Sprite_Name(mm_index,mm_grade);
				Sprite_Monster_Rare_Flame_1[i].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(mm_index);
				Sprite_Monster_Rare_Flame_2[i].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(mm_index);
				UI_Monster_Rare_Active[i].SetActive(true);
				UI_Monster_Rare_DeActive[i].SetActive(false);
				// The message name comes from Get_String_Star_Send for the monster's rarity, and
				// the grade is sent as the argument.
				UI_Monster_Rare_Star[i].SendMessage(star_str , mm_grade , SendMessageOptions.DontRequireReceiver);

				Sprite_Monster_Rare_Middle[i].enabled = true;
				Sprite_Monster_Rare_Middle[i].spriteName = DataBaseScript.instance.Get_String_Mergemon_Sprite_Name(mm_index,mm_grade);
				Sprite_Monster_Rare_Flame_1_Middle[i].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(mm_index);
				Sprite_Monster_Rare_Flame_2_Middle[i].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(mm_index);
				UI_Monster_Rare_DeActive_Middle[i].SetActive(false);

				Label_Monster_Rare_Lv[i].text = "Lv." + Singleton<DataManager>.Instance.gameData.MergeMon_Lv[mm_index];
				Label_Monster_Rare_Plus[i].text = "+"+plus_;
				// The upgrade label is cleared when the bonus is zero or negative, so only
				// positive bonuses show, for example "+3".
				if(plus_ <= 0)
				{
					Label_Monster_Rare_Plus[i].text = "";
				}

				Sprite_T_Eggs[i].enabled = true;
				Sprite_T_Eggs[i].spriteName = "Egg_" + mm_element;
											
			}
			else
			{
				Sprite_Monster_Rare[i].enabled = false;
				Sprite_Monster_Rare_Flame_1[i].color = Color.gray;
				Sprite_Monster_Rare_Flame_2[i].color = Color.gray;
				UI_Monster_Rare_Active[i].SetActive(false);
				UI_Monster_Rare_DeActive[i].SetActive(true);

				Label_Monster_Rare_Lv[i].text = "";
				Label_Monster_Rare_Plus[i].text = "";
				Sprite_T_Eggs[i].enabled = false;

				Sprite_Monster_Rare_Middle[i].enabled = false;
				Sprite_Monster_Rare_Flame_1_Middle[i].color = Color.gray;
				Sprite_Monster_Rare_Flame_2_Middle[i].color = Color.gray;
				UI_Monster_Rare_DeActive_Middle[i].SetActive(true);
			}
		}
	}


	/// <summary>
	/// Maps State_UI to a panel set: 0 battle, 1 pause, 4 ready, 5 over-wait, 6 clear-wait, 7 every
	/// panel hidden, 8 game over, 9 clear, 10 taming check, 11 taming in progress. Any other value
	/// leaves the panels unchanged.
	/// </summary>
	void SetUI()
	{
		switch(State_UI)
		{
		case 0 : Start_Battle(); break;
		case 1 : Pause_Battle(); break;
		case 4 : Ready_Battle(); break;
		case 5 : Ready_Battle_over(); break;
		case 6 : GameClear_Check(); break;
		case 7 : SetUI_Battle_Normal(); break;

		case 8 : GameOver();break;
		case 9 : GameClear();break;

		case 10: SetUI_taming(); break;
		case 11: SetUI_takeup(); break;
		}
	}

	void Start_Battle()
	{
		UI_START.SetActive(false);
		UI_GAME.SetActive(true);
		UI_PAUSE.SetActive(false);
		UI_CLEAR_WAIT.SetActive(false);
		UI_OVER_WAIT.SetActive(false);
		UI_CLEAR.SetActive(false);
		UI_OVER.SetActive(false);
		UI_TAMING_CHECK.SetActive(false);
		UI_TAMING_ING.SetActive(false);
	}

	void Pause_Battle()
	{
		UI_START.SetActive(false);
		UI_GAME.SetActive(false);
		UI_PAUSE.SetActive(true);
		UI_CLEAR_WAIT.SetActive(false);
		UI_OVER_WAIT.SetActive(false);
		UI_CLEAR.SetActive(false);
		UI_OVER.SetActive(false);
		UI_TAMING_CHECK.SetActive(false);
		UI_TAMING_ING.SetActive(false);
	}

	void Ready_Battle()
	{
		UI_START.SetActive(true);
		UI_GAME.SetActive(false);
		UI_PAUSE.SetActive(false);
		UI_CLEAR_WAIT.SetActive(false);
		UI_OVER_WAIT.SetActive(false);
		UI_CLEAR.SetActive(false);
		UI_OVER.SetActive(false);
		UI_TAMING_CHECK.SetActive(false);
		UI_TAMING_ING.SetActive(false);
	}

	void Ready_Battle_over()
	{
		UI_START.SetActive(false);
		UI_GAME.SetActive(false);
		UI_PAUSE.SetActive(false);
		UI_CLEAR_WAIT.SetActive(false);
		UI_OVER_WAIT.SetActive(true);
		UI_CLEAR.SetActive(false);
		UI_OVER.SetActive(false);
		UI_TAMING_CHECK.SetActive(false);
		UI_TAMING_ING.SetActive(false);
	}

	void GameClear_Check()
	{
		UI_START.SetActive(false);
		UI_GAME.SetActive(false);
		UI_PAUSE.SetActive(false);
		UI_CLEAR_WAIT.SetActive(true);
		UI_OVER_WAIT.SetActive(false);
		UI_CLEAR.SetActive(false);
		UI_OVER.SetActive(false);
		UI_TAMING_CHECK.SetActive(false);
		UI_TAMING_ING.SetActive(false);
	}

	/// <summary>
	/// State 7 hides every panel. The taming buttons switch to it while the thrown egg plays out.
	/// </summary>
	void SetUI_Battle_Normal()
	{
		UI_START.SetActive(false);
		UI_GAME.SetActive(false);
		UI_PAUSE.SetActive(false);
		UI_CLEAR_WAIT.SetActive(false);
		UI_OVER_WAIT.SetActive(false);
		UI_CLEAR.SetActive(false);
		UI_OVER.SetActive(false);
		UI_TAMING_CHECK.SetActive(false);
		UI_TAMING_ING.SetActive(false);
	}

	void GameOver()
	{
		UI_START.SetActive(false);
		UI_GAME.SetActive(false);
		UI_PAUSE.SetActive(false);
		UI_CLEAR_WAIT.SetActive(false);
		UI_OVER_WAIT.SetActive(false);
		UI_CLEAR.SetActive(false);
		UI_OVER.SetActive(true);
		UI_TAMING_CHECK.SetActive(false);
		UI_TAMING_ING.SetActive(false);
		// Game over only marks the game as ended; unlike clear, it gathers and saves no rewards.
		if (!GameEnd)
		{
			GameEnd = true;
		}
	}

	void GameClear()
	{
		UI_START.SetActive(false);
		UI_GAME.SetActive(false);
		UI_PAUSE.SetActive(false);
		UI_CLEAR_WAIT.SetActive(false);
		UI_OVER_WAIT.SetActive(false);
		UI_CLEAR.SetActive(true);
		UI_OVER.SetActive(false);
		UI_TAMING_CHECK.SetActive(false);
		UI_TAMING_ING.SetActive(false);
		// Update calls this every frame while State_UI is 9. The GameEnd flag makes reward
		// collection and saving happen only on the first of those frames.
		if (!GameEnd)
		{
			GameEnd = true;
			SetData_Down_GetItems();
		}
	}

	void SetUI_taming()
	{
		UI_START.SetActive(false);
		UI_GAME.SetActive(false);
		UI_PAUSE.SetActive(false);
		UI_CLEAR_WAIT.SetActive(false);
		UI_OVER_WAIT.SetActive(false);
		UI_CLEAR.SetActive(false);
		UI_OVER.SetActive(false);
		UI_TAMING_CHECK.SetActive(true);
		UI_TAMING_ING.SetActive(false);
	}

	void SetUI_takeup()
	{
		UI_START.SetActive(false);
		UI_GAME.SetActive(false);
		UI_PAUSE.SetActive(false);
		UI_CLEAR_WAIT.SetActive(false);
		UI_OVER_WAIT.SetActive(false);
		UI_CLEAR.SetActive(false);
		UI_OVER.SetActive(false);
		UI_TAMING_CHECK.SetActive(false);
		UI_TAMING_ING.SetActive(true);
	}


	/// <summary>
	/// SetUI runs first, so a state change made by another script during the previous frame takes
	/// effect before cooldowns and input are handled.
	/// </summary>
	void Update()
	{
		SetUI();
		Set_Stream();
		Update_BackBtn();
		CheckRay();
	}

	/// <summary>
	/// On a click or touch, a 2D raycast is cast from the main camera's ray. If it hits a collider
	/// tagged PLAYERMM, that object is sent "Use_Skill", and it is ignored if nothing receives the
	/// message.
	/// </summary>
	void CheckRay()
	{
		if (Input.GetMouseButtonDown(0))
		{
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			hit = Physics2D.Raycast(ray.origin, ray.direction);

			if (hit.collider != null)
			{
				if(hit.collider.tag == "PLAYERMM")
				{
					hit.collider.gameObject.SendMessage("Use_Skill",SendMessageOptions.DontRequireReceiver);
				}
			} 
		}
	}

	/// <summary>
	/// The Escape key toggles pause only between battle (0) and pause (1); in every other state it
	/// does nothing.
	/// </summary>
	void Update_BackBtn()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			if(State_UI == 1)
			{
				toresume();
			}
			else if(State_UI == 0)
			{
				topause();
			}
		}
	}

	/// <summary>
	/// Total gold is the map gold plus its bonus. The method copies all reward counts from the
	/// battle script, draws the result panel, and then saves, so the displayed and saved values are
	/// the same.
	/// </summary>
	public void SetData_Down_GetItems()
	{
		GetGold = GameScript_Adv_Battle.instance.GET_MAP_GOLD + GameScript_Adv_Battle.instance.GET_MAP_GOLD_PLUS ;
		GetRuby = GameScript_Adv_Battle.instance.GET_MAP_RUBY;
		GetCristal_3 = GameScript_Adv_Battle.instance.GET_CRISTAL_3;
		GetCristal_4 = GameScript_Adv_Battle.instance.GET_CRISTAL_4;
		GetCristal_5 = GameScript_Adv_Battle.instance.GET_CRISTAL_5;

		for (int i=0; i<6; i++)
		{
			GetEggs[i] = GameScript_Adv_Battle.instance.GET_EGGS[i];
		}

		SetUI_Down_GetItems();
		PlayerData_Save_Adv();
	}

	void SetUI_Down_GetItems()
	{
		Label_Get_Gold.text =  "+" +DataBaseScript.instance.Get_String_Number_Gold(GetGold);
		Label_Get_Ruby.text =  "+" +DataBaseScript.instance.Get_String_Number_Gold(GetRuby);
		Label_Get_Cristal_3.text =  "+" +DataBaseScript.instance.Get_String_Number_Gold(GetCristal_3);
		Label_Get_Cristal_4.text =  "+" +DataBaseScript.instance.Get_String_Number_Gold(GetCristal_4);
		Label_Get_Cristal_5.text =  "+" +DataBaseScript.instance.Get_String_Number_Gold(GetCristal_5);

		// Ruby and crystal tiles are only hidden here and never re-shown, so their active state in
		// the scene is what appears when the count is positive.
		if (GetRuby <= 0)	{	OBUI_GET_ITEM_RUBY.SetActive(false);				}
		if (GetCristal_3 <= 0)	{	OBUI_GET_ITEM_CRISTAL_3.SetActive(false);			}
		if (GetCristal_4 <= 0)	{	OBUI_GET_ITEM_CRISTAL_4.SetActive(false);			}
		if (GetCristal_5 <= 0)	{	OBUI_GET_ITEM_CRISTAL_5.SetActive(false);			}

		int mm_star_ = 0;

		
		if (GetMergemon_Index != 0)
		{
			OBUI_GET_ITEM_MERGEMON.SetActive(true);
			mm_star_ = DataTableManager.Instance.refMergemon[GetMergemon_Index].MM_RARE;
			Sprite_Get_Mergemon.spriteName = "mm_" + GetMergemon_Index;
			Sprite_Flame_Get_Mergemon[0].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(GetMergemon_Index);
			Sprite_Flame_Get_Mergemon[1].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(GetMergemon_Index);
			Sprite_Glow_Get_Mergemon.color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(GetMergemon_Index);
			
			// Monster indices below 12 use a green frame and glow in place of the element color.
			// The same threshold sends them to the warehouse when rewards are saved.
			if(GetMergemon_Index < 12)
			{
				Sprite_Flame_Get_Mergemon[0].color = Color.green;
				Sprite_Flame_Get_Mergemon[1].color = Color.green;
				Sprite_Glow_Get_Mergemon.color = Color.green;
			}
		}
		else
		{
			OBUI_GET_ITEM_MERGEMON.SetActive(false);
		}

		// A rune flagged by the battle script overrides any index set earlier through Get_Rune_In;
		// otherwise that earlier value is kept.
		if (GameScript_Adv_Battle.instance.Bool_Get_Rune)
		{
			GetRune_Index = GameScript_Adv_Battle.instance.GET_MAP_RUNE_INDEX;
		}

		if(GetRune_Index != 0)
		{
			OBUI_GET_ITEM_RUNE.SetActive(true);
			int rr_star = DataTableManager.Instance.refRune[GetRune_Index].R_STAR;
			int rr_grade = DataTableManager.Instance.refRune[GetRune_Index].R_GRADE;
			int rr_ab_index = DataTableManager.Instance.refRune[GetRune_Index].R_AB_INDEX;
			int rr_element = DataTableManager.Instance.refRune[GetRune_Index].R_TYPE;

			Sprite_Get_Rune.spriteName = "r_" +rr_element + "_" + rr_ab_index;
			Sprite_Flame_Get_Rune[0].color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(rr_element);
			Sprite_Flame_Get_Rune[1].color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(rr_element);
			Sprite_Glow_Get_Rune.color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(rr_element);

			OB_Star_Get_Rune.SendMessage("SetStar" , rr_star , SendMessageOptions.DontRequireReceiver);
			Label_Rare_Rune.text = "" + DataBaseScript.instance.Get_Name_Rare(rr_grade);
			Label_Rare_Rune.color = DataBaseScript.instance.Get_Color_By_Star(rr_grade);

			
		}
		else
		{
			OBUI_GET_ITEM_RUNE.SetActive(false);
		}


		





		//알가져온거있나

		get_eggs_bool = false;
		int get_eggs_index_ = 0;
		int get_eggs_numb = 0;
		// Scans all element slots. If several have eggs, the last positive index wins for the
		// single displayed tile, while every count is still saved.
		for (int i = 0; i < GetEggs.Length; i++)
		{
			if (GetEggs[i]> 0)
			{
				get_eggs_bool = true;
				get_eggs_index_ = i;
				get_eggs_numb = GetEggs[i];
			}
		}



		if (get_eggs_bool)
		{
			OBUI_GET_ITEM_EGGS.SetActive(true);
			int egg_element_ = get_eggs_index_;



			// The egg slot index is used directly as the element number for the sprite name and
			// the colors, for example slot 2 shows "Egg_2".
			Sprite_Get_Eggs.spriteName = "Egg_" + get_eggs_index_;
			Sprite_Flame_Get_Eggs[0].color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(egg_element_);
			Sprite_Flame_Get_Eggs[1].color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(egg_element_);
			Sprite_Glow_Get_Eggs.color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(egg_element_);
			Label_Get_Eggs_numb.text = "+" + get_eggs_numb;
			Label_Get_Eggs_numb.color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(egg_element_);
		}
		else
		{
			OBUI_GET_ITEM_EGGS.SetActive(false);
		}



		SetPosition_Get_Item();
	}

	/// <summary>
	/// Packs the visible reward tiles left to right, 115 units apart from x = -230 at y = 105. The
	/// five currency tiles fill at most the first row. A later tile whose position would be 5 or
	/// more wraps to row y = -5. For example, with all five currencies present the monster goes to
	/// (-230, -5).
	/// </summary>
	void SetPosition_Get_Item()
	{
		int obje_count = 0;
		int obje_count_pos = 0;

		//겜,루비,문석,품종석 -> 5개까지

		if (GetGold > 0)
		{
			obje_count_pos = obje_count;
			OBUI_GET_POS_SETTING[0].transform.localPosition = new Vector3(-230 + (115 *obje_count_pos),105,0);
			obje_count = obje_count + 1;
		}
		if (GetRuby > 0)
		{
			obje_count_pos = obje_count;
			OBUI_GET_POS_SETTING[1].transform.localPosition = new Vector3(-230 + (115 *obje_count_pos),105,0);
			obje_count = obje_count + 1;
		}
		if (GetCristal_3 > 0)
		{
			obje_count_pos = obje_count;
			OBUI_GET_POS_SETTING[2].transform.localPosition = new Vector3(-230 + (115 *obje_count_pos),105,0);
			obje_count = obje_count + 1;
		}
		if (GetCristal_4 > 0)
		{
			obje_count_pos = obje_count;
			OBUI_GET_POS_SETTING[3].transform.localPosition = new Vector3(-230 + (115 *obje_count_pos),105,0);
			obje_count = obje_count + 1;
		}
		if (GetCristal_5 > 0)
		{
			obje_count_pos = obje_count;
			OBUI_GET_POS_SETTING[4].transform.localPosition = new Vector3(-230 + (115 *obje_count_pos),105,0);
			obje_count = obje_count + 1;
		}

		if (GetMergemon_Index != 0)
		{
			obje_count_pos = obje_count;
			// Subtracting 5 restarts the column count on the second row, so position 6 lands at
			// -230 + 115 = -115.
			if (obje_count_pos > 4)
			{
				obje_count_pos = obje_count_pos - 5;
				OBUI_GET_POS_SETTING[5].transform.localPosition = new Vector3(-230 + (115 * obje_count_pos), -5, 0);
			}
			else
			{
				OBUI_GET_POS_SETTING[5].transform.localPosition = new Vector3(-230 + (115 * obje_count_pos), 105, 0);
			}
			obje_count = obje_count + 1;
		}
		if (get_eggs_bool)
		{
			obje_count_pos = obje_count;
			if (obje_count_pos > 4)
			{
				obje_count_pos = obje_count_pos - 5;
				OBUI_GET_POS_SETTING[6].transform.localPosition = new Vector3(-230 + (115 * obje_count_pos), -5, 0);
			}
			else
			{
				OBUI_GET_POS_SETTING[6].transform.localPosition = new Vector3(-230 + (115 * obje_count_pos), 105, 0);
			}
			obje_count = obje_count + 1;
		}
		if (GetRune_Index != 0)
		{
			obje_count_pos = obje_count;
			if (obje_count_pos > 4)
			{
				obje_count_pos = obje_count_pos - 5;
				OBUI_GET_POS_SETTING[7].transform.localPosition = new Vector3(-230 + (115 * obje_count_pos), -5, 0);
			}
			else
			{
				OBUI_GET_POS_SETTING[7].transform.localPosition = new Vector3(-230 + (115 * obje_count_pos), 105, 0);
			}
			obje_count = obje_count + 1;
		}

	}

	/// <summary>
	/// Adds the rewards to the saved data, stores cooldown progress and the local gem balance, and
	/// spends one ticket for the mode. It raises the best stage and reports a ranking only when the
	/// stage beats the record, then saves time data and the game data.
	/// </summary>
	public void PlayerData_Save_Adv()
	{
		//겜,루비,문석,품종석 -> 5개까지

		Singleton<DataManager>.Instance.gameData.Gold += GetGold;
		Singleton<DataManager>.Instance.gameData.Ruby += GetRuby;
		Singleton<DataManager>.Instance.gameData.Cristal[3] += GetCristal_3;
		Singleton<DataManager>.Instance.gameData.Cristal[4] += GetCristal_4;
		Singleton<DataManager>.Instance.gameData.Cristal[5] += GetCristal_5;

		for (int i = 0; i < 6; i++)
		{
			Singleton<DataManager>.Instance.gameData.Skill_Coldtime_Stream[i] = Coldtime_Skill_Stream[i] ;
		}

		Singleton<DataManager>.Instance.gameData.Gem = Gem_Now;

		// Modes 0 to 2 report rankings only for stages up to that mode's maximum, and mode 3 never
		// reports. Mode 4 keeps a separate record and ticket per tower difficulty.
		switch(GAME_MODE)
		{
		case 0: 	Singleton<DataManager>.Instance.gameData.Ticket[0]--;	
			if (Singleton<DataManager>.Instance.gameData.Max_Mode_Clear[0] < GAME_NUMB)
			{
				Singleton<DataManager>.Instance.gameData.Max_Mode_Clear[0] = GAME_NUMB;
				if (GAME_NUMB <= DataBaseScript.instance.MAX_ADV_EXPLORE)
				{
					SocialManager.instance.RankEnd(7,GAME_NUMB);
				}
			}
			break;
			
			
		case 1: 	Singleton<DataManager>.Instance.gameData.Ticket[1]--;
			if (Singleton<DataManager>.Instance.gameData.Max_Mode_Clear[1] < GAME_NUMB)
			{
				Singleton<DataManager>.Instance.gameData.Max_Mode_Clear[1] = GAME_NUMB;
				if (GAME_NUMB <= DataBaseScript.instance.MAX_ADV_GOLEM)
				{
					SocialManager.instance.RankEnd(8,GAME_NUMB);
				}
			}
			break;
		case 2: 	Singleton<DataManager>.Instance.gameData.Ticket[2]--;
			if (Singleton<DataManager>.Instance.gameData.Max_Mode_Clear[2] < GAME_NUMB)
			{
				Singleton<DataManager>.Instance.gameData.Max_Mode_Clear[2] = GAME_NUMB;
					if (GAME_NUMB <= DataBaseScript.instance.MAX_ADV_NAZARIC)
				{
					SocialManager.instance.RankEnd(9,GAME_NUMB);
				}
				}
			break;
		case 3: 	Singleton<DataManager>.Instance.gameData.Ticket[3]--;
			if (Singleton<DataManager>.Instance.gameData.Max_Mode_Clear[3] < GAME_NUMB)
			{
				Singleton<DataManager>.Instance.gameData.Max_Mode_Clear[3] = GAME_NUMB;
			}
			break;
		case 4: 	Singleton<DataManager>.Instance.gameData.Ticket_Tower--;	
			if (Singleton<DataManager>.Instance.gameData.Max_Tower[GameScript_Adv_Battle.instance.Difficult] < GAME_NUMB)
			{
				Singleton<DataManager>.Instance.gameData.Max_Tower[GameScript_Adv_Battle.instance.Difficult] = GAME_NUMB;

				// Only difficulties 0 and 1 send a ranking; for any other difficulty, just the
				// record is updated.
				switch(GameScript_Adv_Battle.instance.Difficult)
				{
				case 0 : 
					if (GAME_NUMB <= DataBaseScript.instance.MAX_TOWER_FLOOR)
					{
						SocialManager.instance.RankEnd(10,GAME_NUMB);
					}
					break;
				case 1 : 
					if (GAME_NUMB <= DataBaseScript.instance.MAX_TOWER_FLOOR)
					{
						SocialManager.instance.RankEnd(12,GAME_NUMB);
					}
					break;
				}
			}
			break;
		}

		// Indices below 12 add one to the warehouse count and show the bag button if it is
		// assigned. Higher indices are unlocked on the first catch with grade 1, and any later
		// catch adds to MergeMon_Have.
		if (GetMergemon_Index != 0)
		{
			if(GetMergemon_Index < 12)
			{
				Singleton<DataManager>.Instance.gameData.MergeMon_Warehouse[GetMergemon_Index] += 1;

				if (BTN_TOBAG)
				{
					BTN_TOBAG.SetActive(true);
				}
			}
			else
			{
				if (!Singleton<DataManager>.Instance.gameData.MergeMon_Bool[GetMergemon_Index])
				{
					Singleton<DataManager>.Instance.gameData.MergeMon_Bool[GetMergemon_Index] = true;
					Singleton<DataManager>.Instance.gameData.MergeMon_Grade[GetMergemon_Index] = 1;
				}
				else
				{
					Singleton<DataManager>.Instance.gameData.MergeMon_Have[GetMergemon_Index] = Singleton<DataManager>.Instance.gameData.MergeMon_Have[GetMergemon_Index] + 1;
				}
			}
		}

		if (GetRune_Index != 0)
		{
			int rr_element = DataTableManager.Instance.refRune[GetRune_Index].R_TYPE;

			// The free slot is looked up for the rune's type, and the rune is stored in that
			// type's inventory array. Only types 1 to 4 are written.
			int rune_inven_place_ = DataBaseScript.instance.Check_Rune_Inven_Empty_Place(rr_element);

			switch(rr_element)
			{
			case 1 : Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[rune_inven_place_] = GetRune_Index;
			DataBaseScript.instance.Set_RedIcon_Rune(1,GetRune_Index);
				break;
			case 2 : Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[rune_inven_place_] = GetRune_Index;
				DataBaseScript.instance.Set_RedIcon_Rune(2,GetRune_Index);
				break;
			case 3 : Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[rune_inven_place_] = GetRune_Index;
				DataBaseScript.instance.Set_RedIcon_Rune(3,GetRune_Index);
				break;
			case 4 : Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[rune_inven_place_] = GetRune_Index;
				DataBaseScript.instance.Set_RedIcon_Rune(4,GetRune_Index);
				break;
			}
		}

		for (int i =0; i < GetEggs.Length; i++)
		{
			Singleton<DataManager>.Instance.gameData.Rare_Egg[i] += GetEggs[i];
		}


		// Time data is saved before the game data itself.
		DataStreamManager.instance.Save_Time_Data();
		Singleton<DataManager>.Instance.SaveData();
	}

	/// <summary>
	/// Called from Awake, before any skill bar is drawn. All six cooldown entries, including index
	/// 0, are copied.
	/// </summary>
	public void PlayerData_Load_Adv()
	{
		Gem_Now = Singleton<DataManager>.Instance.gameData.Gem;

		for (int i = 0; i < 6; i++)
		{
			Coldtime_Skill_Stream[i]  = Singleton<DataManager>.Instance.gameData.Skill_Coldtime_Stream[i];
		}
	}

	/// <summary>
	/// Plays the click sound, refreshes the taming prices, and switches to state 11, which shows
	/// the taming-in-progress panel.
	/// </summary>
	void togo_taming()
	{
		EffectManager_Click.instance.AudioPlay_Click(0);
		Check_UI_Taming();
		GameScript_Adv_MMS.instance.State_UI = 11;
	}
	/// <summary>
	/// Does nothing when no free chance is left. Otherwise it spends one chance, hides all panels
	/// (state 7), plays the trainer's attack, and spawns the normal egg at the skill position.
	/// </summary>
	void togo_taming_normal()
	{
		if (Taming_Free_Chance_Now > 0)
		{
			EffectManager_Click.instance.AudioPlay_Click(0);
			Taming_Free_Chance_Now--;

			GameScript_Adv_MMS.instance.State_UI = 7;


			GameScript_Adv_Battle.instance.Animator_Trainer.SetTrigger("attack");
			Instantiate (GameScript_Adv_Battle.instance.T_Egg_Normal , GameScript_Adv_Battle.instance.Pos_Trainer_Skill.position, transform.rotation) ;
		}
	}

	/// <summary>
	/// Gems are deducted only from Gem_Now; the new balance becomes permanent when
	/// PlayerData_Save_Adv runs at clear.
	/// </summary>
	void togo_taming_gem()
	{
		if (Gem_Now >= Taming_Gem_Price)
		{
			EffectManager_Click.instance.AudioPlay_Click(0);
			Gem_Now = Gem_Now - Taming_Gem_Price;

			GameScript_Adv_MMS.instance.State_UI = 7;


			GameScript_Adv_Battle.instance.Animator_Trainer.SetTrigger("attack");
			Instantiate (GameScript_Adv_Battle.instance.T_Egg_Rare , GameScript_Adv_Battle.instance.Pos_Trainer_Skill.position, transform.rotation) ;
		}
	}

	/// <summary>
	/// Restores normal time, stops the music, and jumps to state 9, so the next Update opens the
	/// clear screen and collects the rewards.
	/// </summary>
	void togiveup_taming()
	{
		Time.timeScale = 1;
		EffectManager_Click.instance.AudioPlay_Click (0);
		GameScript_Adv_MMS.instance.State_UI = 9;
		BGM_MANAGER.instance.Bgm_Off();
	}

	/// <summary>
	/// Records the taming target as the won monster so that the clear rewards include it, and sets
	/// the time scale back to 1.
	/// </summary>
	public void Catch_Mergemon()
	{
		GetMergemon_Index = Taming_Index;
		Time.timeScale = 1;
	}

	public void Get_Rune_In(int Rune_index_)
	{
		GetRune_Index = Rune_index_;
	}

	/// <summary>
	/// Make_Catchble_Mergemon_Black must run first, since this deactivates the object it stored
	/// before spawning the catchable enemy with the same Taming_Index.
	/// </summary>
	public void Make_Catchble_Mergemon()
	{
		OB_TAMING_BLACK.SetActive(false);
		GameObject enemy_holder =Instantiate (GameScript_Adv_Battle.instance.TAMING_ENENYOB , GameScript_Adv_Battle.instance.TAMING_POS.position, transform.rotation) as GameObject;
		enemy_holder.SendMessage("Set_Ob_Enemy",Taming_Index,SendMessageOptions.DontRequireReceiver);
	}

	
	/// <summary>
	/// Keeps the spawned object in OB_TAMING_BLACK so that Make_Catchble_Mergemon can remove it
	/// later.
	/// </summary>
	public void Make_Catchble_Mergemon_Black()
	{
		OB_TAMING_BLACK = Instantiate (GameScript_Adv_Battle.instance.TAMING_ENENYOB_Black , GameScript_Adv_Battle.instance.TAMING_POS.position, transform.rotation) as GameObject;
		OB_TAMING_BLACK.SendMessage("Set_Ob_Enemy",Taming_Index,SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Acts only during battle. It shows the pause panel straight away instead of waiting for
	/// Update.
	/// </summary>
	void topause()
	{
		if(State_UI == 0)
		{
			EffectManager_Click.instance.AudioPlay_Click(0);
			State_UI = 1;
			SetUI();
			// With timeScale at 0, Time.deltaTime is 0 and scaled waits stop, so cooldowns and
			// skill coroutines freeze until toresume sets it back to 1.
			Time.timeScale = 0;
		}
	}

	void toresume()
	{
		if(State_UI == 1)
		{
			EffectManager_Click.instance.AudioPlay_Click(0);
			State_UI = 0;
			SetUI();
			Time.timeScale = 1;
		}
	}

	/// <summary>
	/// Time is reset to 1 before loading, so the lobby loading scene does not start paused.
	/// </summary>
	void toexit()
	{
		Adunion4Unity.Instance.AndroidFullAd("11");



		EffectManager_Click.instance.AudioPlay_Click(0);
		Time.timeScale = 1;
		Application.LoadLevel("5_Loading_tolobby");
	}

	void toexit_bag()
	{
		Adunion4Unity.Instance.AndroidFullAd("11");


		EffectManager_Click.instance.AudioPlay_Click(0);
		Time.timeScale = 1;
		// The "openbag" preference is set before the lobby scene loads.
		PlayerPrefs.SetInt("openbag",1);
		Application.LoadLevel("5_Loading_tolobby");
	}

	/// <summary>
	/// The auto-skill button appears only when INAPP[4] is positive. Its grey or green color
	/// mirrors the AUTOSKILL preference, where 0 means off.
	/// </summary>
	void SetUI_Option()
	{
		if (Singleton<DataManager>.Instance.gameData.INAPP[4] > 0)
		{
			BTN_AUTOSKILL.SetActive(true);
		}
		else
		{
			BTN_AUTOSKILL.SetActive(false);
		}


		if (PlayerPrefs.GetInt("AUTOSKILL") == 0)
		{
			Sprite_AutoSkill.color = Color.gray;
			Label_AutoSkill.color = Color.gray;
		}
		else
		{
			Sprite_AutoSkill.color = Color.green;
			Label_AutoSkill.color = Color.green;
		}
	}
	/// <summary>
	/// Flips AUTOSKILL between 0 and 1, then redraws the button colors to match.
	/// </summary>
	void BTN_SK_AUTO()
	{
		if (PlayerPrefs.GetInt("AUTOSKILL") == 0)
		{
			PlayerPrefs.SetInt("AUTOSKILL", 1);
		}
		else
		{
			PlayerPrefs.SetInt("AUTOSKILL", 0);
		}
		SetUI_Option();
		EffectManager_Click.instance.AudioPlay_Click(0);

	}

	/// <summary>
	/// The parameter indexes the six party slots (0 to 5). Both the top and middle sprites and
	/// frames of that slot turn grey.
	/// </summary>
	public void togray_screen_Monster(int egg_numb_)
	{
		Sprite_Monster_Rare[egg_numb_].color = Color.gray;
		Sprite_Monster_Rare_Flame_1[egg_numb_].color = Color.gray;
		Sprite_Monster_Rare_Flame_2[egg_numb_].color = Color.gray;

		Sprite_Monster_Rare_Middle[egg_numb_].color = Color.gray;
		Sprite_Monster_Rare_Flame_1_Middle[egg_numb_].color = Color.gray;
		Sprite_Monster_Rare_Flame_2_Middle[egg_numb_].color = Color.gray;


	}

}
