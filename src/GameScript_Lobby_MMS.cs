/*
 * Keeps the lobby scene's Inspector references, cached player values and small integer UI states,
 * and runs the lobby's startup and trainer-skill logic. Awake registers the static instance, reads
 * the selected trainer, starts the lobby music and loads trainer skill data. Start then loads
 * player data, sets default tabs, builds the UI and runs one-time checks. Two of those checks can
 * change State_All or State_UI and call SetUI again, so their order decides which screen shows
 * first. touse_skill and its coroutine pair a cooldown check with a delayed spawn, and the egg-bar
 * methods map the six rare team slots onto egg sprites.
 */
using UnityEngine;
using System.Collections;




public partial class GameScript_Lobby_MMS : MonoBehaviour {


    /// <summary>
    /// Assigned in Awake, so reads through it are valid from Start onward; Check_Review also goes
    /// through this static rather than through this object.
    /// </summary>
    public static GameScript_Lobby_MMS instance;


    /// <summary>
    /// Turned on in Start right after PlayerData_Load, before the first SetUI call.
    /// </summary>
    public GameObject BLACK_UI;

    public Animator Ani_Cam;
    /****** Enemy ******/
    public GameObject[] EnemyOb;
    public Transform Enemy_Pos;
    [HideInInspector]
    public int MonsterNumb;

    /**** Egg Animation ****/
    public Animator Ani_Egg;
    public GameObject POS_EF_MAKE_EGG;

    /// <summary>
    /// Check_Lv_0_Finger reads elements 0 and 1, so the array needs at least two entries.
    /// </summary>
    public GameObject[] OB_LV_0_FINGER;
    /// <summary>
    /// Read by Check_Lv_0_Finger: 0 shows the first finger, 1 the second, and 2 hides both; any
    /// other value leaves both as they are. Start resets it to 0.
    /// </summary>
    public int OB_LV_0_FINGER_STATE;


    /***********************************/
    /******** UI State != 0     ********/
    /***********************************/
    [HideInInspector]
    public int State_All;
    public GameObject[] UI_ALL;


    /********************************/
    /******** Inven(State=1)    ********/
    /********************************/

    [HideInInspector]
    public int State_UI;
    /// <summary>
    /// Each panel group below pairs a GameObject array and a UISprite array with an int state; the
    /// state ints are HideInInspector, so they are set from code, such as the enum casts in Start
    /// and Check_OpenBag.
    /// </summary>
    public GameObject[] UI_INVEN;
    /******** INVEN - PLUS Button ********/
    public GameObject UI_ONOFF_PLUS;
    /***********************************/
    /********* INVEN - RUNE(T == 3)*********/
    /***********************************/
    [HideInInspector]
    public int State_Rune_T_Top;
    [HideInInspector]
    public int State_Rune_T_Select_Numb;
    public GameObject[] All_Rune_Inven_1;
    public GameObject[] All_Rune_Inven_2;
    public GameObject[] All_Rune_Inven_3;
    public GameObject[] All_Rune_Inven_4;

    [HideInInspector]
    public int State_Rune_T_Select_Popup;
    public GameObject[] UI_INVEN_RUNE_POPUP;




    /***********************************/
    /*** Inven - MERGEMON_WAREHOUSE ****/
    public GameObject[] UI_INVEN_MERGEMON_WAREHOUSE;
    public UISprite[] SPRITE_INVEN_MERGEMON_WAREHOUSE;
    [HideInInspector]
    public int State_UI_MERGEMON_WAREHOUSE;

    public GameObject[] UI_INVEN_TRAINER;
    public UISprite[] SPRITE_INVEN_TRAINER;
    [HideInInspector]
    public int State_UI_TRAINER;
    public UISprite Sprite_Trainer_Icon;


    public GameObject[] UI_INVEN_TRAINER_1_Lab;
    public UISprite[] SPRITE_INVEN_TRAINER_1_Lab;
    [HideInInspector]
    public int State_UI_TRAINER_1_Lab;


    public GameObject[] UI_INVEN_TRAINER_4_Lab_Rush;
    public UISprite[] SPRITE_INVEN_TRAINER_4_Lab_Rush;
    [HideInInspector]
    public int State_UI_TRAINER_4_Lab_Rush;

    public GameObject[] UI_INVEN_SKIN;
    public UISprite[] SPRITE_INVEN_SKIN;
    [HideInInspector]
    public int State_UI_SKIN;

    public GameObject[] UI_INVEN_SKIN_1_Skin;
    public UISprite[] SPRITE_INVEN_SKIN_1_Skin;
    [HideInInspector]
    public int State_UI_SKIN_1_Skin;

    public UISprite[] SPRITE_INVEN_SKIN_2_star;
    [HideInInspector]
    public int State_UI_SKIN_2_star;

    public GameObject[] UI_INVEN_SKIN_2_mix;
    public UISprite[] SPRITE_INVEN_SKIN_2_mix;
    [HideInInspector]
    public int State_UI_SKIN_2_mix;


    /***********************************/
    /*** Inven - BATTLE       Part ****/
    public GameObject[] UI_INVEN_BATTLE;
    public UISprite[] SPRITE_INVEN_BATTLE;
    [HideInInspector]
    public int State_UI_BATTLE;

    public GameObject[] UI_INVEN_BATTLE_1_MIDDLE;
    public UISprite[] SPRITE_INVEN_BATTLE_1_MIDDLE;
    [HideInInspector]
    public int State_UI_BATTLE_1_MIDDLE;

    public GameObject[] UI_INVEN_BATTLE_2_MIDDLE;
    public UISprite[] SPRITE_INVEN_BATTLE_2_MIDDLE;
    [HideInInspector]
    public int State_UI_BATTLE_2_MIDDLE;

    public GameObject[] UI_INVEN_BATTLE_3_MIDDLE;
    public UISprite[] SPRITE_INVEN_BATTLE_3_MIDDLE;
    [HideInInspector]
    public int State_UI_BATTLE_3_MIDDLE;

    public GameObject[] UI_INVEN_BATTLE_5_MIDDLE;
    public UISprite[] SPRITE_INVEN_BATTLE_5_MIDDLE;
    [HideInInspector]
    public int State_UI_BATTLE_5_MIDDLE;

    public UILabel Label_Tower_Label;
    public UILabel Label_Tower_Difficult;
    public UILabel Label_Tower_Lv;
    public GameObject OB_TOWER_BTN_RIGHT;
    public GameObject OB_TOWER_BTN_LEFT;
    public GameObject OB_TOWER_BTN_GO;
    public UISprite Sprite_Tower_Btn_Go;

    public GameObject OB_TOWER_BTN_LOCK;
    /// <summary>
    /// Serialized values from the scene replace this two-element default when the component loads,
    /// so the Inspector size is what counts at runtime.
    /// </summary>
    public GameObject[] OB_CLEARED_TOWER = new GameObject[2];



    /***********************************/
    /*** Inven - BOOK           Part ****/
    public GameObject[] UI_INVEN_BOOK;
    public UISprite[] SPRITE_INVEN_BOOK;
    [HideInInspector]
    public int State_UI_BOOK;

    [HideInInspector]
    public int Selected_Mergemon_Book_Index = 1;
    [HideInInspector]
    public int Selected_Mergemon_Book_Index_Star;

    public GameObject[] UI_INVEN_BOOK_1_MIDDLE;
    public UISprite[] SPRITE_INVEN_BOOK_1_MIDDLE;
    [HideInInspector]
    public int State_UI_BOOK_1_MIDDLE;

    public GameObject[] UI_INVEN_BOOK_2_MIDDLE;
    public UISprite[] SPRITE_INVEN_BOOK_2_MIDDLE;
    [HideInInspector]
    public int State_UI_BOOK_2_MIDDLE;

    /// <summary>
    /// The tower-reward arrays are sized for three entries, matching OB_TOWER_BTN, NowStage_Tower
    /// and NowCleared_Tower.
    /// </summary>
    public GameObject[] Ob_Get_Items_Tower_Reward = new GameObject[3];
    public UISprite[] Sprite_Get_Items_Tower_Reward = new UISprite[3];
    public UISprite[] Sprite_Get_Items_Tower_Reward_Flame_Round = new UISprite[3];
    public UISprite[] Sprite_Get_Items_Tower_Reward_Flame_Bg = new UISprite[3];
    public UILabel[] Label_Get_Items_Tower_Reward = new UILabel[3];
    public UI2DSprite[] Sprite_Glow_Ani_Tower_Reward = new UI2DSprite[3];

    /***********************************/
    /******** Inven - OPTION    Part ****/
    public GameObject[] UI_INVEN_OPTION;
    public UISprite[] SPRITE_INVEN_OPTION;
    [HideInInspector]
    public int State_UI_OPTION;

    /***********************************/
    /******** INVEN - MERGEMON(T == 4) ********/
    /***********************************/
    [HideInInspector]
    public int State_Mergemon_T_Top;
    [HideInInspector]
    public int State_Mergemon_T_Team;
    [HideInInspector]
    public int State_Mergemon_T_Select_Inven = 0;
    [HideInInspector]
    public int State_Mergemon_T_Select_Numb = 0;


    public GameObject[] UI_INVEN_INFOR;
    public UISprite[] SPRITE_INVEN_INFOR;
    [HideInInspector]
    public int State_UI_INFOR;

    /***********************************/
    /********** Inven - Shop ***********/
    /***********************************/
    public GameObject[] UI_INVEN_SHOP;
    public UISprite[] SPRITE_INVEN_SHOP;
    [HideInInspector]
    public int State_UI_SHOP;

    public GameObject[] UI_INVEN_SHOP_1_GEMSHOP;
    public UISprite[] SPRITE_INVEN_SHOP_1_GEMSHOP;
    [HideInInspector]
    public int State_UI_SHOP_1_GEMSHOP;

    public GameObject[] UI_INVEN_SHOP_2_ITEMSHOP;
    public UISprite[] SPRITE_INVEN_SHOP_2_ITEMSHOP;
    [HideInInspector]
    public int State_UI_SHOP_2_ITEMSHOP;

    public GameObject[] UI_INVEN_SHOP_3_MM;
    public UISprite[] SPRITE_INVEN_SHOP_3_MM;
    [HideInInspector]
    public int State_UI_SHOP_3_MM;

    public GameObject[] UI_INVEN_SHOP_4_Mileage;
    public UISprite[] SPRITE_INVEN_SHOP_4_Mileage;
    [HideInInspector]
    public int State_UI_SHOP_4_Mileage;

    public GameObject[] UI_INVEN_QUEST;
    public UISprite[] SPRITE_INVEN_QUEST;
    [HideInInspector]
    public int State_UI_QUEST;


    public GameObject[] UI_INVEN_QUEST_1_MIDDLE;
    public UISprite[] SPRITE_INVEN_QUEST_1_MIDDLE;
    [HideInInspector]
    public int State_UI_QUEST_1_MIDDLE;

    [HideInInspector]
    public int State_Skin_T_Select_Numb;


    /********* Inven - Mergemon_Team(T == 1) *********/
    public GameObject[] UI_INVEN_MERGEMON;
    public GameObject[] UI_INVEN_MERGEMON_IN_INVEN;
    public UISprite[] SPRITE_INVEN_MERGEMON;
    public UISprite[] SPRITE_INVEN_MERGEMON_IN_INVEN;
    public GameObject[] UI_INVEN_MERGEMON_TEAM_SELECT;
    public UILabel TEAM_Label_Team_Power;

    /// <summary>
    /// The TEAM_ arrays hold six entries each, one per team slot, the same count as Index_MM_Rare
    /// and Sprite_Trainer_Egg.
    /// </summary>
    public GameObject[] TEAM_OB_LOCK_ = new GameObject[6];
    public Collider[] TEAM_COLLIDER_LOCK_ = new Collider[6];
    public UILabel[] TEAM_Label_Lv_Rare_MM = new UILabel[6];
    public UILabel[] TEAM_Label_Plus_Rare_MM = new UILabel[6];
    public GameObject[] TEAM_OB_STAR = new GameObject[6];
    public UISprite[] TEAM_SPRITE_MERGEMON = new UISprite[6];
    public UISprite[] TEAM_SPRITE_FLAME = new UISprite[6];
    public UISprite[] TEAM_SPRITE_FLAME_ROUND = new UISprite[6];
    public UISprite[] TEAM_SPRITE_MERGEMON_CLOSE = new UISprite[6];
    public UISprite[] TEAM_SPRITE_FLAME_CLOSE = new UISprite[6];
    public UISprite[] TEAM_SPRITE_FLAME_ROUND_CLOSE = new UISprite[6];
    public GameObject[] TEAM_OB_LOCK_CLOSE = new GameObject[6];
    public GameObject[] TEAM_OB_LOCK_CLOSE_PLUS = new GameObject[6];

    /************ Invae - Mergemon_Team- Selected(T == 1) ************/
    public UISprite SELECTED_SPRITE_MERGEMON;
    public UnityEngine.GameObject SELECTED_OB_MERGEMON_LOCK;
    public UnityEngine.GameObject SELECTED_OB_STAR;
    public UILabel SELECTED_Label_Lv_Rare_MM;
    public UILabel SELECTED_Label_Plus_Rare_MM;
    public UILabel SELECTED_Label_NAME;
    public UILabel SELECTED_Label_RARE;
    public UILabel SELECTED_Label_DAMAGE;
    public UILabel SELECTED_Label_HP;
    public UILabel SELECTED_Label_DEFENSE;
    public UILabel SELECTED_Label_TYPE;
    public UILabel SELECTED_Label_ELEMENTAL;
    public UISprite SELECTED_Sprite_ELEMENTAL;
    public UILabel SELECTED_Label_SKILL;

    public GameObject SELECTED_BTN_EQUIP;
    public GameObject SELECTED_BTN_EQUIPED;
    public GameObject SELECTED_BTN_UNEQUIP;
    public GameObject SELECTED_BTN_UPGRADE;
    public GameObject SELECTED_BTN_LVUP;
    public GameObject SELECTED_BTN_MAXLV;
    public GameObject SELECTED_BTN_TOLOCK;
    public GameObject SELECTED_BTN_TOUNLOCK;
    public UISprite SPRITE_BTN_LVUP;
    public UILabel Label_Price_Lvup;
    public UISprite[] SELECTED_SPRITE_FLAME = new UISprite[2];



    /*********** Inven - Mergemon_Team - Upgrade Mergemon ***********/
    public UISprite UPGRADE_SPRITE_MERGEMON;
    public UISprite[] UPGRADE_SPRITE_FLAME = new UISprite[2];
    public UnityEngine.GameObject UPGRADE_OB_STAR;
    public UILabel UPGRADE_Label_Lv_Rare_MM;
    public UILabel UPGRADE_Label_Plus_Rare_MM;
    public UILabel UPGRADE_Label_NAME;
    public UILabel UPGRADE_Label_RARE;
    public UILabel UPGRADE_Label_DAMAGE;
    public UILabel UPGRADE_Label_HP;
    public UILabel UPGRADE_Label_DEFENSE;
    public UILabel UPGRADE_Label_TYPE;
    public UILabel UPGRADE_Label_ELEMENTAL;
    public UILabel UPGRADE_Label_CRI_PER;
    public UILabel UPGRADE_Label_CRI_DAM;
    public UILabel UPGRADE_Label_TRUE_DAMAGE;
    public UILabel UPGRADE_Label_SKILL;
    public UISprite[] UPGRADE_SPRITE_ELE_STONE_ALPHA;


    /************ Inven - Mergemon_Team - Evolution Mergemon ***********/
    public UILabel Evol_Label_Name;
    public UISprite Evol_Sprite_Now_MM;
    public UISprite Evol_Sprite_Next_MM;
    public UISprite Evol_Sprite_Mat_MM;
    public UILabel Evol_Label_RARE;
    public UILabel Evol_Label_RARE_Next;
    public UnityEngine.GameObject Evol_OB_STAR_Now;
    public UnityEngine.GameObject Evol_OB_STAR_Next;
    public UILabel Evol_Label_Need_Mergemon;
    public UILabel Evol_Label_Need_Material;
    public UISprite Evol_Sprite_Btn;
    public UILabel Label_Evolv_Price;
    public UISprite[] Evol_Sprite_Flame_All;
    public UnityEngine.GameObject Evol_OB_Can;
    public UnityEngine.GameObject Evol_OB_Max;



    /******* Inven - Mergemon_Team - Rune ********/
    public UISprite Rune_Mergemon_Sprite;
    public UISprite[] Rune_Mergemon_Sprite_Flame_All;
    public UILabel Rune_Mergemon_Label_RARE;
    public UnityEngine.GameObject Rune_Mergemon_OB_STAR;
    public GameObject[] Rune_Selected_Type_Top = new GameObject[4];
    public UISprite[] Sprite_Btn_Rune_Selected_Type_Middle = new UISprite[4];
    public GameObject[] UI_INVEN_RUNE = new GameObject[4];

    public UILabel Label_Selected_Rune_Name;
    public UILabel Label_Selected_Rune_Text;
    public UILabel Label_Selected_Rune_Value;
    public UILabel Rune_Selected_Rare;
    public UILabel Label_Selected_Rune_Text_popup;
    public UILabel Label_Selected_Rune_Value_popup;
    public UISprite Sprite_Selected_Rune;
    public UILabel Label_Selected_Rune_Lv;
    public UnityEngine.GameObject OB_STAR_Selected_Rune;
    public UnityEngine.GameObject BTN_Selected_Rune_TOLOCK;
    public UnityEngine.GameObject BTN_Selected_Rune_TOUNLOCK;
    public UnityEngine.GameObject BTN_Selected_Rune_UNEQUIP;
    public UnityEngine.GameObject BTN_Selected_Rune_EQUIP;
    public UnityEngine.GameObject BTN_Selected_Rune_EQUIPED;
    public UnityEngine.GameObject BTN_Selected_Rune_SELL;
    public UnityEngine.GameObject BTN_Selected_Rune_UPGRADE;
    public UnityEngine.GameObject BTN_Selected_Rune_UPGRADE_POPUP;
    public UnityEngine.GameObject BTN_Selected_Rune_MAX;
    public UnityEngine.GameObject BTN_Selected_Rune_MAX_POPUP;
    public UISprite Sprite_Selected_Rune_Upgrade;
    public UILabel Label_Selected_Rune_Upgrade_Price;
    public UILabel Label_Selected_Rune_Sell_Price;
    public UILabel Label_Selected_Rune_Unequip_Price;
    public UISprite Sprite_Selected_Rune_Unequip;
    public UILabel Label_Selected_Rune_Upgrade_Persent;
    public UISprite[] Sprite_Selected_Rune_Flame = new UISprite[2];






    /******** Inven - Mergemon_team - Skin ********/
    public UILabel Label_Selected_Skin_Name;
    public UILabel Label_Selected_Skin_No;
    public UILabel Label_Selected_Skin_Num;
    public UnityEngine.GameObject Ob_Selected_Skin_Star;
    public UISprite Sprite_Selected_Skin_Icon;
    public UnityEngine.GameObject Ob_Selected_Skin_Lock;
    public UISprite[] Sprite_Selected_Skin_Flame;

    public UnityEngine.GameObject BTN_OB_SKIN_SELECTED_EQUIP;
    public UnityEngine.GameObject BTN_OB_SKIN_SELECTED_EQUIPPED;
    public UnityEngine.GameObject BTN_OB_SKIN_SELECTED_LOCKED;

    public UILabel Label_Selected_Skin_Damage;
    public UILabel Label_Selected_Skin_Hp;
    public UILabel Label_Selected_Skin_Defense;
    public UILabel Label_Selected_Skin_Attack_speed;
    public UILabel Label_Selected_Skin_Get_Gold;
    public UILabel Label_Selected_Skin_Get_Item;
    public UILabel Label_Selected_Skin_Sp_name;
    public UILabel Label_Selected_Skin_Sp;

    public UnityEngine.GameObject[] Ob_Skin_Mix_4x_Lock;
    public UISprite[] Sprite_Skin_Mix_4x;
    public UISprite[] Sprite_Skin_Mix_4x_Frame_Back;
    public UISprite[] Sprite_Skin_Mix_4x_Frame_Round;
    public UnityEngine.GameObject FX_ON_Skin_Mix_4x;
    public UISprite Sprite_Btn_Mix_4x;
    bool Can_Mix_Skin_4x;

    public UISprite[] Sprite_Skin_Mix_44x_Frame;
    public UILabel Label_numb_Mix_44x;
    public UnityEngine.GameObject[] Ob_Skin_Mix_44x_On = new GameObject[2];
    public UnityEngine.GameObject FX_ON_Skin_Mix_44x;
    public UISprite Sprite_Btn_Mix_44x;
    bool Can_Mix_Skin_44x;


    /******************** 각종 정보 *********************/
    public UILabel Label_Lv;
    public UISprite Sprite_Bar_Exp;
    private float Now_Exp;
    private float Need_Exp;

    /******** 재화 ********/
    public UILabel Label_Gold;
    public UILabel Label_Gem;
    public UILabel Label_Ruby;
    public UnityEngine.Animation Ani_Gold;
    public UnityEngine.Animation Ani_Gem;


    /******** 타워 광석 ********/
    public UILabel[] Label_Elemental_Stone = new UILabel[5];
    /******** 정예화 재료 ********/
    public UILabel Label_Cristal_3;
    public UILabel Label_Cristal_4;
    public UILabel Label_Cristal_5;

    public UILabel Label_Mileage;

    /******** 티켓 ********/
    public UILabel[] Label_Ticket = new UILabel[4];
    public UILabel Label_Ticket_Tower;
    public UILabel Label_Ticket_FastMove;

    /******** 모험 스킵 바 ********/
    public UISprite Sprite_Bar_FastMove;
    public GameObject EF_FastMove_On;
    /******** 스테이지 ********/
    public UILabel Label_FastMove_Stage;
    public UILabel Label_Stage;
    public UISprite Sprite_Color_Frame_Now_Stage;
    public UILabel Label_Stage_Best;

    /******** 최근 측정된 재화 ********/
    int LV;
    [HideInInspector]
    public double EXP;
    double GOLD;
    int GEM;
    int MILEAGE;
    /// <summary>
    /// The cached currency arrays have fixed sizes, so any code indexing them must stay within 6,
    /// 10, 50 and 10 entries respectively.
    /// </summary>
    double[] Elemental_Stone = new double[6];
    double[] Cristacl = new double[10];
    double SOULSTONE;
    double RUBY;
    int[] RARE_EGG = new int[50];
    int[] GIFT = new int[10];
    public int Ticket_Tower;
    int Ticket_FastMove;
    [HideInInspector]
    public int[] Ticket = new int[4];

    /******** 게임 속 재화 ********/
    [HideInInspector]
    public float Stream_Time;
    [HideInInspector]
    int NOW_STAGE;

    [HideInInspector]
    public int MAX_MERGEMON_NORMAL;
    [HideInInspector]
    public int MAX_MERGEMON_RARE;
    [HideInInspector]
    public int NOW_MERGEMON_NORMAL;
    [HideInInspector]
    public int NOW_MERGEMON_RARE;


    /************* if use skill Index********************/
    public float[] Coldtime_Skill_Stream = new float[6];
    /// <summary>
    /// Only indices 1 to 5 are filled by Set_Trainer_Skill_Data, so index 0 keeps its default of 0,
    /// and a 0 cooldown passes the check in touse_skill for any non-negative elapsed value.
    /// </summary>
    float[] Coldtime_Skill = new float[6];
    [HideInInspector]
    public float[] Trainer_Skill_Val = new float[6];
    public GameObject[] BTN_TRAINER_SKILL = new GameObject[6];
    public GameObject[] TRAINER_SKILL_ON = new GameObject[6];
    public UISprite[] Sprite_Bar_Trainer_Skill = new UISprite[6];
    public UISprite[] Sprite_Trainer_Skill_Icon = new UISprite[6];

    /// <summary>
    /// Loads cooldown and value for trainer skill slots 1 to 5 from the database and shows or hides
    /// each skill button from the saved Skill_Bool flags. Awake calls it, so BTN_TRAINER_SKILL
    /// entries 1 to 5 must be assigned, and Skill_Bool must have at least six entries, before the
    /// scene starts.
    /// </summary>
    public void Set_Trainer_Skill_Data()
    {
        for (int i = 1; i < 6; i++)
        {
            Coldtime_Skill[i] = DataBaseScript.instance.Get_Trainer_Skill_Coldtime(i);
            Trainer_Skill_Val[i] = DataBaseScript.instance.Get_Trainer_Skill_Val(i);
            // A skill whose flag is false keeps its button inactive, which is how locked skills
            // stay out of reach in the lobby.
            if (Singleton<DataManager>.Instance.gameData.Skill_Bool[i])
                BTN_TRAINER_SKILL[i].SetActive(true);
            else
                BTN_TRAINER_SKILL[i].SetActive(false);
        }
    }
    /// <summary>
    /// Fires a trainer skill only once its elapsed time has reached its cooldown; otherwise the
    /// call does nothing. For example, with a cooldown of 10 and an elapsed value of 10.0 it fires
    /// and resets the counter to 0, so a second tap at 4.0 is ignored. skill_index_ must be a valid
    /// index for all the six-entry skill arrays.
    /// </summary>
    public void touse_skill(int skill_index_)
    {
        if (Coldtime_Skill_Stream[skill_index_] >= Coldtime_Skill[skill_index_])
        {
            // Resetting before anything else makes a second call in the same frame fail the check,
            // so one tap cannot spawn the skill twice.
            Coldtime_Skill_Stream[skill_index_] = 0;
            GameScript_Lobby_Battle.instance.Animator_Trainer.SetTrigger("attack");
            // Started by name, which lets this string overload pass the single int argument; the
            // spawn happens in the coroutine while the animation trigger, UI effect and sound play
            // at once.
            StartCoroutine("Wait_Trainer_Skill", skill_index_);
            UIEF_W_Script.instance.Make_UI_Effect(UIEF_W_Script.UI_EF_TYPE.기사스킬);
            EffectManager.instance.AudioPlay_Skill(0);
        }

    }
    /// <summary>
    /// Waits half a second after the attack trigger, then creates the skill prefab for this index
    /// at the battle script's trainer skill position, using this object's rotation.
    /// </summary>
    IEnumerator Wait_Trainer_Skill(int sk_index_)
    {
        yield return new WaitForSeconds(0.5f);
        GameObject Temp_Skill = Instantiate(ItemManager.instance.OB_TRAINER_SKILL[sk_index_],
                                                GameScript_Lobby_Battle.instance.Pos_Trainer_Skill.position,
                                                transform.rotation) as GameObject;
        // DontRequireReceiver means a prefab with no Set_Skill_Data method spawns without an error
        // and simply ignores the value.
        Temp_Skill.SendMessage("Set_Skill_Data", Trainer_Skill_Val[sk_index_], SendMessageOptions.DontRequireReceiver);
    }


    /*********** Selected Mergemon Index *************/
    int[] Index_Skin_Mix_4x_Array = new int[4];
    int[] Index_Skin_Mix_44x_Array = new int[44];
    public int[] Index_MM_Normal = new int[50];
    public Vector3[] Pos_MM_Normal = new Vector3[50];
    public GameObject[] OB_MM_Normal_Merge = new GameObject[50];
    /// <summary>
    /// Zero marks an empty rare slot; any other value is a key into refMergemon, as
    /// Set_Egg_Bar_Start relies on.
    /// </summary>
    public int[] Index_MM_Rare = new int[6];
    [HideInInspector]
    public int isSelected_Tier = 1;
    /************* UI ACTIVE ********************/
    [HideInInspector]
    public bool UI_ACTIVE = true;
    /************* SELECTED TEXT ********************/
    [HideInInspector]
    public int Index_Selected_Rare_Mergemon = 1;


    /************ Mergemon_Team_Selected_Merg ************/
    [HideInInspector]
    public int Star_Selected_Rare_Mergemon;
    [HideInInspector]
    public int Rare_Selected_Rare_Mergemon;
    [HideInInspector]
    public int Elemental_Selected_Rare_Mergemon;


    /******************* EQUIPED RUNE                /*******************/
    public int[] Equiped_Runes_index = new int[4];
    public int[] Equiped_Runes_img_type = new int[4];
    public int[] Equiped_Runes_img_numb = new int[4];
    public int[] Equiped_Runes_lv = new int[4];
    public int[] Equiped_Runes_star = new int[4];
    public bool[] Equiped_Runes_Lock = new bool[4];

    public UISprite[] Rune_Equiped_Sprite = new UISprite[4];
    public UISprite[] Rune_Frame_1_Equiped_Sprite = new UISprite[4];
    public UISprite[] Rune_Frame_2_Equiped_Sprite = new UISprite[4];
    public GameObject[] Rune_OB_STAR_Equiped = new UnityEngine.GameObject[4];
    public UILabel[] Rune_Equiped_Label_Level = new UILabel[4];


    /******************* SELECTED RUNE                /*******************/
    public int Selected_Runes_Index = 1;
    public int Selected_Runes_Lv;
    public int Selected_Runes_Star;
    public int Selected_Runes_Ab_Type;
    public int Selected_Runes_Type;
    public int Selected_Runes_Value_Now;
    public int Selected_Runes_Value_Next;
    public bool Selected_Runes_Locked;
    public bool Selected_Runes_Equiped_Locked;
    double Selected_Runes_Price_Upgrade;
    double Selected_Runes_Price_Sell;
    int Selected_Runes_Price_Unequip;
    bool Ing_Upgrade_Rune;

    /******** 타워 보상 ********/
    public GameObject[] OB_TOWER_BTN = new GameObject[3];
    public int[] NowStage_Tower = new int[3];
    public int[] NowCleared_Tower = new int[3];



    public int Selected_Runes_Name_Int = 1;

    /******** 부화기 ********/
    public UILabel Label_Egg;
    public UISprite Bar_Egg_Make;
    public UISlider Bar_Egg;
    public UILabel Label_Normal_MM;
    public UILabel Label_Rare_MM;
    public UISprite[] Sprite_Trainer_Egg = new UISprite[6];


    /*******************DEVICE ***********************/

    Ray ray;
    RaycastHit2D hit;
    /*********** 드래그 Ob 담아놓기 **********/
    GameObject Drag_Ob;
    [HideInInspector]
    public bool isClick;
    Vector2 clickCursor;
    Vector2 spawnPosition;

    /// <summary>
    /// Rebuilds the egg icons from the six rare slots: each sprite is re-enabled, then hidden again
    /// if its slot is empty, or else given an egg sprite for the mergemon's element. The loop runs
    /// over Index_MM_Rare.Length but indexes Sprite_Trainer_Egg, so both arrays must be the same
    /// length.
    /// </summary>
    public void Set_Egg_Bar_Start()
    {
        for (int i = 0; i < Index_MM_Rare.Length; i++)
        {
            Sprite_Trainer_Egg[i].enabled = true;
            // Switching the GameObject off and back on restarts any component that reacts to
            // OnDisable and OnEnable on the icon, so each icon resets on every call.
            Sprite_Trainer_Egg[i].gameObject.SetActive(false);
            Sprite_Trainer_Egg[i].gameObject.SetActive(true);
            if (Index_MM_Rare[i] == 0)
                Sprite_Trainer_Egg[i].enabled = false;
            else
            {
                int rare_elemental_temp = DataTableManager.Instance.refMergemon[Index_MM_Rare[i]].MM_ELEMENTAL;
                // The sprite name is built from the element number, for example element 3 gives
                // "Egg_3", so the atlas must hold a sprite under each such name.
                Sprite_Trainer_Egg[i].spriteName = "Egg_" + rare_elemental_temp;
            }

        }
    }
    /// <summary>
    /// Hides only the sprite of one egg and leaves its GameObject active, so a later
    /// Set_Egg_Bar_Start brings it back; numb_ must be within the Sprite_Trainer_Egg range.
    /// </summary>
    public void Set_Egg_Bar_Death(int numb_)
    {
        Sprite_Trainer_Egg[numb_].enabled = false;
    }

    void Awake()
    {
        // Registered before anything else so that the calls below, and any other object's Start,
        // can reach this component through instance.
        instance = this;
        UI_ACTIVE = true;

        // The selected trainer is copied from saved game data, so Singleton<DataManager> must
        // already hold loaded data when this scene wakes.
        State_Skin_T_Select_Numb = Singleton<DataManager>.Instance.gameData.Selected_Trainer;

        BGM_MANAGER.instance.SetBgm((int)BGM_MANAGER.BGM_INDEX.LOBBY);
        // Skill data is loaded in Awake, so cooldowns and buttons are ready before the first
        // touse_skill call.
        Set_Trainer_Skill_Data();

    }
    // Use this for initialization
    void Start()
    {
        // Player data loads first because the UI setup and the level and clear checks below read
        // the loaded values.
        PlayerData_Load();
        BLACK_UI.SetActive(true);
        MonsterNumb = 0;
        // Default tabs are set before SetUI so that the first build shows the mergemon view and
        // the mission list.
        State_Mergemon_T_Top = (int)MergemonTeamMiddle.MM_VIEW;
        State_UI_QUEST_1_MIDDLE = (int)QUEST_MIDDLE.MISSION;


        // Material labels are filled before SetUI builds the current screen.
        SetUI_Material();
        SetUI();

        SetUI_View_Stage_Text();
        // Level 0 shows the first tutorial message once on each lobby start.
        Check_Lv_0_First();
        OB_LV_0_FINGER_STATE = 0;
        // Check_Advanture only picks the adventure tab and does not redraw. The two checks after
        // it may each switch screens and call SetUI, so the later one wins: when both conditions
        // hold, the review screen is replaced by the mergemon gacha tab, yet the review flag is
        // still saved as 1.
        Check_Advanture();
        Check_Review();
        Check_OpenBag();

    }


    /// <summary>
    /// Shows the review screen once, when no REVIEW flag is stored and the clear value in
    /// Max_Mode_Clear[2] is at least 2; a missing PlayerPrefs key reads as 0, so a new install
    /// qualifies.
    /// </summary>
    void Check_Review()
    {
        if (PlayerPrefs.GetInt("REVIEW") == 0 && Singleton<DataManager>.Instance.gameData.Max_Mode_Clear[2] >= 2)
        {
            GameScript_Lobby_MMS.instance.State_All = (int)UI_TYPE.DODGE_UI;
            GameScript_Lobby_MMS.instance.SetUI();
            // Writing 1 stops the prompt from showing again on later lobby loads.
            PlayerPrefs.SetInt("REVIEW", 1);
        }
    }

    /// <summary>
    /// Opens the inventory on the mergemon gacha tab when the openbag flag is 1.
    /// </summary>
    void Check_OpenBag()
    {
        if (PlayerPrefs.GetInt("openbag") == 1)
        {
            // The flag is cleared before the UI changes, so the bag opens only once for each time
            // the flag is set.
            PlayerPrefs.SetInt("openbag", 0);
            State_All = (int)UI_TYPE.IG_UI;
            State_UI = (int)INVEN_TYPE.IG_MERGEMON;
            State_Mergemon_T_Top = (int)MergemonTeamMiddle.MM_GACHA;
            SetUI();
        }
    }

    /// <summary>
    /// Picks the adventure mission tab from the best clear value, in bands of ten: 0 to 9 gives
    /// MISSION1, 10 to 19 gives MISSION2 and so on, and 40 or more gives MISSION5. For example 27
    /// selects MISSION3, and a negative value falls into the first band.
    /// </summary>
    void Check_Advanture()
    {
        int best_clear = Singleton<DataManager>.Instance.gameData.Max_Mode_Clear[(int)GAME_MODE_TYPE.News];
        if (best_clear < 10)
            State_UI_BATTLE_1_MIDDLE = (int)AdventureMiddle.MISSION1;
        else if (10 <= best_clear && best_clear < 20)
            State_UI_BATTLE_1_MIDDLE = (int)AdventureMiddle.MISSION2;
        else if (20 <= best_clear && best_clear < 30)
            State_UI_BATTLE_1_MIDDLE = (int)AdventureMiddle.MISSION3;
        else if (30 <= best_clear && best_clear < 40)
            State_UI_BATTLE_1_MIDDLE = (int)AdventureMiddle.MISSION4;
        else if (40 <= best_clear && best_clear < 50)
            State_UI_BATTLE_1_MIDDLE = (int)AdventureMiddle.MISSION5;
        else
            State_UI_BATTLE_1_MIDDLE = (int)AdventureMiddle.MISSION5;
    }

    /// <summary>
    /// Runs once from Start; only level 0 gets the first tutorial message.
    /// </summary>
    void Check_Lv_0_First()
    {
        if (LV == 0)
        {
            EffectManager.instance.SystemMessage_Tuto_View(0);
        }
    }

    /// <summary>
    /// Shows one of two tutorial finger pointers at level 0 according to OB_LV_0_FINGER_STATE, and
    /// hides both fingers at any other level, so the pointers never show past level 0.
    /// </summary>
    void Check_Lv_0_Finger()
    {
        if (LV == 0)
        {
            switch (OB_LV_0_FINGER_STATE)
            {
                case 0:
                    OB_LV_0_FINGER[0].SetActive(true);
                    OB_LV_0_FINGER[1].SetActive(false);
                    break;
                case 1:
                    OB_LV_0_FINGER[0].SetActive(false);
                    OB_LV_0_FINGER[1].SetActive(true);
                    break;
                case 2:
                    OB_LV_0_FINGER[0].SetActive(false);
                    OB_LV_0_FINGER[1].SetActive(false);
                    break;
            }
        }
        else
        {
            OB_LV_0_FINGER[0].SetActive(false);
            OB_LV_0_FINGER[1].SetActive(false);
        }
    }
}
