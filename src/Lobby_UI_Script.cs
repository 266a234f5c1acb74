/*
 * Computes and shows the lobby's red notification icons and the level-based locks on its menu
 * buttons, using saved game data, data-table lookups, PlayerPrefs flags and other lobby
 * singletons. Check_Red_Icon handles each menu group the same way: it resets its flags and hides
 * its icons, sets flags wherever something can be acted on, and at the end copies the flags onto
 * the icons. Check_Btn_Unlock first locks every button and then unlocks each one whose level
 * threshold the player has reached. Start runs both once, and other scripts can reach them through
 * the static instance to refresh the lobby after state changes.
 */
using UnityEngine;

/// <summary>
/// A single lobby component that holds the inspector references for the menu buttons and red icons,
/// plus a private flag array for each icon group.
/// </summary>
public class Lobby_UI_Script : MonoBehaviour
{
    /// <summary>
    /// Set in Awake with no duplicate check, so with several copies in a scene the last one to wake
    /// wins.
    /// </summary>
    public static Lobby_UI_Script instance;
    
	/// <summary>
	/// Each menu button has two fields: a collider that takes clicks and a lock image shown over
	/// it. Check_Btn_Unlock always sets them as a pair, so an enabled collider means a hidden lock.
	/// </summary>
	public BoxCollider      BTN_BOT_COLLIDER_MONSTER;
	public GameObject	    BTN_BOT_LOCKIMG_MONSTER;
    public BoxCollider      BTN_BOT_COLLIDER_LAB;
	public GameObject	    BTN_BOT_LOCKIMG_LAB;
    public BoxCollider      BTN_BOT_COLLIDER_TRAINER;
	public GameObject	    BTN_BOT_LOCKIMG_TRAINER;
    public BoxCollider      BTN_BOT_COLLIDER_SHOP;
	public GameObject	    BTN_BOT_LOCKIMG_SHOP;
    public BoxCollider      BTN_BOT_COLLIDER_BATTLE;
	public GameObject	    BTN_BOT_LOCKIMG_BATTLE;
    
	/// <summary>
	/// These buttons are shown or hidden by level alone. Rush also has a tab with a lock image and
	/// collider, unlocked at the same level that shows its skill button.
	/// </summary>
	public GameObject		BTN_BOT_RETURN;
	public GameObject		BTN_SKILL_RUSH;
	public BoxCollider		BTN_TAP_COLLIDER_RUSH;
	public GameObject		BTN_TAP_LOCKIMG_RUSH;
	public BoxCollider		BTN_TAP_COLLIDER_MAGICSHOP;
	public GameObject		BTN_TAP_LOCKIMG__MAGICSHOP;
	public GameObject		BTN_BOT_EVENT_7;
    
    /// <summary>
    /// Tab buttons inside the menus, each unlocked by its own level threshold in Unlock_Lv_Manager.
    /// </summary>
    public BoxCollider      BTN_TAP_COLLIDER_RUNE;
    public GameObject       BTN_TAP_LOCKIMG_RUNE;
    public BoxCollider      BTN_TAP_COLLIDER_TRAINBOOK;
    public GameObject       BTN_TAP_LOCKIMG_TRAINBOOK;
    public BoxCollider      BTN_TAP_COLLIDER_SKILL;
    public GameObject       BTN_TAP_LOCKIMG_SKILL;
    public BoxCollider      BTN_TAP_COLLIDER_SHOP_ITEM;
    public GameObject       BTN_TAP_LOCKIMG_SHOP_ITEM;
    public BoxCollider      BTN_TAP_COLLIDER_SHOP_MONSTER;
    public GameObject       BTN_TAP_LOCKIMG_SHOP_MONSTER;
    public BoxCollider      BTN_TAP_COLLIDER_BATTLE_GOLEM;
    public GameObject       BTN_TAP_LOCKIMG_BATTLE_GOLEM;
    public BoxCollider      BTN_TAP_COLLIDER_BATTLE_DRAGON;
    public GameObject       BTN_TAP_LOCKIMG_BATTLE_DRAGON;
    public BoxCollider      BTN_TAP_COLLIDER_BATTLE_EVENT;
    public GameObject       BTN_TAP_LOCKIMG_BATTLE_EVENT;
    public BoxCollider      BTN_TAP_COLLIDER_BATTLE_TOWER;
    public GameObject       BTN_TAP_LOCKIMG_BATTLE_TOWER;

    /// <summary>
    /// Each red icon, or array of icons, is paired with a private bool flag, or flag array, of the
    /// same name. The reset loops walk the flag array's length, so every inspector array must hold
    /// at least that many objects or an IndexOutOfRangeException is thrown.
    /// </summary>
    public GameObject       RedIcon_Monster;
            bool            Bool_RI_Monster;
    public GameObject[]     RedIcon_Monster_Tap;
            /// <summary>
            /// Flag array sizes are fixed here. The apply loops at the end of Check_Red_Icon repeat
            /// some of these sizes as literal counts (6, 2, 4), so a size changed here must also be
            /// changed there.
            /// </summary>
            bool[]          Bool_RI_Monster_Tap = new bool[6];
    public GameObject[]     RedIcon_Monster_Team;
            bool[]          Bool_RI_Monster_Team = new bool[6];
    public GameObject[]     RedIcon_Monster_Btn;
            bool[]          Bool_RI_Monster_Btn = new bool[2];
    public GameObject[]     RedIcon_Monster_Upgrade_In;    
            bool[]          Bool_RI_Monster_Upgrade_In = new bool[2];
    public GameObject[]     RedIcon_Monster_Upgrade_Rune;
            bool[]          Bool_RI_Monster_Upgrade_Rune = new bool[4];
    public GameObject[]     RedIcon_Monster_Bag;
            bool[]          Bool_RI_Monster_Bag = new bool[2];

    public GameObject       RedIcon_Lab;
            bool            Bool_RI_Lab;
    public GameObject[]     RedIcon_Lab_Tap;
            bool[]          Bool_RI_Lab_Tap = new bool[3];
    public GameObject[]     RedIcon_Lab_Production_Tap;
            bool[]          Bool_RI_Lab_Production_Tap = new bool[3];
    
    public GameObject       RedIcon_Trainer;
            bool            Bool_RI_Trainer;
    public GameObject[]     RedIcon_Trainer_Tap;
            bool[]          Bool_RI_Trainer_Tap = new bool[4];
    public GameObject[]     RedIcon_Trainer_Bot;
            bool[]          Bool_RI_Trainer_Bot = new bool[5];
    
    public GameObject       RedIcon_Shop;
            bool            Bool_RI_Shop;
    public GameObject[]     RedIcon_Shop_Tap;
            bool[]          Bool_RI_Shop_Tap = new bool[3];
    public GameObject[]     RedIcon_Shop_Tap_1;
            bool[]          Bool_RI_Shop_Tap_1 = new bool[4];
    public GameObject[]     RedIcon_Shop_Tap_2;
            bool[]          Bool_RI_Shop_Tap_2 = new bool[4];

    public GameObject       RedIcon_Advanture;
            bool            Bool_RI_Advanture;
    public GameObject[]     RedIcon_Advanture_Tap;
            bool[]          Bool_RI_Advanture_Tap = new bool[5];

    public GameObject       RedIcon_Book;
            bool            Bool_RI_Book;
    public GameObject[]     RedIcon_Book_Tap;
            bool[]          Bool_RI_Book_Tap = new bool[4];
    public GameObject[]     RedIcon_Book_Tap_mergemon;
            bool[]          Bool_RI_Book_Tap_mergemon = new bool[6];
    public GameObject[]     RedIcon_Book_Tap_skin;
            bool[]          Bool_RI_Book_Tap_skin = new bool[5];

    
    /// <summary>
    /// The singleton is set in Awake so other scripts can call into it from their own Start
    /// methods.
    /// </summary>
    private void Awake()
    {
        instance = this;
    }
    /// <summary>
    /// Both checks read Unlock_Lv_Manager, DataBaseScript and GameScript_Lobby_MMS through their
    /// static instances, so those must already be set up by the time this Start runs.
    /// </summary>
    private void Start()
    {
        Check_Red_Icon();
        Check_Btn_Unlock();
    }
    /// <summary>
    /// Rebuilds every red icon from current state and ends by asking the quest script to refresh
    /// its own icons. Each group is reset before it is evaluated, so calling this again is safe and
    /// drops any icon whose condition no longer holds.
    /// </summary>
    public void Check_Red_Icon()
    {
        // The player level is read once here and is used both for per-condition gates and for the
        // final gate on the top-level icons.
        int Ints_Lv = Singleton<DataManager>.Instance.gameData.playerLevel;

        //  몬스터관리
        {
            // The monster group is cleared first. The conditions below only ever set flags to
            // true, so a stale true from an earlier call would otherwise stay lit.
            Bool_RI_Monster = false;    RedIcon_Monster.SetActive(false);

            for (int i = 0; i < Bool_RI_Monster_Tap.Length; i++){
                Bool_RI_Monster_Tap[i] = false;
                RedIcon_Monster_Tap[i].SetActive(false);
            }
            for (int i = 0; i < Bool_RI_Monster_Team.Length; i++){
                Bool_RI_Monster_Team[i] = false;
                RedIcon_Monster_Team[i].SetActive(false);
            }
            for (int i = 0; i < Bool_RI_Monster_Btn.Length; i++){
                Bool_RI_Monster_Btn[i] = false;
                RedIcon_Monster_Btn[i].SetActive(false);
            }
            for (int i = 0; i < Bool_RI_Monster_Upgrade_In.Length; i++){
                Bool_RI_Monster_Upgrade_In[i] = false;
                RedIcon_Monster_Upgrade_In[i].SetActive(false);
            }
            for (int i = 0; i < Bool_RI_Monster_Bag.Length; i++){
                Bool_RI_Monster_Bag[i] = false;
                RedIcon_Monster_Bag[i].SetActive(false);
            }
            for (int i = 0; i < Bool_RI_Monster_Upgrade_Rune.Length; i++){
                Bool_RI_Monster_Upgrade_Rune[i] = false;
                RedIcon_Monster_Upgrade_Rune[i].SetActive(false);
            }
             
            // Walks six team slots. Index_MM_Rare holds the monster index placed in each slot, and
            // 0 means the slot is empty and is skipped.
            for (int i = 0; i < 6; i++){
                int Int_Index_I = Singleton<DataManager>.Instance.gameData.Index_MM_Rare[i];
                
                if (Int_Index_I != 0)   {
                    int Int_Lv_I        = Singleton<DataManager>.Instance.gameData.MergeMon_Lv[Int_Index_I];
                    int Int_Grade_I     = Singleton<DataManager>.Instance.gameData.MergeMon_Grade[Int_Index_I];
                    int Int_Elemental_I = DataTableManager.Instance.refMergemon[Int_Index_I].MM_ELEMENTAL;

                    // The level cap depends on grade and the level-up price on current level. For
                    // example, a level 9 monster whose grade cap is 10 can still level up if gold
                    // covers the level 9 price. At level 10 it cannot, whatever the gold.
                    int Int_Max_Lv_I    = DataBaseScript.instance.MAX_Lv_Mergemon_Rare(Int_Grade_I);
                    double Double_Price_I = DataBaseScript.instance.Get_Price_Lvup_Mergemon_Rare(Int_Lv_I);

                    // A level-up that is possible lights the monster menu, monster tab 1 and the
                    // icon of this team slot.
                    if (GameScript_Lobby_MMS.instance.Now_Gold() >= Double_Price_I && Int_Lv_I < Int_Max_Lv_I) {
                        Bool_RI_Monster                     = true;
                        Bool_RI_Monster_Tap[1]              = true;

                        Bool_RI_Monster_Team[i]             = true;

                        // Button icon 1 lights only when this slot is the team currently open in
                        // the lobby and the selected monster number equals this slot's index, so
                        // the button icon follows the monster being viewed.
                        if (i == GameScript_Lobby_MMS.instance.State_Mergemon_T_Team && GameScript_Lobby_MMS.instance.State_Mergemon_T_Select_Numb == Int_Index_I){
                            Bool_RI_Monster_Btn[1]          = true;
                        }
                    }

                    // Evolution_Price[0] is compared against the count of this monster held and
                    // Evolution_Price[1] against soul stones. Both must be covered.
                    double[] Evolution_Price = DataBaseScript.instance.Get_Need_Price_Evolution(Int_Grade_I);
                    if (Singleton<DataManager>.Instance.gameData.MergeMon_Have[Int_Index_I] >= Evolution_Price[0] && Evolution_Price[1] <= Singleton<DataManager>.Instance.gameData.SoulStone) {
                        Bool_RI_Monster                     = true;
                        Bool_RI_Monster_Tap[1]              = true;

                        Bool_RI_Monster_Team[i]             = true;

                        // The evolve case lights button icon 0 and upgrade icon 0 for the monster
                        // on view. Button icon 0 is shared with the plus-slot and rune cases
                        // below.
                        if (GameScript_Lobby_MMS.instance.State_Mergemon_T_Team == i && GameScript_Lobby_MMS.instance.State_Mergemon_T_Select_Numb == Int_Index_I){
                            Bool_RI_Monster_Btn[0]          = true;
                            Bool_RI_Monster_Upgrade_In[0]   = true;
                        }
                    }

                    // Plus slots unlock with grade. Grade 1 checks Plus_1 and Plus_2, and each
                    // further grade adds one more slot. For example, grade 3 checks Plus_1 through
                    // Plus_4 and grade 5 checks all six. Grade 0 checks none. Each slot is priced
                    // by its own level and paid in the element stone of this monster. If any one
                    // slot is affordable, Can_Buy_Plus is set.
                    int     Plus_Lv = 0;
                    double  Plus_Price = 0;
                    bool    Can_Buy_Plus = false;
                    if (Int_Grade_I >= 1){
                        Plus_Lv      = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_1[Int_Index_I];
                        Plus_Price   = DataBaseScript.instance.Get_Price_Upgrade_Mergemon_Rare(Plus_Lv);
                        if (GameScript_Lobby_MMS.instance.Now_Ele_Stone(Int_Elemental_I) >= Plus_Price) { Can_Buy_Plus = true; }

                        Plus_Lv      = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_2[Int_Index_I];
                        Plus_Price   = DataBaseScript.instance.Get_Price_Upgrade_Mergemon_Rare(Plus_Lv);
                        if (GameScript_Lobby_MMS.instance.Now_Ele_Stone(Int_Elemental_I) >= Plus_Price) { Can_Buy_Plus = true; }
                    }
                    if (Int_Grade_I >= 2){
                        Plus_Lv      = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_3[Int_Index_I];
                        Plus_Price   = DataBaseScript.instance.Get_Price_Upgrade_Mergemon_Rare(Plus_Lv);
                        if (GameScript_Lobby_MMS.instance.Now_Ele_Stone(Int_Elemental_I) >= Plus_Price) { Can_Buy_Plus = true; }
                    }
                    if (Int_Grade_I >= 3){
                        Plus_Lv      = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_4[Int_Index_I];
                        Plus_Price   = DataBaseScript.instance.Get_Price_Upgrade_Mergemon_Rare(Plus_Lv);
                        if (GameScript_Lobby_MMS.instance.Now_Ele_Stone(Int_Elemental_I) >= Plus_Price) { Can_Buy_Plus = true; }
                    }
                    if (Int_Grade_I >= 4){
                        Plus_Lv      = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_5[Int_Index_I];
                        Plus_Price   = DataBaseScript.instance.Get_Price_Upgrade_Mergemon_Rare(Plus_Lv);
                        if (GameScript_Lobby_MMS.instance.Now_Ele_Stone(Int_Elemental_I) >= Plus_Price) { Can_Buy_Plus = true; }
                    }
                    if (Int_Grade_I >= 5){
                        Plus_Lv      = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_6[Int_Index_I];
                        Plus_Price   = DataBaseScript.instance.Get_Price_Upgrade_Mergemon_Rare(Plus_Lv);
                        if (GameScript_Lobby_MMS.instance.Now_Ele_Stone(Int_Elemental_I) >= Plus_Price) { Can_Buy_Plus = true; }
                    }

                    // Any affordable plus slot lights the same menu, tab and team icons as a
                    // level-up, and button icon 0 for the monster on view.
                    if (Can_Buy_Plus){
                        Bool_RI_Monster                     = true;
                        Bool_RI_Monster_Tap[1]              = true;

                        Bool_RI_Monster_Team[i]             = true;

                        if (GameScript_Lobby_MMS.instance.State_Mergemon_T_Team == i && GameScript_Lobby_MMS.instance.State_Mergemon_T_Select_Numb == Int_Index_I){
                            Bool_RI_Monster_Btn[0]          = true;
                        }
                    }
                }
                
            }
            // The four rune flags are read from PlayerPrefs, where a missing key reads as 0 and so
            // sets nothing. Flag k lights rune icon k-1, upgrade icon 1 and button icon 0. Nothing
            // here clears these keys.
            if (PlayerPrefs.GetInt("red_rune_1")  > 0)
            {
                Bool_RI_Monster                     = true;
                Bool_RI_Monster_Tap[1]              = true;

                Bool_RI_Monster_Upgrade_In[1]       = true;
                Bool_RI_Monster_Upgrade_Rune[0]     = true;
                Bool_RI_Monster_Btn[0]              = true;
            }

            if (PlayerPrefs.GetInt("red_rune_2") > 0)
            {
                Bool_RI_Monster                     = true;
                Bool_RI_Monster_Tap[1]              = true;

                Bool_RI_Monster_Upgrade_In[1]       = true;
                Bool_RI_Monster_Upgrade_Rune[1]     = true;
                Bool_RI_Monster_Btn[0]              = true;
            }

            if (PlayerPrefs.GetInt("red_rune_3") > 0)
            {
                Bool_RI_Monster                     = true;
                Bool_RI_Monster_Tap[1]              = true;

                Bool_RI_Monster_Upgrade_In[1]       = true;
                Bool_RI_Monster_Upgrade_Rune[2]     = true;
                Bool_RI_Monster_Btn[0]              = true;
            }

            if (PlayerPrefs.GetInt("red_rune_4") > 0)
            {
                Bool_RI_Monster                     = true;
                Bool_RI_Monster_Tap[1]              = true;

                Bool_RI_Monster_Upgrade_In[1]       = true;
                Bool_RI_Monster_Upgrade_Rune[3]     = true;
                Bool_RI_Monster_Btn[0]              = true;
            }


            // Checks rare egg counts for indices 0 through 5. Any positive count lights monster
            // tab 5 and bag icon 1.
            for (int i = 0; i <= 5; i++){
                if (GameScript_Lobby_MMS.instance.Now_Rareegg(i) > 0){
                    Bool_RI_Monster         = true;
                    Bool_RI_Monster_Tap[5]  = true;
                    Bool_RI_Monster_Bag[1]  = true;
                }
            }

            // Warehouse entries 1 through 11 count only when the stock is positive and the
            // monster's owned flag is set. These light bag icon 0 on the same tab 5.
            for (int i = 1; i <= 11; i++){
                if (Singleton<DataManager>.Instance.gameData.MergeMon_Warehouse[i] > 0 && Singleton<DataManager>.Instance.gameData.MergeMon_Bool[i])   {
                    Bool_RI_Monster         = true;
                    Bool_RI_Monster_Tap[5]  = true;
                    Bool_RI_Monster_Bag[0]  = true;
                }
            }
        }

        //  연구소
        {
            // The lab group is reset the same way as the monster group before its conditions run.
            Bool_RI_Lab = false;       RedIcon_Lab.SetActive(false);

            for (int i = 0; i < Bool_RI_Lab_Tap.Length; i++){
                Bool_RI_Lab_Tap[i] = false;               RedIcon_Lab_Tap[i].SetActive(false);
            }

            for (int i = 0; i < Bool_RI_Lab_Production_Tap.Length; i++){
                Bool_RI_Lab_Production_Tap[i] = false;               RedIcon_Lab_Production_Tap[i].SetActive(false);
            }

            // Rubies are read once and used as the budget for every lab and skill check below.
            double Ruby_Have = GameScript_Lobby_MMS.instance.Now_Ruby();

            // 실험동
            {
                // The row is looked up by building 4 and its current level. Column 1 is compared
                // with rubies as the cost and column 2 as the level cap. For example, at level 3
                // with a cap of 10, a cost of 500 and 600 rubies, the icon lights.
                float[] Lab_Row = DataBaseScript.instance.Get_Data_Lab_Value(4, Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[4]);
                                
                // Lab upgrades light lab tab 0 and production tab 2.
                if ((Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[4] < (int)Lab_Row[2]) && Lab_Row[1] <= Ruby_Have)  {
                    Bool_RI_Lab             = true;
                    Bool_RI_Lab_Tap[0]      = true;
                    Bool_RI_Lab_Production_Tap[2]      = true;
                }


                // 부화장
                for (int i = 40; i < 45; i++) {
                    // Buildings 40 through 44 use the same cost and cap test as building 4, plus a
                    // prerequisite check before they light the same icons.
                    float[] Hatch_Lab_Row = DataBaseScript.instance.Get_Data_Lab_Value(i, Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[i]);
                    
                    if ((Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[i] < (int)Hatch_Lab_Row[2]) && Hatch_Lab_Row[1] <= Ruby_Have)  {
                        // Get_Data_Lab_Hatch returns a pair: element 0 is the index of the
                        // building that must come first and element 1 is the level it must reach.
                        int Need_Lab_Index = DataBaseScript.instance.Get_Data_Lab_Hatch(i)[0];    // 선행 엘리먼트
                        int Need_Lab_Lv = DataBaseScript.instance.Get_Data_Lab_Hatch(i)[1];    // 선행 가능 레벨
                        // For example, if building 40 needs building 4 at level 5 while building 4
                        // is at level 4, the icon stays off even when the upgrade is affordable.
                        if (Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[Need_Lab_Index] >= Need_Lab_Lv) {
                            Bool_RI_Lab             = true;
                            Bool_RI_Lab_Tap[0]      = true;
                            Bool_RI_Lab_Production_Tap[2]      = true;
                        }
                    }
                }

                // 훈련장
                if (Ints_Lv >= Unlock_Lv_Manager.instance.LV_SKILL_TAP) {
                    float[] Skill_Row;
                    int Int_Ic_Skill_Lv;
                    int Int_Ic_Skill_Lv_Index;
                    int Int_Ic_Skill_Lv_Index_Max;
                    
                    int Int_Ic_NextSkill_Lv;
                    int Int_Ic_NextSkill_Lv_Index;
                    int Int_Ic_NextSkill_Lv_Index_Max;

                    // Skills 1 through 5 are checked, and each also reads skill i+1, so Skill_Lv,
                    // Skill_Bool and the skill table must have an entry 6.
                    for (int i = 1; i < 6; i++){
                        Int_Ic_Skill_Lv                 = Singleton<DataManager>.Instance.gameData.Skill_Lv[i];
                        Skill_Row                       = DataBaseScript.instance.Get_Data_Trainer_Skill_Value(i, Int_Ic_Skill_Lv);
                        // Columns 4 and 5 of a skill row give the index of a skill and the level
                        // it must reach before this skill can advance. Column 5 is read as the
                        // required level in the test below.
                        Int_Ic_Skill_Lv_Index           = (int)Skill_Row[4];
                        Int_Ic_Skill_Lv_Index_Max       = (int)Skill_Row[5];

                        // The same prerequisite pair is read for the next skill, so the test below
                        // can tell whether that skill's requirement is still unmet.
                        Int_Ic_NextSkill_Lv             = Singleton<DataManager>.Instance.gameData.Skill_Lv[i + 1];
                        Int_Ic_NextSkill_Lv_Index       = (int)DataBaseScript.instance.Get_Data_Trainer_Skill_Value(i+1, Int_Ic_NextSkill_Lv)[4];
                        Int_Ic_NextSkill_Lv_Index_Max   = (int)DataBaseScript.instance.Get_Data_Trainer_Skill_Value(i+1, Int_Ic_NextSkill_Lv)[5];

                        // A skill qualifies only when its prerequisite skill has reached the
                        // required level and its own level is below MAX_LV_SKILL for that skill.
                        if (Singleton<DataManager>.Instance.gameData.Skill_Lv[Int_Ic_Skill_Lv_Index] >= Int_Ic_Skill_Lv_Index_Max && Int_Ic_Skill_Lv < DataBaseScript.instance.MAX_LV_SKILL(i))
                        {
                            // The Skill_Bool flag chooses which price column applies: column 3
                            // when it is set and column 2 when it is not.
                            if (Singleton<DataManager>.Instance.gameData.Skill_Bool[i])
                            {
                                // With the flag set, the icon also needs the next skill's flag
                                // unset and its prerequisite not yet met, and it is never raised
                                // for skill 5. Skill results light lab tab 2 only, never a
                                // production tab.
                                if (Ruby_Have>= (int)Skill_Row[3] && !Singleton<DataManager>.Instance.gameData.Skill_Bool[i + 1] && Singleton<DataManager>.Instance.gameData.Skill_Lv[Int_Ic_NextSkill_Lv_Index] < Int_Ic_NextSkill_Lv_Index_Max && i != 5)    {
                                    Bool_RI_Lab             = true;
                                    Bool_RI_Lab_Tap[2]      = true;
                                }
                            }
                            else
                            {
                                // With the flag unset, only the column 2 price is compared with
                                // rubies.
                                if (Ruby_Have >= (int)Skill_Row[2])
                                {
                                    Bool_RI_Lab             = true;
                                    Bool_RI_Lab_Tap[2]      = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        //  훈련사관리
        {
            // The trainer group is reset before its flags are read.
            Bool_RI_Trainer = false;       RedIcon_Trainer.SetActive(false);

            for (int i = 0; i < Bool_RI_Trainer_Tap.Length; i++){
                Bool_RI_Trainer_Tap[i] = false;             RedIcon_Trainer_Tap[i].SetActive(false);
            }

            for (int i = 0; i < Bool_RI_Trainer_Bot.Length; i++){
                Bool_RI_Trainer_Bot[i] = false;             RedIcon_Trainer_Bot[i].SetActive(false);
            }

            // Trainer flags 1 through 5 come from PlayerPrefs the same way as the rune flags. Flag
            // k lights bottom icon k-1, and any of them lights trainer tab 0.
            if (PlayerPrefs.GetInt("red_trainer_1")  > 0) {
                Bool_RI_Trainer         = true;
                Bool_RI_Trainer_Tap[0]  = true;
                Bool_RI_Trainer_Bot[0]  = true;
            }

            if (PlayerPrefs.GetInt("red_trainer_2") > 0) {
                Bool_RI_Trainer         = true;
                Bool_RI_Trainer_Tap[0]  = true;
                Bool_RI_Trainer_Bot[1]  = true;
            }

            if (PlayerPrefs.GetInt("red_trainer_3") > 0) {
                Bool_RI_Trainer         = true;
                Bool_RI_Trainer_Tap[0]  = true;
                Bool_RI_Trainer_Bot[2]  = true;
            }

            if (PlayerPrefs.GetInt("red_trainer_4") > 0) {
                Bool_RI_Trainer         = true;
                Bool_RI_Trainer_Tap[0]  = true;
                Bool_RI_Trainer_Bot[3]  = true;
            }

            if (PlayerPrefs.GetInt("red_trainer_5") > 0) {
                Bool_RI_Trainer         = true;
                Bool_RI_Trainer_Tap[0]  = true;
                Bool_RI_Trainer_Bot[4]  = true;
            }

        }

        //  상점
        {
            
            // The shop group is reset here. The final loops for its tab icons only switch icons
            // on, so this reset is the only thing that switches them off.
            Bool_RI_Shop = false;       RedIcon_Shop.SetActive(false);

            for (int i = 0; i < Bool_RI_Shop_Tap.Length; i++){
                Bool_RI_Shop_Tap[i] = false;             RedIcon_Shop_Tap[i].SetActive(false);
            }

            for (int i = 0; i < Bool_RI_Shop_Tap_1.Length; i++){
                Bool_RI_Shop_Tap_1[i] = false;             RedIcon_Shop_Tap_1[i].SetActive(false);
            }

            for (int i = 0; i < Bool_RI_Shop_Tap_2.Length; i++){
                Bool_RI_Shop_Tap_2[i] = false;             RedIcon_Shop_Tap_2[i].SetActive(false);
            }

            // No shop icon can light below the shop button's unlock level, since every shop
            // condition sits inside this check.
            if (Ints_Lv >= Unlock_Lv_Manager.instance.LV_3_SHOP_BTN)
            {
                //---BUFF
                if (!DataStreamManager.instance.BuffBool[(int)BuffMark.Free_Buy_0]){
                    // The free purchase icon lights whenever its buff is not marked in BuffBool,
                    // and it shows on shop tab 0, sub-icon 3.
                    Bool_RI_Shop         = true;
                    Bool_RI_Shop_Tap[0]  = true;
                    Bool_RI_Shop_Tap_1[3]  = true;
                }
                
                if (Ints_Lv >= Unlock_Lv_Manager.instance.LV_SHOP_ITEM_TAP)
                {
                    //---------무료상점
                    if (GameScript_Lobby_MMS.instance.Now_Gift(0) > 0){
                        Bool_RI_Shop         = true;
                        Bool_RI_Shop_Tap[1]  = true;
                        Bool_RI_Shop_Tap_2[0]  = true;
                    }

                    // Either a positive count of gift 0 or the SkinGold buff being unmarked lights
                    // shop tab 1, sub-icon 0. The two share one icon, so either is enough.
                    if (!DataStreamManager.instance.BuffBool[(int)BuffMark.SkinGold]){
                        Bool_RI_Shop         = true;
                        Bool_RI_Shop_Tap[1]  = true;
                        Bool_RI_Shop_Tap_2[0]  = true;
                    }
                }

                // Goal packs are checked only when INAPP[7] is positive. Each of the five goals
                // lights tab 0, sub-icon 1 once the player level reaches its GOAL_LV and its
                // GOALPACK_END flag is not set.
                if (Singleton<DataManager>.Instance.gameData.INAPP[7] > 0){
                    for (int i = 0; i < 5; i++) {
                        if (Ints_Lv >= Shop_Script.instance.GOAL_LV[i] && !Singleton<DataManager>.Instance.gameData.GOALPACK_END[i]){
                            Bool_RI_Shop         = true;
                            Bool_RI_Shop_Tap[0]  = true;
                            Bool_RI_Shop_Tap_1[1]  = true;
                        }
                    }
                }

                // Magic shop entry 0 not yet bought lights shop tab 1, sub-icon 3, but only once
                // the magic shop tab level is reached.
                if (Ints_Lv >= Unlock_Lv_Manager.instance.LV_MAGICSHOP_TAP){
                    if (!Singleton<DataManager>.Instance.gameData.Magic_Shop_Buyed[0]){
                        Bool_RI_Shop         = true;
                        Bool_RI_Shop_Tap[1]  = true;
                        Bool_RI_Shop_Tap_2[3]  = true;
                    }
                }
            }
        }

        //  모험
        {
            // The adventure group is reset before the ticket checks.
            Bool_RI_Advanture = false;       RedIcon_Advanture.SetActive(false);

            for (int i = 0; i < Bool_RI_Advanture_Tap.Length; i++){
                Bool_RI_Advanture_Tap[i] = false;             RedIcon_Advanture_Tap[i].SetActive(false);
            }

            // Ticket counts 0 through 3 map to adventure tabs 0 through 3, and the tower ticket
            // maps to tab 4. Each test carries its own unlock level, so no extra level gate is
            // needed when these icons are applied.
            if (GameScript_Lobby_MMS.instance.Ticket[0] > 0 && Ints_Lv >= Unlock_Lv_Manager.instance.LV_8_BATTLE_BTN){
                Bool_RI_Advanture         = true;
                Bool_RI_Advanture_Tap[0]  = true;
            }
            
            if (GameScript_Lobby_MMS.instance.Ticket[1] > 0 && Ints_Lv >= Unlock_Lv_Manager.instance.LV_BATTLE_2_TAP){
                Bool_RI_Advanture         = true;
                Bool_RI_Advanture_Tap[1]  = true;
            }
            
            if (GameScript_Lobby_MMS.instance.Ticket[2] > 0 && Ints_Lv >= Unlock_Lv_Manager.instance.LV_BATTLE_3_TAP){
                Bool_RI_Advanture         = true;
                Bool_RI_Advanture_Tap[2]  = true;
            }
            
            if (GameScript_Lobby_MMS.instance.Ticket[3] > 0 && Ints_Lv >= Unlock_Lv_Manager.instance.LV_BATTLE_4_TAP){
                Bool_RI_Advanture         = true;
                Bool_RI_Advanture_Tap[3]  = true;
            }
            
            if (GameScript_Lobby_MMS.instance.Ticket_Tower > 0 && Ints_Lv >= Unlock_Lv_Manager.instance.LV_BATTLE_5_TOWER){
                Bool_RI_Advanture         = true;
                Bool_RI_Advanture_Tap[4]  = true;
            }
        }

        //  도감
        {
            // The collection book group is reset before it is rebuilt.
            Bool_RI_Book = false;       RedIcon_Book.SetActive(false);

            for (int i = 0; i < Bool_RI_Book_Tap.Length; i++){
                Bool_RI_Book_Tap[i] = false;             RedIcon_Book_Tap[i].SetActive(false);
            }
            for (int i = 0; i < Bool_RI_Book_Tap_mergemon.Length; i++){
                Bool_RI_Book_Tap_mergemon[i] = false;             RedIcon_Book_Tap_mergemon[i].SetActive(false);
            }
            for (int i = 0; i < Bool_RI_Book_Tap_skin.Length; i++){
                Bool_RI_Book_Tap_skin[i] = false;             RedIcon_Book_Tap_skin[i].SetActive(false);
            }



            // Monster indices run from 1 up to and including MAX_MERGEMON_INDEX. An owned monster
            // whose book reward is not yet claimed lights book tab 0.
            for (int i = 1; i < DataBaseScript.instance.MAX_MERGEMON_INDEX + 1; i++) {
                if (Singleton<DataManager>.Instance.gameData.MergeMon_Bool[i] && !Singleton<DataManager>.Instance.gameData.MergeMon_Book_Reward[i])    {
                    Bool_RI_Book = true;
                    Bool_RI_Book_Tap[0]  = true;

                    // The element value is used directly as an index into a six-element array, so
                    // it must be 0 through 5.
                    int Elemental = DataTableManager.Instance.refMergemon[i].MM_ELEMENTAL;
                    Bool_RI_Book_Tap_mergemon[Elemental] = true;
                }
            }

            for (int i = 1; i < DataBaseScript.instance.MAX_SKIN_INDEX + 1; i++) {
                if (Singleton<DataManager>.Instance.gameData.Trainer_Bool[i] && !Singleton<DataManager>.Instance.gameData.Trainer_Book_Reward[i])    {
                    Bool_RI_Book = true;
                    Bool_RI_Book_Tap[1]  = true;

                    // Star ratings 1 through 5 become indices 0 through 4. For example, a 3-star
                    // skin lights skin icon 2.
                    int Skin_Star_Index = DataTableManager.Instance.refSkin[i].S_STAR - 1;
                    Bool_RI_Book_Tap_skin[Skin_Star_Index] = true;
                }
            }
        }

        // The four top-level icons for monster, lab, trainer and shop are shown only once the
        // matching bottom button is unlocked. A pending flag therefore stays hidden on a locked
        // button.
        if (Bool_RI_Monster)        {       if (Ints_Lv >= Unlock_Lv_Manager.instance.LV_0_MONSTER_BTN) { RedIcon_Monster.SetActive(true); } else { RedIcon_Monster.SetActive(false); }  }
        else                        {       RedIcon_Monster.SetActive(false);   }
        // The sub-icons are copied from the flags without a level gate, because they sit inside
        // menus that open only when unlocked.
        for (int i = 0; i < 6; i++) {      if (Bool_RI_Monster_Tap[i]) { RedIcon_Monster_Tap[i].SetActive(true); } else { RedIcon_Monster_Tap[i].SetActive(false); }   }
        for (int i = 0; i < 6; i++) {      if (Bool_RI_Monster_Team[i]) { RedIcon_Monster_Team[i].SetActive(true); } else { RedIcon_Monster_Team[i].SetActive(false); }   }
        for (int i = 0; i < 2; i++) {      if (Bool_RI_Monster_Btn[i]) { RedIcon_Monster_Btn[i].SetActive(true); } else { RedIcon_Monster_Btn[i].SetActive(false); }   }
        for (int i = 0; i < 2; i++) {      if (Bool_RI_Monster_Upgrade_In[i]) { RedIcon_Monster_Upgrade_In[i].SetActive(true); } else { RedIcon_Monster_Upgrade_In[i].SetActive(false); }   }
        for (int i = 0; i < 2; i++) {      if (Bool_RI_Monster_Bag[i]) { RedIcon_Monster_Bag[i].SetActive(true); } else { RedIcon_Monster_Bag[i].SetActive(false); }   }
        for (int i = 0; i < 4; i++) {      if (Bool_RI_Monster_Upgrade_Rune[i]) { RedIcon_Monster_Upgrade_Rune[i].SetActive(true); } else { RedIcon_Monster_Upgrade_Rune[i].SetActive(false); }   }

        if (Bool_RI_Lab)        {       if (Ints_Lv >= Unlock_Lv_Manager.instance.LV_1_LAB_BTN) { RedIcon_Lab.SetActive(true); } else { RedIcon_Lab.SetActive(false); }  }
        else                    {       RedIcon_Lab.SetActive(false);   }
        for (int i = 0; i < Bool_RI_Lab_Tap.Length; i++) {      if (Bool_RI_Lab_Tap[i]) { RedIcon_Lab_Tap[i].SetActive(true); } else { RedIcon_Lab_Tap[i].SetActive(false); }   }
        for (int i = 0; i < Bool_RI_Lab_Production_Tap.Length; i++){      if (Bool_RI_Lab_Production_Tap[i]) { RedIcon_Lab_Production_Tap[i].SetActive(true); } else { RedIcon_Lab_Production_Tap[i].SetActive(false); }   }

        if (Bool_RI_Trainer)    {       if (Ints_Lv >= Unlock_Lv_Manager.instance.LV_2_TRAINER_BTN) { RedIcon_Trainer.SetActive(true); } else { RedIcon_Trainer.SetActive(false); }  }
        else                    {       RedIcon_Trainer.SetActive(false);   }
        for (int i = 0; i < Bool_RI_Trainer_Tap.Length; i++) {      if (Bool_RI_Trainer_Tap[i]) { RedIcon_Trainer_Tap[i].SetActive(true); } else { RedIcon_Trainer_Tap[i].SetActive(false); }   }
        for (int i = 0; i < Bool_RI_Trainer_Bot.Length; i++) {      if (Bool_RI_Trainer_Bot[i]) { RedIcon_Trainer_Bot[i].SetActive(true); } else { RedIcon_Trainer_Bot[i].SetActive(false); }   }

        // The shop flags can only be true above the shop level already, so this gate repeats the
        // earlier check.
        if (Bool_RI_Shop)        {       if (Ints_Lv >= Unlock_Lv_Manager.instance.LV_3_SHOP_BTN) { RedIcon_Shop.SetActive(true); } else { RedIcon_Shop.SetActive(false); }  }
        else                     {       RedIcon_Shop.SetActive(false);   }
        // These three loops only switch icons on. The reset at the start of the shop section has
        // already switched them all off.
        for (int i = 0; i < Bool_RI_Shop_Tap.Length; i++) {      if (Bool_RI_Shop_Tap[i]) { RedIcon_Shop_Tap[i].SetActive(true); }  }
        for (int i = 0; i < Bool_RI_Shop_Tap_1.Length; i++) {      if (Bool_RI_Shop_Tap_1[i]) { RedIcon_Shop_Tap_1[i].SetActive(true); }  }
        for (int i = 0; i < Bool_RI_Shop_Tap_2.Length; i++) {      if (Bool_RI_Shop_Tap_2[i]) { RedIcon_Shop_Tap_2[i].SetActive(true); }  }

        // Adventure and book icons are copied straight from the flags, with no button-level gate
        // here.
        if (Bool_RI_Advanture)        {       RedIcon_Advanture.SetActive(true);  }
        else                          {       RedIcon_Advanture.SetActive(false);   }
        for (int i = 0; i < Bool_RI_Advanture_Tap.Length; i++) {      if (Bool_RI_Advanture_Tap[i]) { RedIcon_Advanture_Tap[i].SetActive(true); } else { RedIcon_Advanture_Tap[i].SetActive(false); }   }

        if (Bool_RI_Book)        {       RedIcon_Book.SetActive(true);  }
        else                     {       RedIcon_Book.SetActive(false);   }
        for (int i = 0; i < 3; i++) {      if (Bool_RI_Book_Tap[i]) { RedIcon_Book_Tap[i].SetActive(true); } else { RedIcon_Book_Tap[i].SetActive(false); }   }
        // Like the shop loops, these only switch icons on and rely on the reset at the start of
        // the book section.
        for (int i = 0; i < Bool_RI_Book_Tap_mergemon.Length; i++) {      if (Bool_RI_Book_Tap_mergemon[i]) { RedIcon_Book_Tap_mergemon[i].SetActive(true); }   }
        for (int i = 0; i < Bool_RI_Book_Tap_skin.Length; i++) {      if (Bool_RI_Book_Tap_skin[i]) { RedIcon_Book_Tap_skin[i].SetActive(true); }    }

        // The quest script refreshes its own icons last, after all lobby icons are settled.
        Quest_Script.instance.Check_Red_Icon();

    }

    /// <summary>
    /// Sets every lock from the current player level. Because everything is locked first, a
    /// repeated call leaves the same result, and a lower level locks buttons again.
    /// </summary>
    public void Check_Btn_Unlock()
    {
        // Every threshold below is compared with >=, so a button unlocks exactly at its listed
        // level.
        int Int_Player_Lv = Singleton<DataManager>.Instance.gameData.playerLevel;

        // Bottom buttons start locked: lock image shown, collider disabled so it cannot be
        // clicked.
        BTN_BOT_LOCKIMG_MONSTER.SetActive(true);    BTN_BOT_COLLIDER_MONSTER.enabled    = false;
        BTN_BOT_LOCKIMG_LAB.SetActive(true);        BTN_BOT_COLLIDER_LAB.enabled        = false;
        BTN_BOT_LOCKIMG_TRAINER.SetActive(true);    BTN_BOT_COLLIDER_TRAINER.enabled    = false;
        BTN_BOT_LOCKIMG_SHOP.SetActive(true);       BTN_BOT_COLLIDER_SHOP.enabled       = false;
        BTN_BOT_LOCKIMG_BATTLE.SetActive(true);     BTN_BOT_COLLIDER_BATTLE.enabled     = false;

        // The return and event buttons have no lock image and are hidden outright. The rush skill
        // button is hidden and its tab is locked.
        BTN_BOT_RETURN.SetActive(false);            BTN_BOT_EVENT_7.SetActive(false);
        BTN_SKILL_RUSH.SetActive(false);            BTN_TAP_LOCKIMG_RUSH.SetActive(true);       BTN_TAP_COLLIDER_RUSH.enabled           = false;
        BTN_TAP_LOCKIMG__MAGICSHOP.SetActive(true); BTN_TAP_COLLIDER_MAGICSHOP.enabled          = false;
        BTN_TAP_LOCKIMG_RUNE.SetActive(true);       BTN_TAP_COLLIDER_RUNE.enabled               = false;
        BTN_TAP_LOCKIMG_TRAINBOOK.SetActive(true);  BTN_TAP_COLLIDER_TRAINBOOK.enabled          = false;
        BTN_TAP_LOCKIMG_SKILL.SetActive(true);      BTN_TAP_COLLIDER_SKILL.enabled              = false;
        BTN_TAP_LOCKIMG_SHOP_ITEM.SetActive(true);  BTN_TAP_COLLIDER_SHOP_ITEM.enabled          = false;
        BTN_TAP_LOCKIMG_SHOP_MONSTER.SetActive(true); BTN_TAP_COLLIDER_SHOP_MONSTER.enabled     = false;
        BTN_TAP_LOCKIMG_BATTLE_GOLEM.SetActive(true); BTN_TAP_COLLIDER_BATTLE_GOLEM.enabled     = false;
        BTN_TAP_LOCKIMG_BATTLE_DRAGON.SetActive(true);    BTN_TAP_COLLIDER_BATTLE_DRAGON.enabled  = false;
        BTN_TAP_LOCKIMG_BATTLE_EVENT.SetActive(true); BTN_TAP_COLLIDER_BATTLE_EVENT.enabled     = false;
        BTN_TAP_LOCKIMG_BATTLE_TOWER.SetActive(true); BTN_TAP_COLLIDER_BATTLE_TOWER.enabled     = false;

        // Each bottom button unlocks on its own threshold. These same thresholds gate the
        // top-level red icons in Check_Red_Icon.
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_0_MONSTER_BTN) {     BTN_BOT_LOCKIMG_MONSTER.SetActive(false);   BTN_BOT_COLLIDER_MONSTER.enabled = true; }
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_1_LAB_BTN) {         BTN_BOT_LOCKIMG_LAB.SetActive(false);       BTN_BOT_COLLIDER_LAB.enabled = true; }
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_2_TRAINER_BTN) {     BTN_BOT_LOCKIMG_TRAINER.SetActive(false);   BTN_BOT_COLLIDER_TRAINER.enabled = true; }
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_3_SHOP_BTN) {        BTN_BOT_LOCKIMG_SHOP.SetActive(false);      BTN_BOT_COLLIDER_SHOP.enabled = true; }
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_8_BATTLE_BTN) {      BTN_BOT_LOCKIMG_BATTLE.SetActive(false);    BTN_BOT_COLLIDER_BATTLE.enabled = true; }

        // Reaching the rush level shows the skill button and unlocks its tab together. The return
        // and event buttons are only shown.
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_RETURN) {    BTN_BOT_RETURN.SetActive(true); }
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_RUSH) {     BTN_SKILL_RUSH.SetActive(true); BTN_TAP_LOCKIMG_RUSH.SetActive(false); BTN_TAP_COLLIDER_RUSH.enabled = true; }
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_EVENT_7) {  BTN_BOT_EVENT_7.SetActive(true); }

        // The magic shop tab uses the same level that gates its red icon in the shop section.
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_MAGICSHOP_TAP) {  BTN_TAP_LOCKIMG__MAGICSHOP.SetActive(false); BTN_TAP_COLLIDER_MAGICSHOP.enabled = true; }

        // Each remaining tab unlocks on its own threshold, and the battle tabs use the same levels
        // as the adventure ticket checks.
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_RUNE_TAP) {             BTN_TAP_LOCKIMG_RUNE.SetActive(false);      BTN_TAP_COLLIDER_RUNE.enabled = true; }
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_TRAININGBOOK_TAP) {     BTN_TAP_LOCKIMG_TRAINBOOK.SetActive(false); BTN_TAP_COLLIDER_TRAINBOOK.enabled = true; }
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_SKILL_TAP) {            BTN_TAP_LOCKIMG_SKILL.SetActive(false);     BTN_TAP_COLLIDER_SKILL.enabled = true; }
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_SHOP_ITEM_TAP) {        BTN_TAP_LOCKIMG_SHOP_ITEM.SetActive(false); BTN_TAP_COLLIDER_SHOP_ITEM.enabled = true; }
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_SHOP_MONSTER_TAP) {     BTN_TAP_LOCKIMG_SHOP_MONSTER.SetActive(false); BTN_TAP_COLLIDER_SHOP_MONSTER.enabled = true; }
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_BATTLE_2_TAP) {         BTN_TAP_LOCKIMG_BATTLE_GOLEM.SetActive(false); BTN_TAP_COLLIDER_BATTLE_GOLEM.enabled = true; }
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_BATTLE_3_TAP) {         BTN_TAP_LOCKIMG_BATTLE_DRAGON.SetActive(false); BTN_TAP_COLLIDER_BATTLE_DRAGON.enabled = true; }
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_BATTLE_4_TAP) {         BTN_TAP_LOCKIMG_BATTLE_EVENT.SetActive(false); BTN_TAP_COLLIDER_BATTLE_EVENT.enabled = true; }
        if (Int_Player_Lv >= Unlock_Lv_Manager.instance.LV_BATTLE_5_TOWER) {       BTN_TAP_LOCKIMG_BATTLE_TOWER.SetActive(false); BTN_TAP_COLLIDER_BATTLE_TOWER.enabled = true; }
    }

    
}
