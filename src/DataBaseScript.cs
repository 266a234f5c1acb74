/*
 * Holds the game's balance numbers and formulas in one persistent MonoBehaviour that other code
 * reaches through the static instance field. The numbers cover prices, drop and draw odds, lab
 * upgrade curves, rune rolls, quest targets, stat totals, damage after defense, and display
 * strings, colors and sprite names. Most methods are lookups or formulas over their arguments, the
 * save data in Singleton<DataManager>.Instance.gameData and the tables in
 * DataTableManager.Instance. A few also write state: Draw_Rare_Normal and Draw_Super_Rare_Normal
 * set FIRST_DRAW_MM, Quest_Minus lowers counters, and the Set_RedIcon methods write PlayerPrefs.
 * Stats are layered: Get_Data_Lab_Value gives per-level values that the rush, egg, training-book
 * and tier helpers add up, and the Total_*_MMR methods stack level, star, upgrade, rune, skin,
 * element and skin-collection bonuses onto a table base. Start must run before any method that
 * calls through instance, because the field is set there.
 */
using UnityEngine;

/// <summary>
/// Besides instance and the MAX_ fields the class keeps no state. Its methods work from their
/// arguments, those fields, the save data or the tables, so every result follows any change there
/// at once.
/// </summary>
public class DataBaseScript : MonoBehaviour
{
    /// <summary>
    /// Shared reference used by other scripts and by the rush, build-tier and honor helpers in this
    /// class. It holds whichever DataBaseScript ran Start most recently.
    /// </summary>
    static public DataBaseScript instance;

    /// <summary>
    /// Public fields are serialized by Unity, so values set on the component in the Inspector
    /// replace these initializers at load time. MAX_MERGEMON_INDEX bounds the book counts, the
    /// passive-effect loops and the draw pool 12..MAX_MERGEMON_INDEX. The table lookups in those
    /// loops assume refMergemon and MergeMon_Bool reach that index.
    /// </summary>
    public int MAX_MERGEMON_INDEX = 38;
    /// <summary>
    /// Top of the skin draw pool in Get_Index_Skin_By_Star, which picks from 2 to this value
    /// inclusive.
    /// </summary>
    public int MAX_SKIN_INDEX = 50;
    /// <summary>
    /// Number of skin collection rows that Get_Data_Skin_Collection_Data_All adds up; it walks rows
    /// 1 to this value inclusive.
    /// </summary>
    public int MAX_SKINCL = 27;
    /// <summary>
    /// Upper bound of the random rune search in Get_Rune_Index_By_Star_Type and
    /// Get_Rune_Index_By_Star_Type_Grade; refRune must hold every index from 1 to this value.
    /// </summary>
    public int MAX_RUNE_INDEX = 145;
    public int MAX_QUEST_LV = 20;
    public int MAX_ADV_EXPLORE = 70;
    public int MAX_ADV_GOLEM = 15;
    public int MAX_ADV_NAZARIC = 15;
    public int MAX_TOWER_FLOOR = 50;
    /// <summary>
    /// Upper bound of the magic shop pick in Get_Index_Magicshop_By_Star, which draws from 2 to
    /// this value inclusive.
    /// </summary>
    public int MAX_MAGICSHOP_INDEX = 41;
    public int MAX_GEM = 500000;

    // Use this for initialization
    void Start()
    {
        // Passing the component keeps its whole GameObject alive across scene loads. Unity only
        // does this for a root GameObject, so this script must sit on one.
        DontDestroyOnLoad(this);

        // The assignment happens in Start, not Awake. Scripts that read DataBaseScript.instance in
        // their own Awake, or in a Start that Unity runs earlier, see null, and the methods here
        // that call through instance throw a NullReferenceException until then.
        instance = this;
    }

    public int Max_Taming_Egg()//알 저장 최대 수치
    {
        // Always returns 2; the local is overwritten before it is read.
        int get_ = 0;

        get_ = 2;

        return get_;
    }

    //-------- 진화 관리 -------------
    public int Check_Max_Mergemon_Book()
    {
        // Counts the highest book total the player can reach; indices 1 to 11 add 1 each, so this
        // first loop yields 11.
        int get_max_book_key = 0;

        for (int i = 1; i < 12; i++)
        {
            get_max_book_key = get_max_book_key + 1;
        }

        // Indices 12 to MAX_MERGEMON_INDEX add 5 each. With the default 38 that is 27 entries and
        // 135 points, for a total of 146. Check_Now_Mergemon_Book walks the same two ranges, so
        // the split at 12 must stay the same in both methods.
        for (int i = 12; i < (MAX_MERGEMON_INDEX + 1); i++)
        {
            get_max_book_key = get_max_book_key + 5;
        }

        return get_max_book_key;
    }

    public int Check_Now_Mergemon_Book()
    {
        // Current book progress on the same scale as Check_Max_Mergemon_Book: owned entries below
        // 12 count 1 each, and owned entries from 12 up count their MergeMon_Grade.
        int get_now_book_key = 0;

        for (int i = 1; i < 12; i++)
        {
            if (Singleton<DataManager>.Instance.gameData.MergeMon_Bool[i] == true)
            {
                get_now_book_key = get_now_book_key + 1;
            }
        }

        for (int i = 12; i < (MAX_MERGEMON_INDEX + 1); i++)
        {
            if (Singleton<DataManager>.Instance.gameData.MergeMon_Bool[i] == true)
            {
                // The stored grade is added as is, so it only matches the 5 per entry in the
                // maximum while grades stop at 5. Example: owning 1, 2 and 12 with grade 3 gives 1
                // + 1 + 3 = 5. An entry whose MergeMon_Bool is false adds nothing even if a grade
                // is stored.
                get_now_book_key = get_now_book_key + Singleton<DataManager>.Instance.gameData.MergeMon_Grade[i];
            }
        }

        return get_now_book_key;
    }

    public int Get_Mileage_by_use_gem(int usegem_)//5% 확률
    {
        int mileage_ = 0;

        // Integer division by 20 truncates: 250 gems give 12 mileage, and 19 or fewer give 0.
        mileage_ = usegem_ / 20;   

        return mileage_;
    }

    /// <summary>
    /// 마일리지 상점
    /// </summary>
    public int Get_Mileage_Price_Skinbox()
    {
        // Flat mileage cost; the crystal prices below use the same 300 as their fallback.
        int mileage_ = 300;
        return mileage_;
    }

    public int Get_Mileage_Price_Cristal(int type_)
    {
        int mileage_ = 300;

        // type_ 3, 4 and 5 get their own prices of 100, 800 and 7000; any other value keeps the
        // default 300.
        switch (type_)
        {
            case 3:
                mileage_ = 100;
                break;
            case 4:
                mileage_ = 800;
                break;
            case 5:
                mileage_ = 7000;
                break;
        }

        return mileage_;
    }

    public int Get_Price_Skin_1x_gem()
    {
        // The skin prices keep a fixed ratio: the 11x price is ten times the 1x price in both
        // currencies, 2000 against 200 gems and 1,000,000 against 100,000 gold.
        int price_ = 200;

        return price_;
    }

    public int Get_Price_Skin_11x_gem()
    {
        int price_ = 2000;

        return price_;
    }

    public int Get_Price_Skin_11x_gold()
    {
        int price_ = 1000000;

        return price_;
    }

    public int Get_Price_Skin_1x_gold()
    {
        int price_ = 100000;

        return price_;
    }

    /// <summary>
    /// 티켓 가격
    /// </summary>
    public int Get_Price_Ticket(int index_)
    {
        // Index 1 costs 50 and index 2 costs 70. Indices 3, 4, 5 and any unlisted index all cost
        // 100, because the explicit cases repeat the default.
        int price_ = 100;

        switch (index_)
        {
            case 1:
                price_ = 50;
                break;
            case 2:
                price_ = 70;
                break;
            case 3:
                price_ = 100;
                break;
            case 4:
                price_ = 100;
                break;
            case 5:
                price_ = 100;
                break;
        }

        return price_;
    }


    //상자
    public int Get_Chest_Type()
    {
        int get_ = 0;
        // The int Random.Range excludes its maximum, so the roll is 1 to 100 and each band has
        // exactly five values. Rolls 1-5 give 3, 6-10 give 2, 11-15 give 1, and the other 85 rolls
        // give 0.
        int rand_ = UnityEngine.Random.Range(1, 101);//상자 날리는 확률       

        if (rand_ <= 5)
        {
            get_ = 3;
        }
        else if (5 < rand_ && rand_ <= 10)
        {
            get_ = 2;
        }
        else if (10 < rand_ && rand_ <= 15)
        {
            get_ = 1;
        }
        else
        {
            get_ = 0;
        }
        return get_;
    }

    //상자 드랍
    public int[] Get_Drop_Chest(int chest_type_)
    {
        int[] drop_mm_;
        // The defaults (1, 1, 2) only survive for a chest_type_ outside 0 to 3, which
        // Get_Chest_Type never returns. Each call builds a new array, so a caller that changes it
        // does not affect later calls.
        drop_mm_ = new int[3];
        drop_mm_[0] = 1;
        drop_mm_[1] = 1;
        drop_mm_[2] = 2;

        switch (chest_type_)
        {
            case 0://하급상자
                drop_mm_[0] = 100;
                drop_mm_[1] = 10;
                drop_mm_[2] = 30;
                break;
            case 1://중급상자
                drop_mm_[0] = 1;
                drop_mm_[1] = 1;
                drop_mm_[2] = 4;
                break;
            case 2://상급상자
                drop_mm_[0] = 1;
                drop_mm_[1] = 1;
                drop_mm_[2] = 4;
                break;
            case 3://전설상자
                drop_mm_[0] = 1;
                drop_mm_[1] = 1;
                drop_mm_[2] = 5;
                break;
        }

        return drop_mm_;
    }

    public int Get_Random_Drop(int maxnumb_)
    {
        int get_drop_numb = 0;
        // Rolls uniformly from half of maxnumb_ (rounded down) up to maxnumb_ inclusive, because
        // the int Random.Range maximum is exclusive. Example: 7 gives 3 to 7.
        int minnumb = maxnumb_ / 2;
        get_drop_numb = UnityEngine.Random.Range(minnumb, maxnumb_ + 1);
        // Floors the result at 1. A maxnumb_ of 0 or 1 can roll 0, and any zero or negative roll
        // becomes 1.
        if (get_drop_numb <= 0)
        {
            get_drop_numb = 1;
        }

        return get_drop_numb;
    }

    public int Get_Minium_Return_Stage()
    {
        // Fixed at 50, the stage that Get_Gold_With_Stage treats as its zero point, where it pays
        // 50000.
        int min_stage = 50;
        return min_stage;
    }


    public double[] Get_Return_Reward(int area_elemental_, int area_numb_)
    {
        double[] get_reward_;
        // Slot 0 is gold at 1000 per area number. Slots 1 to 6 start at one per area number before
        // the chosen slot is raised.
        get_reward_ = new double[7];
        get_reward_[0] = area_numb_ * 1000; //gold
        get_reward_[1] = area_numb_;//normal_e
        get_reward_[2] = area_numb_;//fire_e
        get_reward_[3] = area_numb_;//water_e
        get_reward_[4] = area_numb_;//grass_e
        get_reward_[5] = area_numb_;//lightning_e
        get_reward_[6] = area_numb_;//dark_e

        // The slot named by area_elemental_ becomes ten times area_numb_. Example: area 3 and
        // element 2 give gold 3000, slot 2 = 30 and 3 in every other element slot. Passing 0
        // replaces the gold instead, and a value below 0 or above 6 throws
        // IndexOutOfRangeException.
        get_reward_[area_elemental_] = area_numb_ * 10;
        return get_reward_;
    }

    public float Persent_Rare_10Th()
    {
        // The 10th and 11th variants both return the same fixed 5.1.
        float get_ = 5.1f;

        return get_;
    }

    public float Persent_Rare_11Th()
    {
        float get_ = 5.1f;

        return get_;
    }


    public int Persent_Cristal_Drop()
    {
        // Fixed 70, returned as a whole-number percentage.
        int get_ = 70;

        return get_;
    }

    public float Persent_Egg_Drop(int mode_, int stage_)
    {
        // Modes 0, 1 and 2 give 3, 4 and 5; any other mode falls back to the initial 5.
        float get_ = 5.0f;

        switch (mode_)
        {
            case 0:
                get_ = 3f;

                break;
            case 1:
                get_ = 4f;

                break;
            case 2:
                get_ = 5f;

                break;
        }

        return get_;
    }

    public int Get_Egg_Drop_Type()
    {
        // Always 0.
        int get_ = 0;

        return get_;
    }



    public float Persent_Normal_Taming_Finding()
    {
        // Fixed at 80; Persent_Legend_Taming_Finding returns 2 on the same scale.
        float rand_f = 80.0f;

        return rand_f;
    }

    public float Persent_Legend_Taming_Finding()
    {
        float rand_f = 2.0f;

        return rand_f;
    }


    public float Persent_Taming_By_M_Index(int index_)
    {
        float get_ = 0.0f;

        // Reads the monster's MM_RARE from refMergemon, so index_ must be a valid table key. A
        // rarity outside 1 to 5 leaves the chance at 0.
        int rare_m = DataTableManager.Instance.refMergemon[index_].MM_RARE;
        switch (rare_m)
        {
            case 1:
                // For rarity 1 the chance falls with the index: a rarity-1 entry at index 5 gives
                // 70 - 20 = 50, and at index 10 it gives 30. The int result is widened to float,
                // and from index 18 on it would be zero or below.
                get_ = 70 - (index_ * 4);
                break;
            case 2:
                get_ = 15.0f;
                break;
            case 3:
                get_ = 10.0f;
                break;
            case 4:
                get_ = 4.0f;
                break;
            case 5:
                get_ = 2.0f;
                break;
        }

        return get_;
    }

    public int Get_Price_Taming_By_M_Index(int index_)
    {
        int get_ = 0;

        // Uses the same rarity lookup as Persent_Taming_By_M_Index, but here rarity 1 costs 15 per
        // index, so index 4 costs 60. Rarities 2 to 5 cost 150, 200, 1000 and 5000, and any other
        // rarity costs 0.
        int rare_m = DataTableManager.Instance.refMergemon[index_].MM_RARE;
        switch (rare_m)
        {
            case 1:
                get_ = index_ * 15;
                break;
            case 2:
                get_ = 150;
                break;
            case 3:
                get_ = 200;
                break;
            case 4:
                get_ = 1000;
                break;
            case 5:
                get_ = 5000;
                break;
        }

        return get_;
    }

    public double Get_Gold_With_Stage(int stage_)
    {
        double get_;
        // Computed in int before it is widened to double: 50000 at stage 50 plus 2000 per stage
        // beyond it. Stage 100 gives 150000, and stage 1025 reaches the 2,000,000 cap. Stages
        // below 50 pay less; stage 25 gives 0 and lower stages go negative, since only the top is
        // clamped.
        get_ = 50000 + ((stage_ - 50) * 2000);
        if (get_ > 2000000)
        {
            get_ = 2000000;
        }

        return get_;
    }

    /// <summary>
    /// 골드 계산식!!!
    /// </summary>
    public int Get_Drop_Gold_by_enemy(int lv_enemy_)
    {
        int get_ = 1; //gold
        
        // Base gold is 1 plus 4 per enemy level, so level 50 gives 201. From level 200 the base
        // passes 800 and the random band below replaces it.
        int gold_nomal = 1 + (lv_enemy_ * 4);
        if (gold_nomal > 800)
        {
            // The int Random.Range maximum is exclusive, so the replacement is 600 to 799. A level
            // 200 enemy therefore pays 600 to 799, while level 199 pays a steady 797.
            gold_nomal = UnityEngine.Random.Range(600, 800);
        }

        float gold_all_per = Total_Get_Gold_Per();
        // Total_Get_Gold_Per is a whole-percent bonus, and the product is truncated after scaling.
        // Example: a base of 201 with 20 percent gives (int)40.2 = 40, for a total of 241.
        // gold_sp_event stays 0, so it adds nothing.
        int gold_plus = (int)(gold_nomal * gold_all_per * 0.01f);
        int gold_sp_event = 0;
        get_ = gold_nomal + gold_plus + gold_sp_event;

        return get_;
    }

    public int Get_Drop_Gold_by_enemy_boss(int lv_enemy_)
    {
        int get_ = 1; //gold
        
        // Same shape as the normal drop but with 5 gold per level, so the random band starts at
        // level 160 (801 gold).
        int gold_nomal = 1 + (lv_enemy_ * 5);
        if (gold_nomal > 800)
        {
            gold_nomal = UnityEngine.Random.Range(600, 800);
        }

        float gold_all_per = Total_Get_Gold_Per();
        int gold_plus = (int)(gold_nomal * gold_all_per * 0.01f);
        int gold_sp_event = 0;
        get_ = gold_nomal + gold_plus + gold_sp_event;

        return get_;
    }

    public double Get_Sp_2_Ice_Hit(double full_dam_)
    {
        double get_ = 0;

        // The float literal is widened to double, so the factor is the float nearest 0.1 (about
        // 0.100000001), not exactly 0.1, and results can differ from a double 0.1 in the last
        // digits. The same holds for every Get_Sp_ helper below.
        get_ = full_dam_ * 0.1f;

        return get_;
    }

    public double Get_Sp_3_Fire_Dot(double full_hp_)
    {
        double get_ = 0;

        // Scales with the target's full HP, not with damage: 1.5 percent per call, so 10000 HP
        // gives about 150.
        get_ = full_hp_ * 0.015f;

        return get_;
    }

    public double Get_Sp_4_Elect_Yello_Hit(double full_dam_)
    {
        double get_ = 0;

        // Twenty percent of the full damage, so 1000 gives about 200.
        get_ = full_dam_ * 0.2f;

        return get_;
    }

    public double Get_Sp_5_Elect_Blue_Hit(double full_dam_)
    {
        double get_ = 0;

        // Fifteen percent of the full damage, so 1000 gives about 150.
        get_ = full_dam_ * 0.15f;

        return get_;
    }

    public double Get_Sp_7_Bloody_Dot(double full_hp_)
    {
        double get_ = 0;

        // One percent of full HP; both poison helpers below use the same rate.
        get_ = full_hp_ * 0.01f;

        return get_;
    }

    public double Get_Sp_7_Bloody_Hit(double full_dam_)
    {
        double get_ = 0;

        get_ = full_dam_ * 0.1f;

        return get_;
    }

    public double Get_Sp_8_Poison_Green_Dot(double full_hp_)
    {
        double get_ = 0;

        get_ = full_hp_ * 0.01f;

        return get_;
    }

    public double Get_Sp_8_Poison_Pupple_Dot(double full_hp_)
    {
        double get_ = 0;

        get_ = full_hp_ * 0.01f;

        return get_;
    }

    public double Get_Sp_11_Dark_Hit(double full_dam_)
    {
        double get_ = 0;

        get_ = full_dam_ * 0.1f;

        return get_;
    }

    public double Get_Sp_13_Sleep_Hit(double full_dam_)
    {
        double get_ = 0;

        get_ = full_dam_ * 0.1f;

        return get_;
    }

    public double Get_Sp_14_Target_Hit(double full_dam_)
    {
        double get_ = 0;

        // The largest of these hit multipliers: a quarter of the full damage.
        get_ = full_dam_ * 0.25f;

        return get_;
    }

    //----------- 실험실 예술 -----------------------
    public float[] Get_Data_Lab_Value(int lab_index, int lab_lv_)//값, 가격, 가중치
    {
        // Returns a new three-slot float array. Slot 0 is the amount that Get_Rush_*, Now_Max_*,
        // Training_Book_* and Persent_Build_Tier_* add up; slot 1 comes from a formula on the
        // level, often the level squared; slot 2 is a constant per index. An unlisted index leaves
        // all three slots at 0. Because slot 1 mostly squares the level, a negative level prices
        // like its positive value.
        float[] get_data_ = new float[3];

        switch (lab_index)
        {
            case 0://최대 레어머몬 알 확률
                get_data_[0] = lab_lv_ * 1;
                // The squared formula only applies from level 3; levels 0 to 2 are replaced by the
                // fixed numbers below. Example: level 3 gives 3 in slot 0 and 100 + 9*100 = 1000
                // in slot 1, while level 2 gives 1,000,000.
                get_data_[1] = 100 + (lab_lv_ * lab_lv_ * 100);
                get_data_[2] = 3f;
                
                switch (lab_lv_)
                {
                    case 0:
                        get_data_[1] = 70;
                        break;
                    case 1:
                        get_data_[1] = 50000;
                        break;
                    case 2:
                        get_data_[1] = 1000000;
                        break;
                }

                break;
            case 1://일반 몬스터 알 최대 숫자 증가
                // Levels 0 to 4 use the fixed list below. From level 5, slot 1 is 1000 +
                // 2000*lv^2, so level 5 gives 51000. Index 2 shares the same fixed list but uses
                // 1000*lv^2.
                get_data_[0] = lab_lv_ * 1;
                get_data_[1] = 1000 + (lab_lv_ * lab_lv_ * 2000);
                get_data_[2] = 5f;

                switch (lab_lv_)
                {
                    case 0:
                        get_data_[1] = 1000;
                        break;
                    case 1:
                        get_data_[1] = 5000;
                        break;
                    case 2:
                        get_data_[1] = 50000;
                        break;
                    case 3:
                        get_data_[1] = 250000;
                        break;
                    case 4:
                        get_data_[1] = 2000000;
                        break;
                }

                break;
            case 2://레어 몬스터 알 최대 숫자 증가
                get_data_[0] = lab_lv_ * 1;
                get_data_[1] = 1000 + (lab_lv_ * lab_lv_ * 1000);
                get_data_[2] = 5f;
                
                switch (lab_lv_)
                {
                    case 0:
                        get_data_[1] = 1000;
                        break;
                    case 1:
                        get_data_[1] = 5000;
                        break;
                    case 2:
                        get_data_[1] = 50000;
                        break;
                    case 3:
                        get_data_[1] = 250000;
                        break;
                    case 4:
                        get_data_[1] = 2000000;
                        break;
                }

                break;
            case 3://일반 알 부화 증가 퍼
                // Slot 0 grows by 0.05 per level. Now_Make_Time_Egg subtracts it from a 4-second
                // base, so level 20 here takes off 1 second.
                get_data_[0] = lab_lv_ * 0.05f;
                get_data_[1] = 1000 + (lab_lv_ * lab_lv_ * 3000);
                get_data_[2] = 20f;
                break;
            case 4://알 동료형태 출현 퍼
                get_data_[0] = lab_lv_ * 1;
                get_data_[1] = 1 + (lab_lv_ * lab_lv_ * 5);
                get_data_[2] = 30f;

                break;
            case 5://몬스터 유니크 출현 퍼
                get_data_[0] = lab_lv_ * 0.5f;
                get_data_[1] = 100 + (lab_lv_ * lab_lv_ * 200);
                get_data_[2] = 20f;
                break;
            case 6://몬스터 전설 출현 퍼
                get_data_[0] = lab_lv_ * 0.5f;
                get_data_[1] = 100 + (lab_lv_ * lab_lv_ * 200);
                get_data_[2] = 20f;
                break;
            case 7://훈력 퍼 증가
                get_data_[0] = lab_lv_ * 1;
                get_data_[1] = 200 + (lab_lv_ * lab_lv_ * 500);
                get_data_[2] = 5f;

                break;
            case 8://획득 골드 증가 증가퍼
                // Slot 0 grows by 5 per level. Get_Rush_Cooltime adds it to index 28, and
                // MAX_TIME_FASTMOVE subtracts that sum from 1800.
                get_data_[0] = lab_lv_ * 5f;
                get_data_[1] = 5 + (lab_lv_ * lab_lv_ * 4);
                get_data_[2] = 50f;
                break;
            case 9://광고 보상 레어몬스터 퍼 증가
                get_data_[0] = lab_lv_ * 1f;
                get_data_[1] = 50 + (lab_lv_ * lab_lv_ * 100);
                get_data_[2] = 10f;
                break;
            case 10://광고 보상 알 퍼 증가
                get_data_[0] = lab_lv_ * 2f;
                get_data_[1] = 50 + (lab_lv_ * lab_lv_ * 100);
                get_data_[2] = 10f;
                break;
            case 20://강화 화염 증가
                get_data_[0] = lab_lv_ * 1;
                get_data_[1] = 100 + (lab_lv_ * lab_lv_ * 200);
                get_data_[2] = 2f;
                // Index 20 overrides slot 1 only for levels 0 and 1 (40 and 500); from level 2 the
                // formula gives 100 + 200*4 = 900.
                switch (lab_lv_)
                {
                    case 0:
                        get_data_[1] = 40;
                        break;
                    case 1:
                        get_data_[1] = 500;
                        break;
                }

                break;
            case 21://강화 물 증가
                get_data_[0] = lab_lv_ * 1;
                get_data_[1] = 100 + (lab_lv_ * lab_lv_ * 200);
                get_data_[2] = 5f;

                // Levels 0 to 4 use the fixed prices below. From level 5 the formula takes over,
                // so level 5 costs 100 + 200*25 = 5100. Index 22 repeats this list.
                switch (lab_lv_)
                {
                    case 0:
                        get_data_[1] = 30;
                        break;
                    case 1:
                        get_data_[1] = 60;
                        break;
                    case 2:
                        get_data_[1] = 100;
                        break;
                    case 3:
                        get_data_[1] = 500;
                        break;
                    case 4:
                        get_data_[1] = 1000;
                        break;
                }

                break;
            case 22://강화 풀 증가
                get_data_[0] = lab_lv_ * 1;
                get_data_[1] = 100 + (lab_lv_ * lab_lv_ * 200);
                get_data_[2] = 5f;

                switch (lab_lv_)
                {
                    case 0:
                        get_data_[1] = 30;
                        break;
                    case 1:
                        get_data_[1] = 60;
                        break;
                    case 2:
                        get_data_[1] = 100;
                        break;
                    case 3:
                        get_data_[1] = 500;
                        break;
                    case 4:
                        get_data_[1] = 1000;
                        break;
                }

                break;
            case 23://강화 전기 퍼 증가
                get_data_[0] = lab_lv_ * 0.05f;
                get_data_[1] = 20 + (lab_lv_ * lab_lv_ * 15);
                get_data_[2] = 20f;
                break;
            case 24://강화 암 증가
                get_data_[0] = lab_lv_ * 1f;
                get_data_[1] = 100 + (lab_lv_ * lab_lv_ * 100);
                get_data_[2] = 10f;
                break;
            case 25://1티어 진화 몬 출현 퍼
                get_data_[0] = lab_lv_ * 0.5f;
                get_data_[1] = 100 + (lab_lv_ * lab_lv_ * 200);
                get_data_[2] = 20f;
                break;
            case 26://2티어 진화 몬 출현 퍼
                get_data_[0] = lab_lv_ * 0.5f;
                get_data_[1] = 100 + (lab_lv_ * lab_lv_ * 200);
                get_data_[2] = 20f;
                break;
            case 27://강화 비 증가
                get_data_[0] = lab_lv_ * 1f;
                // Indices 27 and 28 price linearly instead of by the square of the level, so index
                // 27 at level 4 costs 200 + 2000 = 2200.
                get_data_[1] = 200 + (lab_lv_ * 500);
                get_data_[2] = 5f;
                break;
            case 28://강화 광고 보상 골드 증가
                get_data_[0] = lab_lv_ * 5f;
                get_data_[1] = 50 + (lab_lv_ * 40);
                get_data_[2] = 50f;
                break;
            case 29://강화 광고 보상 신화 알 증가
                get_data_[0] = lab_lv_ * 1f;
                get_data_[1] = 100 + (lab_lv_ * lab_lv_ * 100);
                get_data_[2] = 10f;
                break;
            case 30://강화 광고 보상 알 증가
                get_data_[0] = lab_lv_ * 2f;
                get_data_[1] = 100 + (lab_lv_ * lab_lv_ * 100);
                get_data_[2] = 10f;
                break;

            case 40://알 강화 일반 몬스터 퍼 증가
                // Indices 40 to 45 start slot 0 at a base for level 1 and add a step for each
                // level after it, hence lab_lv_ - 1. Index 40 gives 10 at level 1 and 14 at level
                // 5.
                get_data_[0] = 10 + ((lab_lv_ - 1) * 1f);
                get_data_[1] = 1 + (lab_lv_ * lab_lv_ * 3);
                get_data_[2] = 20f;

                // Level 0 has to read as 0, not as the base minus one step (9 here), so slot 0 is
                // forced.
                if (lab_lv_ == 0)
                {
                    get_data_[0] = 0;
                }

                break;
            case 41://알 강화 화염
                // Base 8 with a step of 0.8: level 3 gives 8 + 2*0.8 = 9.6, with slot 1 = 3 + 9*10
                // = 93. At level 0 slot 0 is forced to 0 and slot 1 to a fixed 250.
                get_data_[0] = 8 + ((lab_lv_ - 1) * 0.8f);
                get_data_[1] = 3 + (lab_lv_ * lab_lv_ * 10);
                get_data_[2] = 20f;

                if (lab_lv_ == 0)
                {
                    get_data_[0] = 0;
                    get_data_[1] = 250f;
                }

                break;
            case 42://알 강화 물
                // Same pattern with base 6 and step 0.6, and level 0 costs a fixed 2000. Indices
                // 43 to 45 continue with bases 5, 4 and 3, each with a step of one tenth of the
                // base.
                get_data_[0] = 6 + ((lab_lv_ - 1) * 0.6f);
                get_data_[1] = 5 + (lab_lv_ * lab_lv_ * 15);
                get_data_[2] = 20f;
                if (lab_lv_ == 0)
                {
                    get_data_[0] = 0;
                    get_data_[1] = 2000f;
                }

                break;
            case 43://알 강화 풀
                get_data_[0] = 5 + ((lab_lv_ - 1) * 0.5f);
                get_data_[1] = 7 + (lab_lv_ * lab_lv_ * 20);
                get_data_[2] = 20f;

                if (lab_lv_ == 0)
                {
                    get_data_[0] = 0;
                    get_data_[1] = 4000f;
                }

                break;
            case 44://알 강화 전기
                get_data_[0] = 4 + ((lab_lv_ - 1) * 0.4f);
                get_data_[1] = 10 + (lab_lv_ * lab_lv_ * 30);
                get_data_[2] = 20f;
                if (lab_lv_ == 0)
                {
                    get_data_[0] = 0;
                    get_data_[1] = 7000f;
                }

                break;
            case 45://알 강화 암
                get_data_[0] = 3 + ((lab_lv_ - 1) * 0.3f);
                get_data_[1] = 15 + (lab_lv_ * lab_lv_ * 45);
                get_data_[2] = 20f;

                if (lab_lv_ == 0)
                {
                    get_data_[0] = 0;
                    get_data_[1] = 10000f;
                }

                break;

            case 51://상승 골드 종류퍼 퍼 증가
                // Indices 51 to 54 and 61 to 64 feed the Training_Book_* methods, which add each
                // 5x index to its 6x partner. Slot 1 grows with lv^2 for the 50s and linearly (30
                // + 20*lv) for the 60s.
                get_data_[0] = lab_lv_ * 1f;
                get_data_[1] = 1 + (lab_lv_ * lab_lv_ * 2);
                get_data_[2] = 100f;
                break;
            case 52://상승 퀘스트 종류퍼 퍼 증가
                get_data_[0] = lab_lv_ * 1f;
                get_data_[1] = 1 + (lab_lv_ * lab_lv_ * 2);
                get_data_[2] = 100f;
                break;
            case 53://상승 탯수 퍼 퍼 증가
                get_data_[0] = lab_lv_ * 0.2f;
                get_data_[1] = 1 + (lab_lv_ * lab_lv_ * 2);
                get_data_[2] = 100f;
                break;
            case 54://상승 역대최장시간 퍼 증가
                get_data_[0] = lab_lv_ * 0.5f;
                get_data_[1] = 1 + (lab_lv_ * lab_lv_ * 2);
                get_data_[2] = 100f;
                break;
            case 61://강화 골드 종류퍼 퍼 증가
                get_data_[0] = lab_lv_ * 1f;
                get_data_[1] = 30 + (lab_lv_ * 20);
                get_data_[2] = 100f;
                break;
            case 62://강화 퀘스트 종류퍼 퍼 증가
                get_data_[0] = lab_lv_ * 1f;
                get_data_[1] = 30 + (lab_lv_ * 20);
                get_data_[2] = 100f;
                break;
            case 63://강화 탯수 퍼 퍼 증가
                get_data_[0] = lab_lv_ * 0.2f;
                get_data_[1] = 30 + (lab_lv_ * 20);
                get_data_[2] = 100f;
                break;
            case 64://강화 역대최장시간 퍼 증가
                get_data_[0] = lab_lv_ * 0.5f;
                get_data_[1] = 30 + (lab_lv_ * 20);
                get_data_[2] = 100f;
                break;
        }

        return get_data_;
    }

    public int[] Get_Data_Lab_Hatch(int lab_index_)
    {
        int[] get_data_;
        get_data_ = new int[2];
        // Unlisted indices return {0, 0}. For 41 to 45, slot 0 holds the index just below (41
        // holds 40, 42 holds 41 and so on), while 40 holds itself. Slot 1 runs 0, 5, 10, 15, 20,
        // 20 from 40 to 45.
        get_data_[0] = 0;
        get_data_[1] = 0;

        switch (lab_index_)
        {
            case 40:
                get_data_[0] = 40;
                get_data_[1] = 0;
                break;
            case 41:
                get_data_[0] = 40;
                get_data_[1] = 5;
                break;
            case 42:
                get_data_[0] = 41;
                get_data_[1] = 10;
                break;
            case 43:
                get_data_[0] = 42;
                get_data_[1] = 15;
                break;
            case 44:
                get_data_[0] = 43;
                get_data_[1] = 20;
                break;
            case 45:
                get_data_[0] = 44;
                get_data_[1] = 20;
                break;
        }

        return get_data_;
    }

    //------------------------------ 실험실 숫자 처리  ----------------------
    public string[] Get_String_Lab_FB(int lab_index)
    {
        // Returns a prefix and a suffix that wrap a Get_Data_Lab_Value number for display.
        // Unlisted indices leave both entries null; string concatenation treats null as empty, but
        // other string calls on them throw.
        string[] get_string_ = new string[2];

        switch (lab_index)
        {
            case 0://최대 레어 알 확률
                get_string_[0] = "+";
                get_string_[1] = "";
                break;
            case 1://일반 몬스터 알 최대 숫자 증가
                get_string_[0] = "+";
                get_string_[1] = "";
                break;
            case 2://레어 몬스터 알 최대 숫자 증가
                get_string_[0] = "+";
                get_string_[1] = "";
                break;
            case 3://일반 알 부화 증가 퍼
                get_string_[0] = "-";
                // The suffix is a space plus language entry 250 from DataTableManager, and every
                // entry here whose prefix is "-" uses this same suffix.
                get_string_[1] = " " + DataTableManager.Instance.GetLanguageData(250);
                break;
            case 4://알 동료형태 출현 퍼
                get_string_[0] = "";
                get_string_[1] = "%";
                break;
            case 5://몬스터 유니크 출현 퍼
                get_string_[0] = "-";
                get_string_[1] = " " + DataTableManager.Instance.GetLanguageData(250);
                break;
            case 6://몬스터 전설 출현 퍼
                get_string_[0] = "-";
                get_string_[1] = " " + DataTableManager.Instance.GetLanguageData(250);
                break;
            case 7://훈력 퍼 증가
                get_string_[0] = "+";
                get_string_[1] = "";
                break;
            case 8://획득 골드 증가 증가퍼
                get_string_[0] = "-";
                get_string_[1] = " " + DataTableManager.Instance.GetLanguageData(250);
                break;
            case 9://광고 보상 레어몬스터 퍼 증가
                get_string_[0] = "+";
                get_string_[1] = "";
                break;
            case 10://광고 보상 알 퍼 증가
                // Shows the value as a range that starts at 0, so a value of 4 reads "+(0 ~ 4)".
                // Index 30 uses the same pair.
                get_string_[0] = "+(0 ~ ";
                get_string_[1] = ")";
                break;
            case 20://강화 화염 증가
                get_string_[0] = "+";
                get_string_[1] = "";
                break;
            case 21://강화 물 증가
                get_string_[0] = "+";
                get_string_[1] = "";
                break;
            case 22://강화 풀 증가
                get_string_[0] = "+";
                get_string_[1] = "";
                break;
            case 23://강화 전기 퍼 증가
                get_string_[0] = "-";
                get_string_[1] = " " + DataTableManager.Instance.GetLanguageData(250);
                break;
            case 24://강화 암 증가
                get_string_[0] = "";
                get_string_[1] = "%";
                break;
            case 25://1티어 진화 몬 출현 퍼
                get_string_[0] = "-";
                get_string_[1] = " " + DataTableManager.Instance.GetLanguageData(250);
                break;
            case 26://2티어 진화 몬 출현 퍼
                get_string_[0] = "-";
                get_string_[1] = " " + DataTableManager.Instance.GetLanguageData(250);
                break;
            case 27://강화 비 증가
                get_string_[0] = "+";
                get_string_[1] = "";
                break;
            case 28://강화 광고 보상 골드 증가
                get_string_[0] = "-";
                get_string_[1] = " " + DataTableManager.Instance.GetLanguageData(250);
                break;
            case 29://강화 광고 보상 신화 알 증가
                get_string_[0] = "+";
                get_string_[1] = "";
                break;
            case 30://강화 광고 보상 알 증가
                get_string_[0] = "+(0 ~ ";
                get_string_[1] = ")";
                break;

            case 40://알 강화 일반 몬스터 퍼 증가
                get_string_[0] = "";
                get_string_[1] = "%";
                break;
            case 41://알 강화 화염
                get_string_[0] = "";
                get_string_[1] = "%";
                break;
            case 42://알 강화 물
                get_string_[0] = "";
                get_string_[1] = "%";
                break;
            case 43://알 강화 풀
                get_string_[0] = "";
                get_string_[1] = "%";
                break;
            case 44://알 강화 전기
                get_string_[0] = "";
                get_string_[1] = "%";
                break;
            case 45://알 강화 암
                get_string_[0] = "";
                get_string_[1] = "%";
                break;


            case 51://상승 골드 종류퍼 퍼 증가
                get_string_[0] = "+";
                get_string_[1] = "%";
                break;
            case 52://상승 퀘스트 종류퍼 퍼 증가
                get_string_[0] = "+";
                get_string_[1] = "%";
                break;
            case 53://상승 탯수 퍼 퍼 증가
                get_string_[0] = "+";
                get_string_[1] = "%";
                break;
            case 54://상승 역대최장시간 퍼 증가
                get_string_[0] = "+";
                get_string_[1] = "%";
                break;
            case 61://강화 골드 종류퍼 퍼 증가
                get_string_[0] = "+";
                get_string_[1] = "%";
                break;
            case 62://강화 퀘스트 종류퍼 퍼 증가
                get_string_[0] = "+";
                get_string_[1] = "%";
                break;
            case 63://강화 탯수 퍼 퍼 증가
                get_string_[0] = "+";
                get_string_[1] = "%";
                break;
            case 64://강화 역대최장시간 퍼 증가
                get_string_[0] = "+";
                get_string_[1] = "%";
                break;
        }
        return get_string_;
    }

    //------------------------------ 트레이너 스킬 계량;  ----------------------
    public float Get_Trainer_Skill_Coldtime(int sk_index_)
    {
        float get_ = 0.0f;

        // Reads the skill's level from Skill_Lv and takes slot 0 of Get_Data_Trainer_Skill_Value;
        // sk_index_ must be a valid index into Skill_Lv.
        int skill_lv_ = Singleton<DataManager>.Instance.gameData.Skill_Lv[sk_index_];
        float[] get_data_ = Get_Data_Trainer_Skill_Value(sk_index_, skill_lv_);
        get_ = get_data_[0];

        return get_;
    }

    public float Get_Trainer_Skill_Val(int sk_index_)
    {
        float get_ = 0.0f;

        int skill_lv_ = Singleton<DataManager>.Instance.gameData.Skill_Lv[sk_index_];
        // Same lookup as Get_Trainer_Skill_Coldtime, but it takes slot 1.
        float[] get_data_ = Get_Data_Trainer_Skill_Value(sk_index_, skill_lv_);
        get_ = get_data_[1];

        return get_;
    }

    public float[] Get_Data_Trainer_Skill_Value(int skill_index, int skill_lv_)
    {
        float[] get_data_;
        // Unlisted skill indices return all zeros. Every listed skill has 300 in slot 0.
        get_data_ = new float[6];//coltime, value, price, mileage, Point, ticket

        switch (skill_index)
        {
            case 0:
                get_data_[0] = 300; //쿨타임 제자리
                // Slot 1 grows by 0.1 per level, so level 50 gives 15. Skill 2 grows ten times
                // faster, at 1 per level.
                get_data_[1] = 10f + (skill_lv_ * 0.1f); //즉시사용퍼
                get_data_[2] = 0; //가격
                // Slot 3 doubles both its base and its step from one skill to the next: skill 0 is
                // 1 + 2*lv and skill 5 is 32 + 64*lv. Example: skill 2 at level 5 gives 4 + 40 =
                // 44.
                get_data_[3] = 1 + (skill_lv_ * 2); //마일리지
                get_data_[4] = 0; //그레이트
                get_data_[5] = 0; //티켓
                break;
            case 1:
                get_data_[0] = 300; //쿨타임 제자리
                get_data_[1] = 10f + (skill_lv_ * 0.1f); //즉시사용퍼
                get_data_[2] = 0; //가격
                get_data_[3] = 2 + (skill_lv_ * 4); //마일리지
                get_data_[4] = 0; //그레이트
                get_data_[5] = 0; //티켓
                break;
            case 2:
                get_data_[0] = 300; //쿨타임 제자리
                get_data_[1] = 20f + (skill_lv_ * 1.0f); //즉시사용퍼
                get_data_[2] = 10; //가격
                get_data_[3] = 4 + (skill_lv_ * 8); //마일리지
                get_data_[4] = 1; //그레이트
                get_data_[5] = 3; //티켓
                break;
            case 3:
                get_data_[0] = 300; //쿨타임 제자리
                get_data_[1] = 10f + (skill_lv_ * 0.1f); //즉시사용퍼
                get_data_[2] = 100; //가격
                get_data_[3] = 8 + (skill_lv_ * 16); //마일리지
                get_data_[4] = 2; //그레이트
                get_data_[5] = 5; //티켓
                break;
            case 4:
                get_data_[0] = 300; //쿨타임 제자리
                get_data_[1] = 10f + (skill_lv_ * 0.1f); //즉시사용퍼
                get_data_[2] = 1000; //가격
                get_data_[3] = 16 + (skill_lv_ * 32); //마일리지
                get_data_[4] = 3; //그레이트
                get_data_[5] = 7; //티켓
                break;
            case 5:
                get_data_[0] = 300; //쿨타임 제자리
                get_data_[1] = 10f + (skill_lv_ * 0.1f); //즉시사용퍼
                get_data_[2] = 5000; //가격
                get_data_[3] = 32 + (skill_lv_ * 64); //마일리지
                get_data_[4] = 4; //그레이트
                get_data_[5] = 10; //티켓
                break;
        }

        return get_data_;
    }

    //------------------------------ 트레이너 스킬 숫자 처리  ----------------------
    public string[] Get_String_Trainer_Skill_FB(int lab_index)
    {
        // Handles indices 1 to 6; index 0 and any other value return two nulls. Only index 2 uses
        // a "%" suffix, and the others append a space and language entry 250.
        string[] get_string_ = new string[2];

        switch (lab_index)
        {
            case 1:
                get_string_[0] = "";
                get_string_[1] = " " + DataTableManager.Instance.GetLanguageData(250);
                break;
            case 2:
                get_string_[0] = "";
                get_string_[1] = "%";
                break;
            case 3:
                get_string_[0] = "";
                get_string_[1] = " " + DataTableManager.Instance.GetLanguageData(250);
                break;
            case 4:
                get_string_[0] = "";
                get_string_[1] = " " + DataTableManager.Instance.GetLanguageData(250);
                break;
            case 5:
                get_string_[0] = "";
                get_string_[1] = " " + DataTableManager.Instance.GetLanguageData(250);
                break;
            case 6:
                get_string_[0] = "";
                get_string_[1] = " " + DataTableManager.Instance.GetLanguageData(250);
                break;
        }
        return get_string_;
    }

    //-------------------- 트레이너 스킬 커스텀 ------------------
    public string Get_String_Trainer_Skill_Name(int lab_index)
    {
        // Indices 1 to 5 map to language entries 520 to 524; anything else returns an empty
        // string.
        string get_string_ = string.Empty;

        switch (lab_index)
        {
            case 1:
                get_string_ = string.Empty + DataTableManager.Instance.GetLanguageData(520);
                break;
            case 2:
                get_string_ = string.Empty + DataTableManager.Instance.GetLanguageData(521);
                break;
            case 3:
                get_string_ = string.Empty + DataTableManager.Instance.GetLanguageData(522);
                break;
            case 4:
                get_string_ = string.Empty + DataTableManager.Instance.GetLanguageData(523);
                break;
            case 5:
                get_string_ = string.Empty + DataTableManager.Instance.GetLanguageData(524);
                break;
        }
        return get_string_;
    }
    //-------------------- 커스텀 구간 ----------

    public string Get_String_Area_Name(int Area_index)
    {
        // Areas 1 to 5 map to language entries 425 to 429; other values return an empty string.
        string get_ = string.Empty;

        switch (Area_index)
        {
            case 1:
                get_ = DataTableManager.Instance.GetLanguageData(425);
                break;
            case 2:
                get_ = DataTableManager.Instance.GetLanguageData(426);
                break;
            case 3:
                get_ = DataTableManager.Instance.GetLanguageData(427);
                break;
            case 4:
                get_ = DataTableManager.Instance.GetLanguageData(428);
                break;
            case 5:
                get_ = DataTableManager.Instance.GetLanguageData(429);
                break;
        }

        return get_;
    }

    public string Get_String_Hatch_Lab_Name(int lab_index)
    {
        string get_ = string.Empty;

        switch (lab_index)
        {
            case 40:
                // All six indices share language entry 459, and the bracket holds the index minus
                // 38: 40 shows [2] and 45 shows [7]. Other indices return an empty string.
                get_ = DataTableManager.Instance.GetLanguageData(459) + "[2]";
                break;
            case 41:
                get_ = DataTableManager.Instance.GetLanguageData(459) + "[3]";
                break;
            case 42:
                get_ = DataTableManager.Instance.GetLanguageData(459) + "[4]";
                break;
            case 43:
                get_ = DataTableManager.Instance.GetLanguageData(459) + "[5]";
                break;
            case 44:
                get_ = DataTableManager.Instance.GetLanguageData(459) + "[6]";
                break;
            case 45:
                get_ = DataTableManager.Instance.GetLanguageData(459) + "[7]";
                break;
        }

        return get_;
    }

    public string Get_String_Mode(int mode_index)
    {
        string get_ = string.Empty;

        // Modes 0 to 4 map to language entries 533 to 537. Modes 5 and 6 have empty cases, so they
        // return an empty string like any unlisted mode.
        switch (mode_index)
        {
            case 0:
                get_ = string.Empty + DataTableManager.Instance.GetLanguageData(533); // normal
                break;
            case 1:
                get_ = string.Empty + DataTableManager.Instance.GetLanguageData(534); //hard
                break;
            case 2:
                get_ = string.Empty + DataTableManager.Instance.GetLanguageData(535);//hell
                break;
            case 3:
                get_ = string.Empty + DataTableManager.Instance.GetLanguageData(536);//infernal
                break;
            case 4:
                get_ = string.Empty + DataTableManager.Instance.GetLanguageData(537);//celestial
                break;
            case 5:

                break;
            case 6:
                break;
        }

        return get_;
    }

    public void Set_RedIcon_Skin(int skin_star_, int skin_index_)
    {
        switch (skin_star_)
        {
            case 1:
                // Each star tier has its own PlayerPrefs key, so each key keeps only the last skin
                // index written for that tier; stars outside 1 to 5 write nothing.
                // PlayerPrefs.SetInt does not write to disk by itself; that happens on
                // PlayerPrefs.Save or when the application quits.
                PlayerPrefs.SetInt("red_trainer_1", skin_index_);
                break;
            case 2:
                PlayerPrefs.SetInt("red_trainer_2", skin_index_);
                break;
            case 3:
                PlayerPrefs.SetInt("red_trainer_3", skin_index_);
                break;
            case 4:
                PlayerPrefs.SetInt("red_trainer_4", skin_index_);
                break;
            case 5:
                PlayerPrefs.SetInt("red_trainer_5", skin_index_);
                break;
        }
    }

    public void Set_RedIcon_Rune(int rune_type_, int rune_to_index_)
    {
        switch (rune_type_)
        {
            case 1:
                // Same scheme with one key per rune type 1 to 4; any other type writes nothing.
                PlayerPrefs.SetInt("red_rune_1", rune_to_index_);
                break;
            case 2:
                PlayerPrefs.SetInt("red_rune_2", rune_to_index_);
                break;
            case 3:
                PlayerPrefs.SetInt("red_rune_3", rune_to_index_);
                break;
            case 4:
                PlayerPrefs.SetInt("red_rune_4", rune_to_index_);
                break;
        }
    }

    //------------- 실험실 데이터 --------------
    public int Get_Rush_Max()
    {
        int get_numb = 0;

        int lab_lv_7 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[7];
        int lab_lv_27 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[27];
        // Adds slot 0 of labs 7 and 27 at their saved levels and truncates to int. Both add 1 per
        // level, so levels 3 and 2 give 5. The call goes through the static instance, so Start
        // must have run.
        get_numb = (int)(instance.Get_Data_Lab_Value(7, lab_lv_7)[0] + instance.Get_Data_Lab_Value(27, lab_lv_27)[0]);


        return get_numb;
    }

    public int Get_Rush_Cooltime()
    {
        int get_numb = 0;

        int lab_lv_8 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[8];
        int lab_lv_28 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[28];
        // Labs 8 and 28 add 5 per level each, and MAX_TIME_FASTMOVE subtracts the sum from 1800.
        // Example: levels 4 and 2 give 20 + 10 = 30.
        get_numb = (int)(instance.Get_Data_Lab_Value(8, lab_lv_8)[0] + instance.Get_Data_Lab_Value(28, lab_lv_28)[0]);


        return get_numb;
    }

    public int Get_Rush_Stage()
    {
        int get_numb = 0;

        int lab_lv_9 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[9];
        int lab_lv_29 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[29];
        // Labs 9 and 29 add 1 per level each; GetData_FastMove_Stage adds the sum to a base of 10.
        get_numb = (int)(instance.Get_Data_Lab_Value(9, lab_lv_9)[0] + instance.Get_Data_Lab_Value(29, lab_lv_29)[0]);


        return get_numb;
    }

    public int Get_Rush_Added_Stage()
    {
        int get_numb = 0;

        int lab_lv_10 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[10];
        int lab_lv_30 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[30];
        // Labs 10 and 30 add 2 per level each. GetData_FastMove_Stage_Added adds the sum to a base
        // of 1, which widens the random extra in GetData_FastMove_PlusStage.
        get_numb = (int)(instance.Get_Data_Lab_Value(10, lab_lv_10)[0] + instance.Get_Data_Lab_Value(30, lab_lv_30)[0]);


        return get_numb;
    }

    public int Egg_To_Elemental_Mergemon()
    {
        int Elemental_numb_ = 1;

        // The array index equals the tier, so slots 0 and 1 stay 0 and the loop starts at 2. A
        // result of 1 means no tier roll succeeded.
        float[] elemetnal_tier_ = new float[8];

        elemetnal_tier_[2] = Persent_Build_Tier_2();//tier2
        elemetnal_tier_[3] = Persent_Build_Tier_3();//tier3
        elemetnal_tier_[4] = Persent_Build_Tier_4();//tier4
        elemetnal_tier_[5] = Persent_Build_Tier_5();//tier5
        elemetnal_tier_[6] = Persent_Build_Tier_6();//tier6
        elemetnal_tier_[7] = Persent_Build_Tier_7();//tier7

        for (int i = 2; i < elemetnal_tier_.Length; i++)
        {
            // Each tier rolls on its own, and the float Random.Range includes both ends, so the
            // roll is 1 to 100. A tier at 0 percent, as at lab level 0, can never succeed, and
            // neither can any chance below 1.
            float get_rand_ = UnityEngine.Random.Range(1f, 100f);
            if (elemetnal_tier_[i] >= get_rand_)
            {
                // Later tiers overwrite earlier successes, so the highest tier that passed its own
                // roll wins. Example: if tier 2 at 10 percent and tier 3 at 9.6 percent both pass,
                // the result is 3.
                Elemental_numb_ = i;
            }
        }

        return Elemental_numb_;
    }

    public float Persent_Build_Tier_2()
    {
        float get_ = 0f;
        // Reads lab 40 at its saved level through instance; the five methods below do the same
        // with labs 41 to 45 for tiers 3 to 7.
        int lab_lv_ = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[40];
        get_ = instance.Get_Data_Lab_Value(40, lab_lv_)[0];

        return get_;
    }

    public float Persent_Build_Tier_3()
    {
        float get_ = 0f;
        int lab_lv_ = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[41];
        get_ = instance.Get_Data_Lab_Value(41, lab_lv_)[0];

        return get_;
    }

    public float Persent_Build_Tier_4()
    {
        float get_ = 0f;
        int lab_lv_ = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[42];
        get_ = instance.Get_Data_Lab_Value(42, lab_lv_)[0];

        return get_;
    }

    public float Persent_Build_Tier_5()
    {
        float get_ = 0f;
        int lab_lv_ = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[43];
        get_ = instance.Get_Data_Lab_Value(43, lab_lv_)[0];

        return get_;
    }

    public float Persent_Build_Tier_6()
    {
        float get_ = 0f;
        int lab_lv_ = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[44];
        get_ = instance.Get_Data_Lab_Value(44, lab_lv_)[0];

        return get_;
    }

    public float Persent_Build_Tier_7()
    {
        float get_ = 0f;
        int lab_lv_ = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[45];
        get_ = instance.Get_Data_Lab_Value(45, lab_lv_)[0];

        return get_;
    }

    public float Persent_Merge_Up()
    {
        float get_ = 0f;

        //몬스터
        int lab_lv_4 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[4];
        // Adds slot 0 of labs 4 and 24, each worth 1 per level, so levels 5 and 3 give 8.
        float get_persent_4 = Get_Data_Lab_Value(4, lab_lv_4)[0];

        //이펙트
        int lab_lv_24 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[24];
        float get_persent_24 = Get_Data_Lab_Value(24, lab_lv_24)[0];

        get_ = get_persent_4 + get_persent_24;
        return get_;
    }

    //---------------- 자이로 계량
    public int MAX_RUNE_INVEN()
    {
        // 49 is also the slot that Check_Rune_Inven_Empty tests, so each rune inventory array
        // needs at least 50 entries.
        int rune_max_numb_ = 49;

        return rune_max_numb_;
    }

    public int MAX_LV_RUNE()
    {
        // Fixed cap of 15. At this level Get_Rune_Upgrade_Persent gives 85 for star 1, 25 for star
        // 4 and 100 - 105 = -5 for star 5, a chance that can never succeed.
        int Max_Lv_Numb = 15;
        return Max_Lv_Numb;
    }

    //------ 지정 룬 업그레이드 성공/실패
    public int Get_Success_Rune_Upgrade(int star_, int lv_)
    {
        int get_ = 0;

        // The roll is 1 to 100, and the upgrade succeeds when the roll is at most the percentage.
        // So 100 always succeeds and 0 or less always fails. Returns 1 for success and 0 for
        // failure.
        int rand_ = UnityEngine.Random.Range(1, 101);
       
        int persent_ = 0;
        persent_ = Get_Rune_Upgrade_Persent(star_, lv_);

        if (rand_ <= persent_)
        {
            get_ = 1;
        }
        else
        {
            get_ = 0;
        }

        return get_;
    }

    public int Get_Rune_Upgrade_Persent(int star_, int lv_)
    {
        int get_val = 0;

        switch (star_)
        {
            case 1:
                // The chance drops by a fixed step per current level: 1, 2, 3, 5 and 7 points for
                // stars 1 to 5. Example: star 4 at level 10 gives 50. An unknown star gives 0.
                get_val = 100 - (1 * lv_);
                break;
            case 2:
                get_val = 100 - (2 * lv_);
                break;
            case 3:
                get_val = 100 - (3 * lv_);
                break;
            case 4:
                get_val = 100 - (5 * lv_);
                break;
            case 5:
                get_val = 100 - (7 * lv_);
                break;
        }

        return get_val;
    }

    public int MAX_LV_SKILL(int skill_index_)
    {
        // Always 100.
        int get_max_lv = 100;

        return get_max_lv;
    }

    public int MAX_MERGEMON_MATERIAL()
    {
        return 11;
    }

    public int Get_Soul_By_Rare(int rare_)
    {
        int get_ = 0;

        // Rarities 3, 4 and 5 give 10, 40 and 100; anything else gives 0.
        switch (rare_)
        {
            case 3:
                get_ = 10;
                break;
            case 4:
                get_ = 40;
                break;
            case 5:
                get_ = 100;
                break;
        }

        return get_;
    }

    public int MAX_TIME_FASTMOVE()
    {
        int get_ = 0;

        int fix_ = 1800;
        int min_ = Get_Rush_Cooltime();

        // Goes below zero only if Get_Rush_Cooltime exceeds 1800. Example: 30 from the rush labs
        // leaves 1770.
        get_ = fix_ - min_;

        return get_;
    }

    public int MAX_FASTMOVE_TICKET()
    {
        int get_ = 0;

        // A base of 2 plus Get_Rush_Max, so labs 7 and 27 at levels 3 and 2 give 7.
        int fix_ = 2 ; 
        int plus_ = Get_Rush_Max();

        get_ = fix_ + plus_;

        return get_;
    }

    public int GetData_FastMove_Stage()
    {
        int get_ = 0;

        int fix_ = 10;
        int plus_ = Get_Rush_Stage();

        get_ = fix_ + plus_;

        return get_;
    }

    public int GetData_FastMove_Stage_Added()
    {
        int get_ = 0;

        int fix_ = 1; 
        int plus_ = Get_Rush_Added_Stage();

        get_ = fix_ + plus_;

        return get_;
    }

    public int GetData_FastMove_PlusStage(int differencestage_)
    {
        int get_ = 0;

        int get_add = GetData_FastMove_Stage_Added();

        // The extra is drawn from 0 to get_add inclusive, because the int maximum is exclusive.
        // Example: with no rush levels get_add is 1, so the result is 10 + 0 or 1, that is 10 or
        // 11.
        get_ = GetData_FastMove_Stage() + UnityEngine.Random.Range(0, get_add + 1);

        // The result never exceeds differencestage_, so a zero or negative differencestage_ is
        // returned as is.
        if (get_ > differencestage_)
        {
            get_ = differencestage_;
        }

        return get_;
    }

    public int MAX_TIME_TICKET_1()
    {
        // The time limits are 300 for ticket 1 and 600 for tickets 2 to 4; MAX_TICKET_1 to
        // MAX_TICKET_4 below return 2, 2, 1 and 1.
        int get_ = 300;

        return get_;
    }

    public int MAX_TIME_TICKET_2()
    {
        int get_ = 600;

        return get_;
    }

    public int MAX_TIME_TICKET_3()
    {
        int get_ = 600;

        return get_;
    }

    public int MAX_TIME_TICKET_4()
    {
        int get_ = 600;

        return get_;
    }

    public int MAX_TICKET_1()
    {
        int get_ = 2;

        return get_;
    }

    public int MAX_TICKET_2()
    {
        int get_ = 2;

        return get_;
    }

    public int MAX_TICKET_3()
    {
        int get_ = 1;

        return get_;
    }

    public int MAX_TICKET_4()
    {
        int get_ = 1;

        return get_;
    }

    //탑
    public int MAX_TIME_TOWER()
    {
        // The tower uses 600 here and 5 in MAX_TICKET_TOWER.
        int get_ = 600;

        return get_;
    }
    public int MAX_TICKET_TOWER()
    {
        int get_ = 5;

        return get_;
    }

    //제작진화

    public float Star_Plus_Damage(int star_)
    {
        float get_ = 1f;

        // The multiplier rises 0.25 per star above 1: star 1 gives 1, star 3 gives 1.5 and star 5
        // gives 2.
        get_ = 1f + (0.25f * (star_ - 1));
        // Star 0 would compute 0.75, so it is pinned to 1, the same as star 1. Negative stars are
        // not pinned.
        if (star_ == 0)
        {
            get_ = 1f;
        }

        return get_;
    }

    public float Star_Plus_Hp(int star_)
    {
        float get_ = 1f;

        // HP rises 0.5 per star: star 3 gives 2.0 and star 5 gives 3.0. Star 0 is pinned to 1.
        get_ = 1f + (0.5f * (star_ - 1));
        if (star_ == 0)
        {
            get_ = 1f;
        }

        return get_;
    }


    public float Star_Plus_Defense(int star_)
    {
        float get_ = 1f;

        // Defense rises 0.1 per star, so star 3 gives 1.2. Star 0 is pinned to 1.
        get_ = 1f + (0.1f * (star_ - 1));
        if (star_ == 0)
        {
            get_ = 1f;
        }

        return get_;
    }

    public int MAX_Lv_Mergemon_Rare(int star_)
    {
        int Max_Lv_Numb = 50;
        // Stars 0 and 1 cap at 25, and each further star adds 25, up to 125 at star 5. Any other
        // star falls back to 50.
        switch (star_)
        {
            case 0:
                Max_Lv_Numb = 25;
                break;
            case 1:
                Max_Lv_Numb = 25;
                break;
            case 2:
                Max_Lv_Numb = 50;
                break;
            case 3:
                Max_Lv_Numb = 75;
                break;
            case 4:
                Max_Lv_Numb = 100;
                break;
            case 5:
                Max_Lv_Numb = 125;
                break;
        }
        return Max_Lv_Numb;
    }

    public int MAX_Lv_Mergemon_Normal()
    {
        // The same 25 that MAX_Lv_Mergemon_Rare gives for stars 0 and 1.
        int Max_Lv_Numb = 25;

        return Max_Lv_Numb;
    }

    public int MAX_Upgrade_Elemental_Stone()
    {
        int Max_Lv_Numb = 200;

        return Max_Lv_Numb;
    }

    public double Get_Price_Lvup_Mergemon_Normal(int lv_)
    {
        double get_ = 0f;
        // Computed in int and then widened, so level 9 costs 100. The rare variant below squares
        // the level, so level 9 costs 820 there.
        get_ = 10 + (10 * lv_);

        return get_;
    }

    public double Get_Price_Lvup_Mergemon_Rare(int lv_)
    {
        double get_ = 0f;
        get_ = 10 + (10 * lv_ * lv_);

        return get_;
    }

    public double Get_Price_Upgrade_Mergemon_Rare(int lv_)
    {
        double get_ = 0f;
        // 10 + 7*lv^2, so level 10 costs 710. The int product overflows once 7*lv^2 passes
        // int.MaxValue, at about level 17500.
        get_ = 10 + (7 * lv_ * lv_);

        return get_;
    }

    //업그레이드, 별, 골드
    public double[] Get_Need_Price_Evolution(int star_)
    {
        double[] get_ = new double[3];

        // Stars 1 to 5 are listed; star 0 or any other value returns three zeros.
        switch (star_)
        {
            case 1:
                get_[0] = 1;
                get_[1] = 5;
                get_[2] = 3000;
                break;
            case 2:
                get_[0] = 4;
                get_[1] = 30;
                get_[2] = 100000;
                break;
            case 3:
                get_[0] = 8;
                get_[1] = 100;
                get_[2] = 3000000;
                break;
            case 4:
                get_[0] = 16;
                get_[1] = 200;
                get_[2] = 10000000;
                break;
            case 5:
                get_[0] = 16;
                get_[1] = 1000;
                get_[2] = 100000000;
                break;
        }

        return get_;
    }

    public float Total_Attack_Speed_MMR(int mm_index_)
    {
        float get_ = 1;

        int rune_add_ = Rune_Attack_Speed_Per(mm_index_);//각룬 증가수치값 합
        int Skin_add_ = Skin_ATK_Speed_Per(); //스킨 AS증가 퍼
        int Skin_CL_add_ = GetData_SkinCL_Added_As_All();

        get_ = 1 ;
        // Overwrites the 1 above. Each bonus is a whole percentage added to a base of 1. Example:
        // rune 10, skin 5 and collection 3 give 1.18.
        get_ = 1 + (rune_add_ * 0.01f) + (Skin_add_ * 0.01f) + (Skin_CL_add_ * 0.01f);

   
        return get_;
    }

    public int Total_Damage_MMR(int mm_index_)
    {
        int get_ = 0;

        // Reads the saved level and grade and delegates to the By_Lv variant, which takes level
        // and star as arguments and so also works for values other than the saved ones.
        int get_lv = Singleton<DataManager>.Instance.gameData.MergeMon_Lv[mm_index_];
        int get_Star = Singleton<DataManager>.Instance.gameData.MergeMon_Grade[mm_index_];



        get_ = Total_Damage_MMR_By_Lv(mm_index_, get_lv, get_Star);



        return get_;
    }

    public int Total_Damage_MMR_By_Lv(int mm_index_, int mm_lv_, int star_)
    {
        int get_ = 0;

        // The element from refMergemon decides which trainer, passive-effect and skin-collection
        // bonuses apply. Two of the helpers below each rebuild the skin collection sums through
        // Get_Data_Skin_Collection_Data_All, so one call walks the collection table twice.
        int get_elemental = DataTableManager.Instance.refMergemon[mm_index_].MM_ELEMENTAL;

        int base_damage_ = Get_Damage_By_Lv_Star_(mm_index_, mm_lv_, star_);//a
        float up_add_ = Get_Plus_Damage_Persent_By_Upgrade(mm_index_) * 0.01f;//b
        float rune_add_ = Rune_Damage_Per(mm_index_) * 0.01f;//각룬 증가수치값 합 c
        int Rune_add_value = Rune_Damage_Plus(mm_index_);//각룬 데미지 일정치 증가값
        float Skin_add_ = Skin_Damge_Per() * 0.01f; //스킨 보정+  d
        float elemental_add_ = Elemental_Damage_Per(get_elemental) * 0.01f; // 속성트레이너가 PE에 적용받는 퍼센트  e
        float elemental_add_pe_ = Elemental_Damage_Per_Mergemon_PE(get_elemental) * 0.01f; // 속성몬스터가 PE에 적용 받는 퍼센트 f
        float training_book_ = Training_Book_Damage_Per() * 0.01f; // 수련 g
        float Skin_CL_Elemental_add = GetData_SkinCL_Added_Damage_Elemental(get_elemental) * 0.01f;//스킨도감속성별 h
        float Skin_CL_Add_Damage = GetData_SkinCL_Added_Damage_All() * 0.01f;//스킨도감_추가뎀지 i        
        // Each bonus is truncated to int on its own before summing, so several small percentages
        // can each round down to 0. Example: base 10 with 5% gives (int)0.5 = 0. The flat rune
        // bonus Rune_add_value is added as is, like the HP and defense totals.
        get_ = base_damage_ + (int)(base_damage_ * up_add_) + (int)(base_damage_ * rune_add_) + Rune_add_value
        + (int)(base_damage_ * Skin_add_) + (int)(base_damage_ * elemental_add_) 
            + (int)(base_damage_ * elemental_add_pe_) + (int)(base_damage_ * training_book_)
        + (int)(base_damage_ * Skin_CL_Elemental_add) + (int)(base_damage_ * Skin_CL_Add_Damage);

        return get_;
    }


    public double Total_Hp_MMR(int mm_index_)
    {
        double get_ = 0;

        // Same delegation as Total_Damage_MMR, using the saved level and grade.
        int get_lv = Singleton<DataManager>.Instance.gameData.MergeMon_Lv[mm_index_];
        int get_Star = Singleton<DataManager>.Instance.gameData.MergeMon_Grade[mm_index_];

        get_ = Total_Hp_MMR_By_Lv(mm_index_, get_lv, get_Star);


        return get_;
    }

    public double Total_Hp_MMR_By_Lv(int mm_index_, int mm_lv_, int star_)
    {
        double get_ = 0;

        // Unlike the damage and defense totals, HP stays double and no term is truncated, so small
        // percentages still count: a base of 10 with 5 percent adds about 0.5.
        int get_elemental = DataTableManager.Instance.refMergemon[mm_index_].MM_ELEMENTAL;

        double base_Hp_ = Get_Hp_By_Lv_Star_(mm_index_, mm_lv_, star_);//a
        float up_add_ = Get_Plus_Hp_Persent_By_Upgrade(mm_index_) * 0.01f;//b
        float rune_add_ = Rune_Hp_Per(mm_index_) * 0.01f;//각룬 증가수치값 합 c
        int Rune_add_value = Rune_Hp_Plus(mm_index_);//각룬 HP 일정치 증가값
        float Skin_add_ = Skin_Hp_Per() * 0.01f; //스킨 보정+  d
        float elemental_add_ = Elemental_Hp_Per(get_elemental) * 0.01f; // 속성트레이너가 PE에 적용받는 퍼센트  e
        float elemental_add_pe_ = Elemental_Hp_Per_Mergemon_PE(get_elemental) * 0.01f; // 속성몬스터가 PE에 적용 받는 퍼센트 f
        float training_book_ = Training_Book_Hp_Per() * 0.01f; // 수련 g
        float Skin_CL_Elemental_add = GetData_SkinCL_Added_Hp_Elemental(get_elemental) * 0.01f;//스킨도감속성별 h
        float Skin_CL_Add_Hp = GetData_SkinCL_Added_Hp_All() * 0.01f;//스킨도감_추가뎀지 i


        // The flat rune HP is added once and is not scaled. Example: base 1000, upgrade 6 percent,
        // rune 10 percent and flat 50 give about 1000 + 60 + 100 + 50 = 1210, plus any other
        // bonuses.
        get_ = base_Hp_ + (base_Hp_ * up_add_) + (base_Hp_ * rune_add_)
        + Rune_add_value + (base_Hp_ * Skin_add_) + (base_Hp_ * elemental_add_)
            + (base_Hp_ * elemental_add_pe_) + (base_Hp_ * training_book_)
        + (base_Hp_ * Skin_CL_Elemental_add) + (base_Hp_ * Skin_CL_Add_Hp);

        return get_;
    }

    public int Total_Defense_MMR(int mm_index_)
    {
        int get_ = 0;

        int get_lv = Singleton<DataManager>.Instance.gameData.MergeMon_Lv[mm_index_];
        int get_Star = Singleton<DataManager>.Instance.gameData.MergeMon_Grade[mm_index_];

        get_ = Total_Defense_MMR_By_Lv(mm_index_, get_lv, get_Star);


        return get_;
    }

    public int Total_Defense_MMR_By_Lv(int mm_index_, int mm_lv_, int star_)
    {
        int get_ = 0;

        int get_elemental = DataTableManager.Instance.refMergemon[mm_index_].MM_ELEMENTAL;

        // Defense follows the damage formula, truncating each percentage on its own, but it has no
        // training-book term.
        int base_Defense_ = Get_Defense_By_Lv_Star_(mm_index_, mm_lv_, star_);//a
        float up_add_ = Get_Plus_Defense_Persent_By_Upgrade(mm_index_) * 0.01f;//b
        float rune_add_ = Rune_Defense_Per(mm_index_) * 0.01f;//각룬 증가수치값 합 c
        int Rune_add_value = Rune_Defense_Plus(mm_index_);//각룬 데방 일정치 증가값
        float Skin_add_ = Skin_Defense_Per() * 0.01f; //스킨 보정+  d
        float elemental_add_ = Elemental_Defense_Per(get_elemental) * 0.01f; // 속성트레이너가 PE에 적용받는 퍼센트  e
        float elemental_add_pe_ = Elemental_Defense_Per_Mergemon_PE(get_elemental) * 0.01f; // 속성몬스터가 PE에 적용 받는 퍼센트 f
        float Skin_CL_Elemental_add = GetData_SkinCL_Added_Defense_Elemental(get_elemental) * 0.01f;//스킨도감속성별 h
        float Skin_CL_Add_Defense = GetData_SkinCL_Added_Def_All() * 0.01f;//스킨도감_추가뎀지 i

        get_ = base_Defense_ + (int)(base_Defense_ * up_add_) + (int)(base_Defense_ * rune_add_)
        + Rune_add_value + (int)(base_Defense_ * Skin_add_) + (int)(base_Defense_ * elemental_add_)
            + (int)(base_Defense_ * elemental_add_pe_)
        + (int)(base_Defense_ * Skin_CL_Elemental_add) + (int)(base_Defense_ * Skin_CL_Add_Defense);

        return get_;
    }

    public float Total_Cri_Per_MMR(int mm_index_)
    {
        float get_ = 0f;

        // Adds percentage points instead of multiplying. Example: base 5, upgrade level 50 (3),
        // runes 4, training 2 and collection 1 give 15.
        get_ = Default_Cri_Per() + Get_Plus_Cri_Per_Persent_By_Upgrade(mm_index_) +
            Rune_Cri_Per_Per(mm_index_) + Training_Book_CriPer_Per() + GetData_SkinCL_Added_Cri_Per_All();

        return get_;
    }

    public float Total_Cri_Dam_MMR(int mm_index_)
    {
        float get_ = 0f;

        // A base of 50 plus the upgrade at 0.12 per level, then rune, training and collection
        // points.
        get_ = Default_Cri_Dam() + Get_Plus_Cri_Dam_Persent_By_Upgrade(mm_index_) + Rune_Cri_Dam_Per(mm_index_)
            + Training_Book_CriDam_Per() + GetData_SkinCL_Added_Cri_Dam_All();

        return get_;
    }

    public float Total_True_Dam_MMR(int mm_index_)
    {
        float get_ = 0f;
        // A base of 10 plus 0.06 per upgrade level of MergeMon_Plus_6; no rune, skin or lab term
        // is added.
        get_ = Default_True_Dam() + Get_Plus_True_Dam_Persent_By_Upgrade(mm_index_);

        return get_;
    }

    public float Total_Get_Gold_Per()
    {
        float get_ = 0f;

        // Skin collection slot 22 plus the selected skin's S_A_GETGOLD. Get_Drop_Gold_by_enemy
        // applies the total as a percentage of base gold.
        get_ =  GetData_SkinCL_Added_Get_Gold_All() + Skin_Gold_Per();

        return get_;
    }

    public float Total_Get_Item_Per()
    {
        float get_ = 0f;

        // Skin collection slot 23 plus the selected skin's S_A_GETITEM.
        get_ = GetData_SkinCL_Added_Get_Item_All() + Skin_Item_Per();

        return get_;
    }

    /////////////////////진화관련 ////////////////////

    public int Get_Gem_Book_by_mm_index(int index_)
    {
        int gem_ = 10;

        // Rarities 1 to 5 give 5, 7, 10, 25 and 50, and an unknown rarity keeps 10. The trainer
        // version below uses the same ladder on the skin's S_STAR.
        int get_ = DataTableManager.Instance.refMergemon[index_].MM_RARE;
        switch (get_)
        {
            case 1:
                gem_ = 5;
                break;
            case 2:
                gem_ = 7;
                break;
            case 3:
                gem_ = 10;
                break;
            case 4:
                gem_ = 25;
                break;
            case 5:
                gem_ = 50;
                break;
        }

        return gem_;
    }

    public int Get_Gem_Book_by_Trainer_index(int index_)
    {
        int gem_ = 10;

        int get_ = DataTableManager.Instance.refSkin[index_].S_STAR;
        switch (get_)
        {
            case 1:
                gem_ = 5;
                break;
            case 2:
                gem_ = 7;
                break;
            case 3:
                gem_ = 10;
                break;
            case 4:
                gem_ = 25;
                break;
            case 5:
                gem_ = 50;
                break;
        }

        return gem_;
    }

    //---------------------------------  자이로 관리   -----------------------

    public int Get_Rune_Star_By_min_max(int min_, int max_)
    {
        // Only gaps of 1 or 2 between min_ and max_ are rolled; any other gap returns min_.
        int get_star = min_;
        int rand_get_star = UnityEngine.Random.Range(1, 101);

        if (max_ - min_ == 2)
        {
            // The roll is 1 to 100: 1-5 give max_ (5 percent), 6-30 give max_ - 1 (25 percent) and
            // the rest give min_ (70 percent).
            if (rand_get_star <= 5)
            {
                get_star = max_;
            }
            else if (5 < rand_get_star && rand_get_star <= 30)
            {
                get_star = max_ - 1;
            }
            else
            {
                get_star = min_;
            }
        }
        else if (max_ - min_ == 1)
        {
            // With a gap of 1 the odds are 5 percent for max_ and 95 percent for min_.
            if (rand_get_star <= 5)//5%
            {
                get_star = max_;
            }
            else
            {
                get_star = min_;
            }
        }


        return get_star;
    }

    public int Get_Rune_Grade(int star_)
    {
        int get_grade = 1;

        // A float roll from 0 to 100 inclusive is checked against cumulative bands from grade 5
        // down, and whatever lies past the grade-2 band is grade 1.
        float rand_get_grade = UnityEngine.Random.Range(0f, 100f);
        float persent_5_ = Get_Rune_Grade_Persent(star_, 5);
        float persent_4_ = Get_Rune_Grade_Persent(star_, 4);
        float persent_3_ = Get_Rune_Grade_Persent(star_, 3);
        float persent_2_ = Get_Rune_Grade_Persent(star_, 2);
        float persent_1_ = Get_Rune_Grade_Persent(star_, 1);

        // Example for star 1: the bands end at 5, 15, 35 and 75, so grades 5, 4, 3 and 2 take 5,
        // 10, 20 and 40 percent and grade 1 takes the last 25. A star outside 1 to 5 gets 10 for
        // every grade, so bands end at 10, 20, 30 and 40 and grade 1 takes 60 percent.
        if (rand_get_grade <= persent_5_)
        {
            get_grade = 5;
        }
        else if (persent_5_ < rand_get_grade && rand_get_grade <= persent_5_ + persent_4_)
        {
            get_grade = 4;
        }
        else if (persent_5_ + persent_4_ < rand_get_grade && rand_get_grade <= persent_5_ + persent_4_ + persent_3_)
        {
            get_grade = 3;
        }
        else if (persent_5_ + persent_4_ + persent_3_ < rand_get_grade && rand_get_grade <= persent_5_ + persent_4_ + persent_3_ + persent_2_)
        {
            get_grade = 2;
        }
        else
        {
            get_grade = 1;
        }

        return get_grade;
    }

    public float Get_Rune_Grade_Persent(int star_, int grade_)
    {
        // An unknown star, or an unknown grade, returns 10.
        float get_persent = 10f;

        switch (star_)
        {
            case 1:

                switch (grade_)
                {
                    case 1:
                        get_persent = 1.0f;
                        break;
                    case 2:
                        get_persent = 40.0f;
                        break;
                    case 3:
                        get_persent = 20.0f;
                        break;
                    case 4:
                        get_persent = 10.0f;
                        break;
                    case 5:
                        get_persent = 5.0f;
                        break;
                }

                break;
            case 2:

                switch (grade_)
                {
                    case 1:
                        get_persent = 1.0f;
                        break;
                    case 2:
                        get_persent = 30.0f;
                        break;
                    case 3:
                        get_persent = 16.0f;
                        break;
                    case 4:
                        get_persent = 8.0f;
                        break;
                    case 5:
                        get_persent = 4.0f;
                        break;
                }


                break;
            case 3:

                switch (grade_)
                {
                    case 1:
                        get_persent = 1.0f;
                        break;
                    case 2:
                        get_persent = 25.0f;
                        break;
                    case 3:
                        get_persent = 12.0f;
                        break;
                    case 4:
                        get_persent = 6.0f;
                        break;
                    case 5:
                        get_persent = 3.0f;
                        break;
                }

                break;
            case 4:

                switch (grade_)
                {
                    case 1:
                        get_persent = 1.0f;
                        break;
                    case 2:
                        get_persent = 20.0f;
                        break;
                    case 3:
                        get_persent = 8.0f;
                        break;
                    case 4:
                        get_persent = 5.0f;
                        break;
                    case 5:
                        get_persent = 2.0f;
                        break;
                }


                break;
            case 5:
                switch (grade_)
                {
                    case 1:
                        get_persent = 1.0f;
                        break;
                    case 2:
                        get_persent = 15.0f;
                        break;
                    case 3:
                        get_persent = 10.0f;
                        break;
                    case 4:
                        get_persent = 4.0f;
                        break;
                    case 5:
                        get_persent = 1.0f;
                        break;
                }


                break;
        }

        return get_persent;
    }

    public int Get_Rune_Index_By_Star_Type(int star_, int type_)
    {
        int get_index_ = 1;

        bool found_ = false;
        int rand_index_ = 1;
        // A random search with up to 9999 picks from 1 to MAX_RUNE_INDEX. The first pick whose
        // R_STAR and R_TYPE match is kept, and later iterations make no more picks. If nothing
        // matches, index 1 is returned whatever its own star and type.
        for (int i = 1; i < 10000; i++)
        {
            if (found_ == false)
            {
                rand_index_ = UnityEngine.Random.Range(1, (MAX_RUNE_INDEX + 1));
                if (DataTableManager.Instance.refRune[rand_index_].R_STAR == star_ && DataTableManager.Instance.refRune[rand_index_].R_TYPE == type_)
                {
                    found_ = true;

                    get_index_ = rand_index_;
                }
            }

        }

        return get_index_;
    }

    public int Get_Rune_Index_By_Star_Type_Grade(int star_, int type_, int grade_)
    {
        int get_index_ = 1;

        bool found_ = false;
        int rand_index_ = 1;
        // Same search with R_GRADE also required. The tighter filter makes a miss, and so the
        // fallback to index 1, more likely when few runes share all three values.
        for (int i = 1; i < 10000; i++)
        {
            if (found_ == false)
            {
                rand_index_ = UnityEngine.Random.Range(1, (MAX_RUNE_INDEX + 1));
                if (DataTableManager.Instance.refRune[rand_index_].R_STAR == star_ && DataTableManager.Instance.refRune[rand_index_].R_TYPE == type_
                    && DataTableManager.Instance.refRune[rand_index_].R_GRADE == grade_)
                {
                    found_ = true;

                    get_index_ = rand_index_;
                }
            }

        }

        return get_index_;
    }

    public bool Check_Rune_Inven_Empty()//자리 있는지 체크
    {
        bool get_ = true;

        // Tests only slot 49 (MAX_RUNE_INVEN) of each type array and treats a nonzero value there
        // as full. Returns true only if the last slot of all four arrays is 0.
        if (Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[MAX_RUNE_INVEN()] != 0)
        {
            get_ = false;
        }

        if (Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[MAX_RUNE_INVEN()] != 0)
        {
            get_ = false;
        }

        if (Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[MAX_RUNE_INVEN()] != 0)
        {
            get_ = false;
        }

        if (Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[MAX_RUNE_INVEN()] != 0)
        {
            get_ = false;
        }

        return get_;
    }

    public int Check_Rune_Inven_Empty_Place(int type_)
    {
        int get_ = 0;
        bool found_ = false;

        switch (type_)
        {
            case 1:

                // Returns the first zero slot from index 1 up. Index 0 is never returned, so 0
                // means either no free slot or an unknown type_.
                for (int i = 1; i < Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1.Length; i++)
                {
                    if (Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[i] == 0 && (found_) == false)
                    {
                        found_ = true;
                        get_ = i;
                    }
                }
                break;
            case 2:

                for (int i = 1; i < Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2.Length; i++)
                {
                    if (Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[i] == 0 && (found_) == false)
                    {
                        found_ = true;
                        get_ = i;
                    }
                }
                break;
            case 3:

                for (int i = 1; i < Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3.Length; i++)
                {
                    if (Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[i] == 0 && (found_) == false)
                    {
                        found_ = true;
                        get_ = i;
                    }
                }
                break;
            case 4:

                for (int i = 1; i < Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4.Length; i++)
                {
                    if (Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[i] == 0 && (found_) == false)
                    {
                        found_ = true;
                        get_ = i;
                    }
                }
                break;
        }

        return get_;
    }



    /////////////////////   자이로 관리  ///////////////////
    public int Check_Book_Mergemon_On_numb()
    {
        int get_book_mm_numb = 0;
        // Counts owned entries from index 1. Index 0 is skipped, so the highest possible count is
        // the array length minus one.
        for (int i = 1; i < Singleton<DataManager>.Instance.gameData.MergeMon_Bool.Length; i++)
        {
            if (Singleton<DataManager>.Instance.gameData.MergeMon_Bool[i] == true)
            {
                get_book_mm_numb = get_book_mm_numb + 1;
            }
        }

        return get_book_mm_numb;
    }

    public int Check_Book_Skin_On_numb()//스킨 컬렉션 구하기
    {
        int get_book_skin_numb = 0;
        // Same count over Trainer_Bool, again skipping index 0.
        for (int i = 1; i < Singleton<DataManager>.Instance.gameData.Trainer_Bool.Length; i++)
        {
            if (Singleton<DataManager>.Instance.gameData.Trainer_Bool[i] == true)
            {
                get_book_skin_numb = get_book_skin_numb + 1;
            }
        }

        return get_book_skin_numb;
    }

    public float Default_Cri_Per()
    {
        // The base points of Total_Cri_Per_MMR; Default_Cri_Dam and Default_True_Dam below are the
        // bases of the other two totals.
        float get_ = 5.0f;

        return get_;
    }

    public float Default_Cri_Dam()
    {
        float get_ = 50;

        return get_;
    }

    public float Default_True_Dam()
    {
        float get_ = 10.0f;

        return get_;
    }

    //~~~만큼 자리값 사용/몬스터 고유 데미지 체크
    public int Get_Damage_By_Lv_Star_(int index_, int lv_, int star_)
    {
        int damage_ = 0;

        // Level scaling comes first, then the star multiplier, and the product is truncated.
        // Example: base 100 at level 10 gives 130, and star 3 multiplies that by 1.5 for 195.
        float star_plus_ = Star_Plus_Damage(star_);
        int damage_by_lv_ = Get_Damage_By_Lv(index_, lv_);

        damage_ = (int)(damage_by_lv_ * star_plus_);

        return damage_;
    }

    public int Get_Damage_By_Lv(int index_, int lv_)
    {
        int get_ = 0;

        int base_damage_ = DataTableManager.Instance.refMergemon[index_].MM_DAMAGE;
        get_ = Get_Damage_Up_By_Lv(base_damage_, lv_);

        return get_;
    }

    public int Get_Damage_Up_By_Lv(int dam_, int lv_)
    {
        int get_ = 0;

        // Integer math: dam_ * lv_ is divided by 33 before it is added, so 100 at level 10 adds
        // 1000 / 33 = 30. Low bases gain nothing at low levels: 10 at level 3 adds 30 / 33 = 0.
        get_ = dam_ + (dam_ * lv_ / 33);

        return get_;
    }

    public float Get_Plus_Damage_Persent_By_Upgrade(int index_)
    {
        float get_ = 0;

        int upgrade_lv_ = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_1[index_];

        get_ = Get_Plus_Damage_Persent_By_Lv(upgrade_lv_);

        return get_;
    }

    public float Get_Plus_Damage_Persent_By_Lv(int lv_)
    {
        float get_ = 0;

        // 0.6 percentage points per upgrade level of MergeMon_Plus_1, so level 10 gives 6.
        get_ = 0.6f * lv_;

        return get_;
    }

    public double Get_Hp_By_Lv_Star_(int index_, int lv_, int star_)
    {
        double get_ = 0;

        float star_plus_ = Star_Plus_Hp(star_);
        double hp_by_lv_ = Get_Hp_By_Lv(index_, lv_);

        // No truncation here, because HP keeps fractions: base 100 at level 10 (130) and star 2
        // gives 195.0.
        get_ = hp_by_lv_ * star_plus_;

        return get_;
    }

    public double Get_Hp_By_Lv(int index_, int lv_)
    {
        double get_ = 0;

        int base_hp_ = DataTableManager.Instance.refMergemon[index_].MM_HP;
        get_ = Get_Hp_Up_By_Lv(base_hp_, lv_);

        return get_;
    }

    public double Get_Hp_Up_By_Lv(int hp_, int lv_)
    {
        double get_ = 0;

        // Computed in int and then widened, so the remainder of the division by 33 is lost before
        // the double is formed.
        get_ = hp_ + (hp_ * lv_ / 33);

        return get_;
    }

    public float Get_Plus_Hp_Persent_By_Upgrade(int index_)
    {
        float get_ = 0;

        int upgrade_lv_ = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_2[index_];

        get_ = Get_Plus_Hp_Persent_By_Lv(upgrade_lv_);

        return get_;
    }

    public float Get_Plus_Hp_Persent_By_Lv(int lv_)
    {
        float get_ = 0;

        // The same 0.6 per level as damage, read from MergeMon_Plus_2.
        get_ = 0.6f * lv_;

        return get_;
    }

    //방어력
    public int Get_Defense_By_Lv_Star_(int index_, int lv_, int star_)
    {
        int defense_ = 0;

        float star_plus_ = Star_Plus_Defense(star_);
        int defense_by_lv_ = Get_Defense_By_Lv(index_, lv_);

        // Truncated like damage: base 100 at level 10 (130) and star 3 (1.2) gives 156.
        defense_ = (int)(defense_by_lv_ * star_plus_);

        return defense_;
    }

    public int Get_Defense_By_Lv(int index_, int lv_)
    {
        int get_ = 0;

        int base_defense_ = DataTableManager.Instance.refMergemon[index_].MM_DEFENSE;
        get_ = Get_Defense_Up_By_Lv(base_defense_, lv_);

        return get_;
    }

    public int Get_Defense_Up_By_Lv(int def_, int lv_)
    {
        int get_ = 0;

        // The same int step as damage and HP: def_ * lv_ / 33, added to def_.
        get_ = def_ + (def_ * lv_ / 33);

        return get_;
    }

    public float Get_Plus_Defense_Persent_By_Upgrade(int index_)
    {
        float get_ = 0;

        int upgrade_lv_ = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_4[index_];

        get_ = Get_Plus_Defense_Persent_By_Lv(upgrade_lv_);

        return get_;
    }

    public float Get_Plus_Defense_Persent_By_Lv(int lv_)
    {
        float get_ = 0;

        get_ = 0.6f * lv_;

        return get_;
    }
 
    public float Get_Plus_True_Dam_Persent_By_Upgrade(int index_)
    {
        float get_ = 0;

        int upgrade_lv_ = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_6[index_];

        get_ = Get_Plus_TrueDam_Persent_By_Lv(upgrade_lv_);

        return get_;
    }

    public float Get_Plus_TrueDam_Persent_By_Lv(int lv_)
    {
        float get_ = 0;

        // 0.06 per level, one tenth of the stat upgrades, so level 50 adds 3 points of true
        // damage.
        get_ = 0.06f * lv_;

        return get_;
    }

    public float Get_Plus_Cri_Per_Persent_By_Upgrade(int index_)
    {
        float get_ = 0;

        int upgrade_lv_ = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_3[index_];

        get_ = Get_Plus_Cri_Per_Persent_By_Lv(upgrade_lv_);

        return get_;
    }

    public float Get_Plus_Cri_Per_Persent_By_Lv(int lv_)
    {
        float get_ = 0;

        // The same 0.06 per level, here for crit chance, read from MergeMon_Plus_3.
        get_ = 0.06f * lv_;

        return get_;
    }

    public float Get_Plus_Cri_Dam_Persent_By_Upgrade(int index_)
    {
        float get_ = 0;

        int upgrade_lv_ = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_5[index_];

        get_ = Get_Plus_Cri_Dam_Persent_By_Lv(upgrade_lv_);

        return get_;
    }

    public float Get_Plus_Cri_Dam_Persent_By_Lv(int lv_)
    {
        float get_ = 0;

        // Crit damage uses 0.12 per level from MergeMon_Plus_5, twice the crit chance step.
        get_ = 0.12f * lv_;

        return get_;
    }

    public int Check_Have_Normal_Mergemon(int index_mm_)
    {
        int get_ = 0;

        // Counts how many slots of Index_MM_Normal, starting at slot 0, hold index_mm_; duplicates
        // each count.
        for (int i = 0; i < Singleton<DataManager>.Instance.gameData.Index_MM_Normal.Length; i++)
        {
            if (Singleton<DataManager>.Instance.gameData.Index_MM_Normal[i] == index_mm_)
            {
                get_ = get_ + 1;
            }
        }

        return get_;
    }

    public double Check_Now_Team_Power()
    {
        double get_numb = 0;

        // Only the first six slots of Index_MM_Rare count, and 0 marks an empty slot. The power is
        // the sum of Total_Damage_MMR alone; HP and defense are not part of it.
        for (int i = 0; i < 6; i++)
        {
            int mm_key_ = Singleton<DataManager>.Instance.gameData.Index_MM_Rare[i];
            if (mm_key_ != 0)
            {
                get_numb = get_numb + Total_Damage_MMR(mm_key_);
            }
        }

        return get_numb;
    }

    public int Now_Max_Egg()//알 저장 최대 수치
    {
        int MAX_ = 0;

        // A base of 10 plus slot 0 of labs 2 and 22, each truncated, so lab 2 at level 3 and lab
        // 22 at level 1 give 14.
        int default_ = 10;
        int lab_lv = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[2];
        int lab_lv2 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[22];
        int lab_val01 = (int)(Get_Data_Lab_Value(2, lab_lv)[0]);
        int lab_val02 = (int)(Get_Data_Lab_Value(22, lab_lv2)[0]);

        MAX_ = default_ + lab_val01 + lab_val02;

        return MAX_;
    }

    public int Now_Max_Normal_Mergemon()//일반몬스터 알 최대 수치
    {
        int MAX_ = 0;

        // A base of 10 plus labs 1 and 21, each worth 1 per level.
        int default_ = 10;
        int lab_lv = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[1];
        int lab_lv2 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[21];
        int lab_val01 = (int)(Get_Data_Lab_Value(1, lab_lv)[0]);
        int lab_val02 = (int)(Get_Data_Lab_Value(21, lab_lv2)[0]);

        MAX_ = default_ + lab_val01 + lab_val02;

        return MAX_;
    }

    public int Now_Max_Rare_Mergemon()//레어몬스터 알 최대 수치
    {
        int MAX_ = 0;

        // A base of 1 plus labs 0 and 20, each worth 1 per level.
        int default_ = 1;
        int lab_lv = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[0];
        int lab_lv2 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[20];
        int lab_val01 = (int)(Get_Data_Lab_Value(0, lab_lv)[0]);
        int lab_val02 = (int)(Get_Data_Lab_Value(20, lab_lv2)[0]);
        MAX_ = default_ + lab_val01 + lab_val02;

        return MAX_;
    }

    //알 부화 최대 수치
    public float Now_Make_Time_Egg()
    {
        float make_time_sec_ = 6f;
        float egg_remove_ = 4f;//기본 추가 드는 능력
        int lab_lv = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[3];
        int lab_lv2 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[23];
        float lab_val01 = Get_Data_Lab_Value(3, lab_lv)[0];
        float lab_val02 = Get_Data_Lab_Value(23, lab_lv2)[0];

        // The 6 above is overwritten: the time is 4 minus labs 3 and 23 at 0.05 per level each.
        // Example: levels 20 and 10 give 4 - 1 - 0.5 = 2.5.
        make_time_sec_ = egg_remove_ - lab_val01 - lab_val02;
        // Only zero or below is reset to 1, so a result between 0 and 1, such as 0.5, is returned
        // unchanged.
        if (make_time_sec_ <= 0f)
        {
            make_time_sec_ = 1f;
        }
        return make_time_sec_;
    }

    //자동 알 생산 시간//알 부화 최대 수치
    public float Time_Auto_Build_Egg()
    {
        float make_time_sec_ = 60f;
        float egg_remove_ = 60f; //기본 추가 드는 능력
        int lab_lv = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[5];
        int lab_lv2 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[25];
        float lab_val01 = Get_Data_Lab_Value(5, lab_lv)[0];
        float lab_val02 = Get_Data_Lab_Value(25, lab_lv2)[0];

        // 60 minus labs 5 and 25 at 0.5 per level each, so levels 40 and 40 give 20; the same
        // floor rule as the egg timer applies.
        make_time_sec_ = egg_remove_ - lab_val01 - lab_val02;
        if (make_time_sec_ <= 0f)
        {
            make_time_sec_ = 1f;
        }
        return make_time_sec_;
    }

    //자동 알 합성 시간//알 부화 최대 수치
    public float Time_Auto_Merge()
    {
        float make_time_sec_ = 60f;
        float egg_remove_ = 60f; //기본 추가 드는 능력
        int lab_lv = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[6];
        int lab_lv2 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[26];
        float lab_val01 = Get_Data_Lab_Value(6, lab_lv)[0];
        float lab_val02 = Get_Data_Lab_Value(26, lab_lv2)[0];

        // Same as the build timer, but with labs 6 and 26.
        make_time_sec_ = egg_remove_ - lab_val01 - lab_val02;
        if (make_time_sec_ <= 0f)
        {
            make_time_sec_ = 1f;
        }
        return make_time_sec_;
    }

  

    public int Get_Plus_All(int mon_index_)
    {
        int get_ = 0;

        int upgrade_lv_1 = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_1[mon_index_];
        int upgrade_lv_2 = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_2[mon_index_];
        int upgrade_lv_3 = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_3[mon_index_];
        int upgrade_lv_4 = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_4[mon_index_];
        int upgrade_lv_5 = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_5[mon_index_];
        int upgrade_lv_6 = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_6[mon_index_];

        // A plain sum of the six upgrade levels, for example 10 + 5 + 0 + 3 + 0 + 2 = 20.
        get_ = upgrade_lv_1 + upgrade_lv_2 + upgrade_lv_3 + upgrade_lv_4 + upgrade_lv_5 + upgrade_lv_6;
        return get_;
    }



    //----------------- 데미지 계량 /// 몬스터 전체데미지에 대한 수치, 상태이상 추가 계산



    public double Get_Damage_With_Defense(int shot_type, int hit_type, double damage_, double defense_, float truedam_)
    {
        double get_ = 0;

        double enabled_damage_ = 0;
        double truedam_damge_ = 0;
        double half_damage_ = 0;

        // The status matrix is applied first, then true damage is split off, then defense is
        // applied.
        double get_damage_ = Get_Damage_With_Type(shot_type, hit_type, damage_);

        // truedam_ is the percentage of the typed damage that ignores defense.
        truedam_damge_ = get_damage_ * truedam_ / 100;
        // Half of the remaining damage also passes defense untouched.
        half_damage_ = (get_damage_ - truedam_damge_) / 2;
        //방어력 1/2 관통
        enabled_damage_ = (get_damage_ - truedam_damge_ - defense_) / 2;

        // The other half has defense subtracted and is then halved again, and anything at or below
        // zero becomes 1. Example: 1000 damage, 10 percent true and 200 defense give true 100,
        // half 450 and (1000 - 100 - 200) / 2 = 350, for a total of 900.
        if (enabled_damage_ <= 0)
        {
            enabled_damage_ = 1;
        }

        // Because half_damage_ skips defense, even a huge defense still lets half of the non-true
        // damage plus 1 through. Example: 1000 damage with 10 percent true against 100000 defense
        // gives 1 + 100 + 450 = 551.
        get_ = enabled_damage_ + truedam_damge_ + half_damage_;

        return get_;
    }

    public double Get_Damage_With_Type(int shot_type, int hit_type, double damage_)
    {
        double get_ = 0;

        int percent_ = 100;

        // shot_type picks the row and hit_type the column. The result is a whole percentage, and
        // any pair not listed keeps 100.
        switch (shot_type)
        {
            case 0: //전체 상태이상
                switch (hit_type)
                {
                    case 0:
                        percent_ = 100;
                        break;
                    case 1: //둔화되면 -데미지
                        percent_ = 100;
                        break;
                    case 2://실명되면 퍼센트/2
                        percent_ = 100;
                        break;
                    case 3://기절되면 5배
                        percent_ = 100;
                        break;
                    case 4://중독됫있으면 2배
                        percent_ = 100;
                        break;
                    case 5://매혹됫으면 5배
                        percent_ = 100;
                        break;
                }
                break;
            case 1://둔화가 붙어 있다면
                switch (hit_type)
                {
                    case 0:
                        percent_ = 100;
                        break;
                    case 1: //둔화되면 -데미지
                        percent_ = 100;
                        break;
                    case 2://실명되면 퍼센트/2
                        percent_ = 80;
                        break;
                    case 3://기절되면 5배
                        percent_ = 130;
                        break;
                    case 4://중독됫있으면 2배
                        percent_ = 100;
                        break;
                    case 5://매혹됫으면 5배
                        percent_ = 100;
                        break;
                }
                break;
            case 2://실명이 붙어 있다면
                switch (hit_type)
                {
                    case 0:
                        percent_ = 100;
                        break;
                    case 1: //둔화되면 -데미지
                        percent_ = 130;
                        break;
                    case 2://실명되면 퍼센트/2
                        percent_ = 100;
                        break;
                    case 3://기절되면 5배
                        percent_ = 80;
                        break;
                    case 4://중독됫있으면 2배
                        percent_ = 100;
                        break;
                    case 5://매혹됫으면 5배
                        percent_ = 100;
                        break;
                }
                break;
            case 3://기절이 붙어 있다면
                switch (hit_type)
                {
                    case 0:
                        percent_ = 100;
                        break;
                    case 1: //둔화되면 -데미지
                        percent_ = 80;
                        break;
                    case 2://실명되면 퍼센트/2
                        percent_ = 130;
                        break;
                    case 3://기절되면 5배
                        percent_ = 100;
                        break;
                    case 4://중독됫있으면 2배
                        percent_ = 100;
                        break;
                    case 5://매혹됫으면 5배
                        percent_ = 100;
                        break;
                }
                break;

            // Rows 4 and 5 raise every column to 115, and the column that matches their own row to
            // 130.
            case 4://중독이 붙어 있으면 
                switch (hit_type)
                {
                    case 0:
                        percent_ = 115;
                        break;
                    case 1: //둔화되면 -데미지
                        percent_ = 115;
                        break;
                    case 2://실명되면 퍼센트/2
                        percent_ = 115;
                        break;
                    case 3://기절되면 5배
                        percent_ = 115;
                        break;
                    case 4://중독됫있으면 2배
                        percent_ = 130;
                        break;
                    case 5://매혹됫으면 5배
                        percent_ = 115;
                        break;
                }
                break;
            case 5://매혹이 붙어 있으면
                switch (hit_type)
                {
                    case 0:
                        percent_ = 115;
                        break;
                    case 1: //둔화되면 -데미지
                        percent_ = 115;
                        break;
                    case 2://실명되면 퍼센트/2
                        percent_ = 115;
                        break;
                    case 3://기절되면 5배
                        percent_ = 115;
                        break;
                    case 4://중독됫있으면 2배
                        percent_ = 115;
                        break;
                    case 5://매혹됫으면 5배
                        percent_ = 130;
                        break;
                }
                break;
        }

        // Applied as damage_ * percent_ / 100 in double, so shot 1 with hit 3 (130) turns 1000
        // into 1300.
        get_ = damage_ * percent_ / 100;

        return get_;
    }

    //------------------ 마법상점
    public int Get_Persent_Draw_Mergemon_Normal(int Star_)
    {
        int get_ = 0;
        // Weights out of 10000: star 3 is 8250, star 4 is 1500, star 5 is 250, and stars 1 and 2
        // are 0.
        switch (Star_)
        {
            case 1:
                get_ = 0;
                break;
            case 2:
                get_ = 0;
                break;
            case 3:
                get_ = 8250;
                break;
            case 4: //1,500
                get_ = 1500;
                break;
            case 5:
                get_ = 250;
                break;
        }

        return get_;
    }
    /// <summary>
    /// Rolls 1 to 10000. Rolls 1 to 249 give star 5. Rolls from 250 up to 1749 give star 4. The
    /// star-4 test compares against the cumulative sum of get_p5 and get_p4. Everything else gives
    /// star 3.
    /// </summary>
    public int Draw_Rare_Normal()
    {
        int Get_Star = 3;
        int Rand_Num = UnityEngine.Random.Range(1, 10001);//10,000분의 1 확률
        int get_p5 = Get_Persent_Draw_Mergemon_Normal(5);
        int get_p4 = Get_Persent_Draw_Mergemon_Normal(4);

        if (Rand_Num < get_p5)
        {
            Get_Star = 5;
        }
        else if (get_p5 <= Rand_Num && Rand_Num < get_p5 + get_p4)
        {
            Get_Star = 4;
        }
        
        else
        {
            Get_Star = 3;
        }

        // The very first draw forces star 4 whatever was rolled and sets FIRST_DRAW_MM in
        // gameData. The flag only lasts if that data is saved.
        if(Singleton<DataManager>.Instance.gameData.FIRST_DRAW_MM == false)
        {
            Get_Star = 4;
            Singleton<DataManager>.Instance.gameData.FIRST_DRAW_MM = true;
        }

        return Get_Star;
    }

    public int Draw_Super_Rare_Normal()
    {
        int Get_Star = 4;
        int Rand_Num = UnityEngine.Random.Range(1, 10001);//10,000분의 1 확률
        // Star 5 needs a roll below 5, so rolls 1 to 4, which is 4 in 10000; every other roll
        // gives star 4.
        int get_p5 = 5;
        int get_p4 = 95;

        if (Rand_Num < get_p5)
        {
            Get_Star = 5;
        }
        else
        {
            Get_Star = 4;
        }

        // Shares the FIRST_DRAW_MM flag with Draw_Rare_Normal, so whichever draw runs first uses
        // up the guaranteed star 4.
        if (Singleton<DataManager>.Instance.gameData.FIRST_DRAW_MM == false)
        {
            Get_Star = 4;
            Singleton<DataManager>.Instance.gameData.FIRST_DRAW_MM = true;
        }

        return Get_Star;
    }

    public int Draw_Elemental_Normal()
    {
        int Elemental_Numb = 1;

        // The int range excludes 4, so the result is 1, 2 or 3 with equal odds.
        Elemental_Numb = UnityEngine.Random.Range(1, 4);

        return Elemental_Numb;
    }
    public int Draw_Elemental_Mutant() //4-5티어 중 하나
    {
        int Elemental_Numb = 1;

        // Returns 4 or 5 with equal odds.
        Elemental_Numb = UnityEngine.Random.Range(4, 6);

        return Elemental_Numb;
    }

    public int Get_Index_Draw_Mergemon(int get_rare_)
    {
        int get_index_ = 12;
        bool found_ = false;
        int rand_index_ = 0;//처음부터 만들어서 더 효율적임 바뀔수 있음

        for (int i = 0; i < 50000; i++)
        {
            // Picks from 12 to MAX_MERGEMON_INDEX, so indices below 12 are never drawn. A new
            // random value is drawn every iteration, but only the first match is kept.
            rand_index_ = UnityEngine.Random.Range(12, (MAX_MERGEMON_INDEX + 1));
            if ((found_) == false)
            {
                // If none of the 50000 picks has rarity get_rare_, index 12 is returned whatever
                // its rarity.
                if (DataTableManager.Instance.refMergemon[rand_index_].MM_RARE == get_rare_)
                {
                    get_index_ = rand_index_;
                    found_ = true;
                }
            }
        }

        return get_index_;
    }



    public int Get_Index_Draw_Mergemon_With_Type(int get_rare_, int elemental)
    {
        int get_index_ = 12;
        bool found_ = false;
        int rand_index_ = 0;//처음부터 만들어서 더 효율적임 바뀔수 있음
        int get_elemental_ = 0;

        for (int i = 0; i < 50000; i++)
        {
            // Same search with the element filter added; the fallback is again index 12.
            rand_index_ = UnityEngine.Random.Range(12, (MAX_MERGEMON_INDEX + 1));
            if ((found_) == false)
            {
                if (DataTableManager.Instance.refMergemon[rand_index_].MM_RARE == get_rare_)
                {
                    if (DataTableManager.Instance.refMergemon[rand_index_].MM_ELEMENTAL == elemental)
                    {
                        get_index_ = rand_index_;
                        found_ = true;
                    }
                }
            }
        }

        return get_index_;
    }

    public int Get_Persent_Draw_Magicshop(int star_)
    {
        // Weights out of 10000 for the five magic shop tiers; an unknown star gives 1.
        int get_ = 1;
        switch (star_)
        {
            case 1: //5000
                get_ = 5000;
                break;
            case 2: //2470
                get_ = 2470;
                break;
            case 3://Cristral Box
                get_ = 1500;
                break;
            case 4://Cristral Shard 
                get_ = 500;
                break;
            case 5://Gem Bag 500
                get_ = 30;
                break;
        }

        return get_;
    }

    public int Get_Star_Draw_Magicshop()
    {
        int Get_Star = 1;
        int Rand_Num = UnityEngine.Random.Range(1, 10001);//10,000분의 1 확률
        int get_p1 = Get_Persent_Draw_Magicshop(1);//rand =5000
        int get_p2 = Get_Persent_Draw_Magicshop(2);//rand = 2470
        int get_p3 = Get_Persent_Draw_Magicshop(3);//rand = 1500
        int get_p4 = Get_Persent_Draw_Magicshop(4);//rand = 500
        int get_p5 = Get_Persent_Draw_Magicshop(5);//rand = 30
        // The bands are cumulative from star 5 down: 1-30 is star 5, 31-530 star 4, 531-2030 star
        // 3 and 2031-4500 star 2. That leaves 5500 rolls, 55 percent, for star 1.
        if (Rand_Num <= get_p5)
        {
            Get_Star = 5;
        }
        else if (get_p5 < Rand_Num && Rand_Num <= get_p4 + get_p5)
        {
            Get_Star = 4;
        }
        else if (get_p4 + get_p5 < Rand_Num && Rand_Num <= get_p3 + get_p4 + get_p5)
        {
            Get_Star = 3;
        }
        else if (get_p3 + get_p4 + get_p5 < Rand_Num && Rand_Num <= get_p2 + get_p3 + get_p4 + get_p5)
        {
            Get_Star = 2;
        }
        else
        {
            Get_Star = 1;
        }

        return Get_Star;
    }

    public int Get_Index_Magicshop_By_Star(int getstar_)
    {
        int Get_Index = 1;
        int Tries_Left = 10000;
        int random_ = 1;
        bool searching_ = true;

        while (searching_)
        {
            // Picks from 2 to MAX_MAGICSHOP_INDEX, so index 1 is never returned.
            random_ = UnityEngine.Random.Range(2, MAX_MAGICSHOP_INDEX + 1);
            if (DataTableManager.Instance.refMagicshop[random_].MGS_RARE == getstar_)
            {
                searching_ = false;
            }
            else
            {
                Tries_Left--;
                // After 10000 misses the loop stops, and the last random index is returned even
                // though its MGS_RARE does not match getstar_.
                if (Tries_Left <= 0)
                {
                    searching_ = false;
                }
            }
        }
        Get_Index = random_;
        return Get_Index;
    }

    public int Get_Index_Draw_Magicshop()
    {
        int Get_Index = 0;
        // Two steps: pick a tier with weighted odds, then pick a random shop row of that tier.
        int Get_Star = Get_Star_Draw_Magicshop();

        Get_Index = Get_Index_Magicshop_By_Star(Get_Star);
        return Get_Index;
    }



    //----------  스킨------------
    public int Get_Persent_Draw_Skin_Normal(int star_)
    {
        int get_ = 1;
        // Weights out of 10000: star 1 is 8430, star 2 is 1500, star 3 is 70, and stars 4 and 5
        // are 0.
        switch (star_)
        {
            case 1: //8430
                get_ = 8430;
                break;
            case 2:
                get_ = 1500;
                break;
            case 3:
                get_ = 70;
                break;
            case 4:
                get_ = 0;
                break;
            case 5:
                get_ = 0;
                break;
        }

        return get_;
    }

    public int Get_Star_Draw_Skin_Normal()
    {
        int Get_Star = 1;
        int Rand_Num = UnityEngine.Random.Range(1, 10001);//10,000분의 1 확률
        int get_p1 = Get_Persent_Draw_Skin_Normal(1);
        int get_p2 = Get_Persent_Draw_Skin_Normal(2);
        int get_p3 = Get_Persent_Draw_Skin_Normal(3);
        int get_p4 = Get_Persent_Draw_Skin_Normal(4);
        int get_p5 = Get_Persent_Draw_Skin_Normal(5);
        // Rolls 1-70 give star 3 (0.7 percent), 71-1570 give star 2 (15 percent), and the
        // remaining 8430 give star 1.
        if (Rand_Num <= get_p3)
        {
            Get_Star = 3;
        }
        else if (get_p3 < Rand_Num && Rand_Num <= get_p2 + get_p3)
        {
            Get_Star = 2;
        }
        else
        {
            Get_Star = 1;
        }

        return Get_Star;
    }

    //--------젬

    public int Get_Persent_Draw_Skin_Gem(int star_)
    {
        int get_ = 1;
        switch (star_)
        {
            case 1: //5000
                get_ = 5000;
                break;
            case 2:
                get_ = 4470;
                break;
            case 3:
                get_ = 500;
                break;
            case 4:
                get_ = 30;
                break;
            case 5:
                get_ = 0;
                break;
        }

        return get_;
    }

    public int Get_Star_Draw_Skin_Rare()
    {
        int Get_Star = 1;
        int Rand_Num = UnityEngine.Random.Range(1, 10001);//10,000분의 1 확률
        int get_p1 = Get_Persent_Draw_Skin_Gem(1);//rand =5000
        int get_p2 = Get_Persent_Draw_Skin_Gem(2);//rand = 4470
        int get_p3 = Get_Persent_Draw_Skin_Gem(3);//rand = 500
        int get_p4 = Get_Persent_Draw_Skin_Gem(4);//rand = 30
        int get_p5 = Get_Persent_Draw_Skin_Gem(5);//rand = 0
        // Rolls 1-30 give star 4, 31-530 star 3, 531-5000 star 2 and 5001-10000 star 1. Star 5
        // never comes out of this draw.
        if (Rand_Num <= get_p4)
        {
            Get_Star = 4;
        }
        else if (get_p4 < Rand_Num && Rand_Num <= get_p3 + get_p4)
        {
            Get_Star = 3;
        }
        else if (get_p3 + get_p4 < Rand_Num && Rand_Num <= get_p2 + get_p3 + get_p4)
        {
            Get_Star = 2;
        }
        else
        {
            Get_Star = 1;
        }

        return Get_Star;
    }

    public int Get_Index_Skin_By_Star(int getstar_)
    {
        int Get_Index = 1;
        int Tries_Left = 10000;
        int random_ = 1;
        bool searching_ = true;

        while (searching_)
        {
            // The same capped search as the magic shop, over skins 2 to MAX_SKIN_INDEX. After
            // 10000 misses the last random skin is returned whatever its S_STAR.
            random_ = UnityEngine.Random.Range(2, MAX_SKIN_INDEX + 1);
            if (DataTableManager.Instance.refSkin[random_].S_STAR == getstar_)
            {
                searching_ = false;
            }
            else
            {
                Tries_Left--;
                if (Tries_Left <= 0)
                {
                    searching_ = false;
                }
            }
        }
        Get_Index = random_;
        return Get_Index;
    }

    public int Get_Skin_Mix_Success(int skin_star_)
    {
        int get_ = 0;

        // The int maximum is exclusive, so the roll is 0 to 100, which is 101 values. A threshold
        // of 40 therefore succeeds on 41 of them, about 40.6 percent; star 2 gets 31/101, star 3
        // 8/101 and star 4 4/101.
        int rand_ = UnityEngine.Random.Range(0, 101);
        switch (skin_star_)
        {
            case 1:
                if (rand_ <= 40)
                {
                    get_ = 1;
                }
                else
                {
                    get_ = 0;
                }
                break;
            case 2:
                if (rand_ <= 30)
                {
                    get_ = 1;
                }
                else
                {
                    get_ = 0;
                }
                break;
            case 3:
                if (rand_ <= 7)
                {
                    get_ = 1;
                }
                else
                {
                    get_ = 0;
                }
                break;
            case 4:
                if (rand_ <= 3)
                {
                    get_ = 1;
                }
                else
                {
                    get_ = 0;
                }
                break;
            case 5:
                // Star 5 and any unlisted star always fail.
                get_ = 0;
                break;
        }

        return get_;
    }

    public int Get_Quest_Merge_Item(int get_index_)
    {
        int get_result = 1;

        // Indices below 5 shift down by one and 5 or more pass through unchanged: 3 gives 2, 4
        // gives 3 and 5 gives 5. So 4 is never returned, and 0 becomes -1.
        if (get_index_ < 5)
        {
            get_result = get_index_ - 1;
        }
        else
        {
            get_result = get_index_; 
        }

        return get_result;
    }
    //0번째 인덱스, 몇 개 줄것인가
    public int[] Get_Quest_Level_Item(int get_lv_)
    {
        int[] get_result_;
        get_result_ = new int[2];

        get_result_[0] = 0;
        get_result_[1] = 0;

        // Only the listed levels give a reward, and every other level returns {0, 0}. Slot 0 is 0
        // for every listed level.
        switch (get_lv_)
        {
            case 5:
                get_result_[0] = 0;
                get_result_[1] = 14;
                break;
            case 7:
                get_result_[0] = 0;
                // Level 7 returns START_MERGEMON from the save data instead of a fixed number.
                get_result_[1] = Singleton<DataManager>.Instance.gameData.START_MERGEMON;
                break;
            case 10:
                get_result_[0] = 0;
                get_result_[1] = 19;
                break;
            case 15:
                get_result_[0] = 0;
                get_result_[1] = 24;
                break;
            case 20:
                get_result_[0] = 0;
                get_result_[1] = 29;
                break;
            case 25:
                get_result_[0] = 0;
                get_result_[1] = 34;
                break;
            case 30:
                get_result_[0] = 0;
                get_result_[1] = 30;
                break;
            case 35:
                get_result_[0] = 0;
                get_result_[1] = 35;
                break;
            case 40:
                get_result_[0] = 0;
                get_result_[1] = 31;
                break;
            case 45:
                get_result_[0] = 0;
                get_result_[1] = 36;
                break;
        }

        return get_result_;
    }



    //퀘스트----
    public bool Quest_Bool(int Quest_numb)
    {
        bool get_ = false;

        // A quest is complete when its target (slot 0) is at most its progress (slot 1).
        // Quest_Data is built twice here. Quest 0 is always complete, since its target of 10 is
        // below its fixed progress of 100.
        if (Quest_Data(Quest_numb)[0] <= Quest_Data(Quest_numb)[1])
        {
            get_ = true;
        }

        return get_;
    }

    public int Quest_Get_Gem(int Quest_numb)
    {
        int get_ = 0;

        int q_lv_ = Singleton<DataManager>.Instance.gameData.QuestLv_Normal[Quest_numb];
        // The gem count comes from slot 2 of Quest_Data.
        int gem_ = Quest_Data(Quest_numb)[2];

        get_ = gem_;
        return get_;
    }

    public string Quest_Text(int Quest_numb)
    {
        string get_ = string.Empty;

        // Slot 4 is a language key passed to GetLanguageData.
        int key = Quest_Data(Quest_numb)[4];
        get_ = DataTableManager.Instance.GetLanguageData(key);

        return get_;
    }

    public void Quest_Minus(int Quest_numb_)
    {
        // Lowers the quest's counter by its target, so progress past the target carries over: 73
        // egg breaks against a target of 50 leave 23. Quest 0 and unlisted numbers change nothing.
        // The counter is not compared with the target first, so a call before completion makes it
        // negative.
        int maxvalue_ = Quest_Data(Quest_numb_)[0];
        switch (Quest_numb_)
        {
            case 0:
                break;
            case 1:
                Singleton<DataManager>.Instance.gameData.Infor_PlayTime = Singleton<DataManager>.Instance.gameData.Infor_PlayTime - maxvalue_;
                break;
            case 2:
                Singleton<DataManager>.Instance.gameData.Infor_EggBreak = Singleton<DataManager>.Instance.gameData.Infor_EggBreak - maxvalue_;
                break;
            case 3:
                Singleton<DataManager>.Instance.gameData.Infor_Merge = Singleton<DataManager>.Instance.gameData.Infor_Merge - maxvalue_;
                break;
            case 4:
                Singleton<DataManager>.Instance.gameData.Infor_Kill_Monster = Singleton<DataManager>.Instance.gameData.Infor_Kill_Monster - maxvalue_;
                break;
            case 5:
                Singleton<DataManager>.Instance.gameData.Infor_Clear_Number = Singleton<DataManager>.Instance.gameData.Infor_Clear_Number - maxvalue_;
                break;
            case 6:
                Singleton<DataManager>.Instance.gameData.Infor_Return_Number = Singleton<DataManager>.Instance.gameData.Infor_Return_Number - maxvalue_;
                break;
            case 7:
                Singleton<DataManager>.Instance.gameData.Infor_MM_Lvup = Singleton<DataManager>.Instance.gameData.Infor_MM_Lvup - maxvalue_;
                break;
            case 8:
                Singleton<DataManager>.Instance.gameData.Infor_Rune_Lvup = Singleton<DataManager>.Instance.gameData.Infor_Rune_Lvup - maxvalue_;
                break;
            case 9:
                Singleton<DataManager>.Instance.gameData.Infor_ViewVideo = Singleton<DataManager>.Instance.gameData.Infor_ViewVideo - maxvalue_;
                break;
        }
    }

    //보상개수, 현재컴플리트, 젬갯수, bool, 테스트용
    public int[] Quest_Data(int Quest_numb_)
    {
        int[] get_temp;
        get_temp = new int[5];
        // The defaults (0, 0, 0, 1, 15) stay for unknown quest numbers; with a target of 0 such a
        // quest also reads as complete.
        int Quest_numb = 0;
        int Quest_compl = 0;
        int Quest_gem = 0;
        int Quest_tr = 1;
        int Quest_lang = 15;

        switch(Quest_numb_)
        {
            case 0:
                Quest_numb = 10;
                Quest_compl = 100;
                Quest_gem = 3;
                Quest_lang = 110;
                break;
            case 1:
                Quest_numb = 900;
                // Play time is cast to int, so any fraction is dropped.
                Quest_compl = (int)Singleton<DataManager>.Instance.gameData.Infor_PlayTime;
                Quest_gem = 3;
                Quest_lang = 60;
                break;
            case 2:
                Quest_numb = 50;
                Quest_compl = Singleton<DataManager>.Instance.gameData.Infor_EggBreak;
                Quest_gem = 3;
                Quest_lang = 490;
                break;
            case 3:
                Quest_numb = 50;
                Quest_compl = Singleton<DataManager>.Instance.gameData.Infor_Merge;
                Quest_gem = 3;
                Quest_lang = 491;
                break;
            case 4:
                Quest_numb = 250;
                Quest_compl = Singleton<DataManager>.Instance.gameData.Infor_Kill_Monster;
                Quest_gem = 3;
                Quest_lang = 492;
                break;
            case 5:
                Quest_numb = 50;
                Quest_compl = Singleton<DataManager>.Instance.gameData.Infor_Clear_Number;
                Quest_gem = 3;
                Quest_lang = 493;
                break;
            case 6:
                Quest_numb = 5;
                Quest_compl = Singleton<DataManager>.Instance.gameData.Infor_Return_Number;
                Quest_gem = 3;
                Quest_lang = 494;
                break;
            case 7:
                Quest_numb = 50;
                Quest_compl = Singleton<DataManager>.Instance.gameData.Infor_MM_Lvup;
                Quest_gem = 3;
                Quest_lang = 495;
                break;
            case 8:
                Quest_numb = 100;
                Quest_compl = Singleton<DataManager>.Instance.gameData.Infor_Rune_Lvup;
                Quest_gem = 2;
                Quest_lang = 496;
                break;
            case 9:
                Quest_numb = 10;
                Quest_compl = Singleton<DataManager>.Instance.gameData.Infor_ViewVideo;
                Quest_gem = 2;
                Quest_lang = 23;
                break;
        }

        // Slot 3 is 0 when the quest is complete and 1 when it is not, the inverse of Quest_Bool.
        if (Quest_numb <= Quest_compl)
        {
            Quest_tr = 0;
        }
        else
        {
            Quest_tr = 1;
        }

        get_temp[0] = Quest_numb;
        get_temp[1] = Quest_compl;
        get_temp[2] = Quest_gem;
        get_temp[3] = Quest_tr;
        get_temp[4] = Quest_lang;


        return get_temp;
    }

    public int[] Quest_Data_Normal(int Quest_numb_, int q_lv_)
    {
        int[] get_temp;
        get_temp = new int[5];
        int Quest_numb = 0;
        int Quest_compl = 0;
        int Quest_gem = 0;
        int Quest_tr = 1;
        int Quest_lang = 15;

        switch (Quest_numb_)
        {
            case 0:
                Quest_numb = 10;
                Quest_compl = 100;
                Quest_gem = 3;
                Quest_lang = 110;
                break;
            case 1:
                // Stage quests 1 to 5 raise the target by 100 per quest level and measure it
                // against that slot of Max_Stage, so level 2 needs 300.
                Quest_numb = 100 + (100 * q_lv_);
                Quest_compl = Singleton<DataManager>.Instance.gameData.Max_Stage[1];
                Quest_gem = 3;
                Quest_lang = 497;
                break;
            case 2:
                Quest_numb = 100 + (100 * q_lv_);
                Quest_compl = Singleton<DataManager>.Instance.gameData.Max_Stage[2];
                Quest_gem = 3;
                Quest_lang = 497;
                break;
            case 3:
                Quest_numb = 100 + (100 * q_lv_);
                Quest_compl = Singleton<DataManager>.Instance.gameData.Max_Stage[3];
                Quest_gem = 3;
                Quest_lang = 497;
                break;
            case 4:
                Quest_numb = 100 + (100 * q_lv_);
                Quest_compl = Singleton<DataManager>.Instance.gameData.Max_Stage[4];
                Quest_gem = 3;
                Quest_lang = 497;
                break;
            case 5:
                Quest_numb = 100 + (100 * q_lv_);
                Quest_compl = Singleton<DataManager>.Instance.gameData.Max_Stage[5];
                Quest_gem = 3;
                Quest_lang = 497;
                break;
            case 6:
                // The mode-clear quests and the book quests start at 5 and add 5 per level, so
                // level 3 needs 20.
                Quest_numb = 5 + (5 * q_lv_);
                Quest_compl = Singleton<DataManager>.Instance.gameData.Max_Mode_Clear[1];
                Quest_gem = 3;
                Quest_lang = 498;
                break;
            case 7:
                Quest_numb = 5 + (5 * q_lv_);
                Quest_compl = Singleton<DataManager>.Instance.gameData.Max_Mode_Clear[2];
                Quest_gem = 3;
                Quest_lang = 499;
                break;
            case 8:
                Quest_numb = 5 + (5 * q_lv_);
                Quest_compl = Singleton<DataManager>.Instance.gameData.Max_Mode_Clear[3];
                Quest_gem = 3;
                Quest_lang = 500;
                break;
            case 9:
                Quest_numb = 5 + (5 * q_lv_);
                // The book quests count owned entries live, through Check_Book_Mergemon_On_numb
                // and Check_Book_Skin_On_numb, instead of reading a stored counter.
                Quest_compl = Check_Book_Mergemon_On_numb();
                Quest_gem = 10;
                Quest_lang = 501;
                break;
            case 10:
                Quest_numb = 5 + (5 * q_lv_);
                Quest_compl = Check_Book_Skin_On_numb();
                Quest_gem = 10;
                Quest_lang = 502;
                break;
        }

        if (Quest_numb <= Quest_compl)
        {
            Quest_tr = 0;
        }
        else
        {
            Quest_tr = 1;
        }

        get_temp[0] = Quest_numb;
        get_temp[1] = Quest_compl;
        get_temp[2] = Quest_gem;
        get_temp[3] = Quest_tr;
        get_temp[4] = Quest_lang;


        return get_temp;
    }

    //노말 퀘스트 젬 구하기
    public int Quest_Get_Gem_Normal(int Quest_numb)
    {
        int get_ = 0;

        // The quest level comes from QuestLv_Normal, so Quest_numb must be a valid index there.
        int q_lv_ = Singleton<DataManager>.Instance.gameData.QuestLv_Normal[Quest_numb];
        int gem_ = Quest_Data_Normal(Quest_numb, q_lv_)[2];

        get_ = gem_;

        return get_;
    }

    public string Quest_Text_Normal(int Quest_numb)
    {
        string get_ = string.Empty;

        int q_lv_ = Singleton<DataManager>.Instance.gameData.QuestLv_Normal[Quest_numb];

        int key = Quest_Data_Normal(Quest_numb, q_lv_)[4];
        get_ = DataTableManager.Instance.GetLanguageData(key);

        return get_;
    }

    public bool Quest_Bool_Normal(int Quest_numb)
    {
        bool get_ = false;

        int q_lv_ = Singleton<DataManager>.Instance.gameData.QuestLv_Normal[Quest_numb];
        // Same completion test as Quest_Bool, building the normal quest data twice at the saved
        // level.
        if (Quest_Data_Normal(Quest_numb, q_lv_)[0] <= Quest_Data_Normal(Quest_numb, q_lv_)[1])
        {
            get_ = true;
        }

        return get_;
    }

    //--------------------------------- string 
    public string SecondToTime(int getsec)//초 to 시간
    {
        string get_;

        string getMin_;
        string getHrs_;
        string getSec_;

        // Splits the seconds into hours, minutes and seconds with integer division, so 3725 gives
        // 1, 2 and 5.
        int h = getsec / 3600;
        int m = (getsec - (3600 * h)) / 60;
        int s = getsec - (h * 3600) - (m * 60);

        if (h < 10)
        {
            getHrs_ = "0" + h;
        }
        else
        {
            getHrs_ = h.ToString();
        }

        if (m < 10)
        {
            getMin_ = "0" + m;
        }
        else
        {
            getMin_ = m.ToString();
        }

        if (s < 10)
        {
            getSec_ = "0" + s;
        }
        else
        {
            getSec_ = s.ToString();
        }

        if (getsec <= 0)
        {
            get_ = "0:00";
        }
        else
        {
            // Only minutes and seconds are joined and the hour is left out, so 3725 shows "02:05"
            // and 59 shows "00:59". Zero or negative input shows "0:00".
            get_ = getMin_ + ":" + getSec_;
        }

        return get_;
    }

    public string SecondToTime_3(int getsec)//초 to 시간
    {
        string get_;

        string getMin_;
        string getHrs_;
        string getSec_;

        int h = getsec / 3600;
        int m = (getsec - (3600 * h)) / 60;
        int s = getsec - (h * 3600) - (m * 60);

        if (h < 10)
        {
            getHrs_ = "0" + h;
        }
        else
        {
            getHrs_ = h.ToString();
        }

        if (m < 10)
        {
            getMin_ = "0" + m;
        }
        else
        {
            getMin_ = m.ToString();
        }

        if (s < 10)
        {
            getSec_ = "0" + s;
        }
        else
        {
            getSec_ = s.ToString();
        }
        if (getsec <= 0)
        {
            get_ = "0:00";
        }
        else
        {
            // Full "hh:mm:ss": 3725 shows "01:02:05", and 100 hours or more gives three hour
            // digits. Zero or negative input still returns "0:00", not "00:00:00".
            get_ = getHrs_ + ":" + getMin_ + ":" + getSec_;
        }

        return get_;
    }

    public string Get_String_Number_Gold(double gold_numb_)
    {
        string get_string_;
        get_string_ = string.Empty;
        // "#,###" groups thousands and rounds off the fraction, so 1234567.6 gives "1,234,568";
        // the separator follows the current culture.
        get_string_ = string.Format("{0:#,###}", gold_numb_);

        // With only "#" placeholders, zero formats to an empty string, so zero and negatives are
        // replaced with "0". Values above 0 but below 0.5 still round to an empty string.
        if (gold_numb_ <= 0)
        {
            get_string_ = "0";
        }

        return get_string_;
    }

    public int Get_Length_With_Array_Not_0(int[] getarray_)
    {
        int get_ = 0;

        // Counts the nonzero entries; a null array throws.
        int array_length_ = getarray_.Length;
        for (int i = 0; i < array_length_; i++)
        {
            if (getarray_[i] != 0)
            {
                get_ = get_ + 1;
            }
        }

        return get_;
    }

    public Color Get_Color_By_Star(int star_)
    {
        Color get_ = Color.white;
        // Stars 1 to 5 map to white, green, cyan, red and magenta, and anything else stays white.
        switch (star_)
        {
            case 1:
                get_ = Color.white;
                break;
            case 2:
                get_ = Color.green;
                break;
            case 3:
                get_ = Color.cyan;
                break;
            case 4:
                get_ = Color.red;
                break;
            case 5:
                get_ = Color.magenta;
                break;
        }

        return get_;
    }

    public Color Get_Color_Elemental_By_Numb(int numb_)
    {
        Color get_ = Color.white;
        switch (numb_)
        {
            case 0:
                get_ = Color.white;
                break;
            case 1:
                // Color takes floats from 0 to 1, so each byte value is divided by 255f. Element 0
                // and unknown elements are white.
                get_ = new Color(255 / 255f, 100 / 255f, 0 / 255f, 255 / 255f);
                break;
            case 2:
                get_ = new Color(0 / 255f, 160 / 255f, 255 / 255f, 255 / 255f);
                break;
            case 3:
                get_ = new Color(0 / 255f, 255 / 255f, 12 / 255f, 255 / 255f);
                break;
            case 4:
                get_ = new Color(201 / 255f, 0 / 255f, 170 / 255f, 255 / 255f);
                break;
            case 5:
                get_ = new Color(255 / 255f, 248 / 255f, 0 / 255f, 255 / 255f);
                break;
        }
        return get_;
    }

    public Color Get_Color_Elemental_By_Monster_Index(int mon_numb_)
    {
        Color get_ = Color.white;
        // Looks up the monster's MM_ELEMENTAL and reuses the element colors.
        int get_elemental = DataTableManager.Instance.refMergemon[mon_numb_].MM_ELEMENTAL;
        get_ = Get_Color_Elemental_By_Numb(get_elemental);

        return get_;
    }

    public string Get_Name_Elemental(int ele_numb_)
    {
        string get_ = string.Empty;

        switch (ele_numb_)
        {
            case 0:
                get_ = string.Empty + DataTableManager.Instance.GetLanguageData(401);
                break;
            case 1:
                get_ = string.Empty + DataTableManager.Instance.GetLanguageData(402);
                break;
            case 2:
                get_ = string.Empty + DataTableManager.Instance.GetLanguageData(403);
                break;
            case 3:
                get_ = string.Empty + DataTableManager.Instance.GetLanguageData(404);
                break;
            case 4:
                // The keys are not in element order: elements 0 to 3 read 401 to 404, element 4
                // reads 406, element 5 reads 405 and element 6 reads 407.
                get_ = string.Empty + DataTableManager.Instance.GetLanguageData(406);
                break;
            case 5:
                get_ = string.Empty + DataTableManager.Instance.GetLanguageData(405);
                break;
            case 6:
                get_ = string.Empty + DataTableManager.Instance.GetLanguageData(407);
                break;
        }

        return get_;
    }

    public string Get_Name_Type(int type_numb_)
    {
        string get_ = string.Empty;

        // Types 0 to 6 map to language entries 408 to 414; other values give an empty string.
        switch (type_numb_)
        {
            case 0:
                get_= string.Empty + DataTableManager.Instance.GetLanguageData(408);
                break;
            case 1:
                get_ = string.Empty + DataTableManager.Instance.GetLanguageData(409);
                break;
            case 2:
                get_= string.Empty + DataTableManager.Instance.GetLanguageData(410);
                break;
            case 3:
                get_= string.Empty + DataTableManager.Instance.GetLanguageData(411);
                break;
            case 4:
                get_= string.Empty + DataTableManager.Instance.GetLanguageData(412);
                break;
            case 5:
                get_= string.Empty + DataTableManager.Instance.GetLanguageData(413);
                break;
            case 6:
                get_= string.Empty + DataTableManager.Instance.GetLanguageData(414);
                break;
        }

        return get_;
    }

    public string Get_Name_Rare(int rare_)
    {
        string get_ = string.Empty;

        // Rarities 1 to 5 map to language entries 420 to 424; others give an empty string.
        switch (rare_)
        {
            case 1:
                get_= string.Empty + DataTableManager.Instance.GetLanguageData(420);
                break;
            case 2:
                get_= string.Empty + DataTableManager.Instance.GetLanguageData(421);
                break;
            case 3:
                get_= string.Empty + DataTableManager.Instance.GetLanguageData(422);
                break;
            case 4:
                get_= string.Empty + DataTableManager.Instance.GetLanguageData(423);
                break;
            case 5:
                get_= string.Empty + DataTableManager.Instance.GetLanguageData(424);
                break;
        }

        return get_;
    }

    public string Get_Name_Sp(int sp_index_)//기본속성별 이름
    {
        string get_ = string.Empty;
        // Indices 0 to 16 map to language entries 601 to 617.
        switch (sp_index_)
        {
            case 0:
                get_ = DataTableManager.Instance.GetLanguageData(601);
                break;
            case 1:
                get_ = DataTableManager.Instance.GetLanguageData(602);
                break;
            case 2:
                get_ = DataTableManager.Instance.GetLanguageData(603);
                break;
            case 3:
                get_ = DataTableManager.Instance.GetLanguageData(604);
                break;
            case 4:
                get_ = DataTableManager.Instance.GetLanguageData(605);
                break;
            case 5:
                get_ = DataTableManager.Instance.GetLanguageData(606);
                break;
            case 6:
                get_ = DataTableManager.Instance.GetLanguageData(607);
                break;
            case 7:
                get_ = DataTableManager.Instance.GetLanguageData(608);
                break;
            case 8:
                get_ = DataTableManager.Instance.GetLanguageData(609);
                break;
            case 9:
                get_ = DataTableManager.Instance.GetLanguageData(610);
                break;
            case 10:
                get_ = DataTableManager.Instance.GetLanguageData(611);
                break;
            case 11:
                get_ = DataTableManager.Instance.GetLanguageData(612);
                break;
            case 12:
                get_ = DataTableManager.Instance.GetLanguageData(613);
                break;
            case 13:
                get_ = DataTableManager.Instance.GetLanguageData(614);
                break;
            case 14:
                get_ = DataTableManager.Instance.GetLanguageData(615);
                break;
            case 15:
                get_ = DataTableManager.Instance.GetLanguageData(616);
                break;
            case 16:
                get_ = DataTableManager.Instance.GetLanguageData(617);
                break;
        }
        return get_;
    }

    public string Get_Name_Sp_Value(int sp_index_)//기본속성별 밸류 이름
    {
        string get_ = string.Empty;
        // Indices 1 to 16 map to entries 622 to 637, while index 0 reads 601, the same key that
        // Get_Name_Sp uses.
        switch (sp_index_)
        {
            case 0:
                get_ = DataTableManager.Instance.GetLanguageData(601);
                break;
            case 1:
                get_ = DataTableManager.Instance.GetLanguageData(622);
                break;
            case 2:
                get_ = DataTableManager.Instance.GetLanguageData(623);
                break;
            case 3:
                get_ = DataTableManager.Instance.GetLanguageData(624);
                break;
            case 4:
                get_ = DataTableManager.Instance.GetLanguageData(625);
                break;
            case 5:
                get_ = DataTableManager.Instance.GetLanguageData(626);
                break;
            case 6:
                get_ = DataTableManager.Instance.GetLanguageData(627);
                break;
            case 7:
                get_ = DataTableManager.Instance.GetLanguageData(628);
                break;
            case 8:
                get_ = DataTableManager.Instance.GetLanguageData(629);
                break;
            case 9:
                get_ = DataTableManager.Instance.GetLanguageData(630);
                break;
            case 10:
                get_ = DataTableManager.Instance.GetLanguageData(631);
                break;
            case 11:
                get_ = DataTableManager.Instance.GetLanguageData(632);
                break;
            case 12:
                get_ = DataTableManager.Instance.GetLanguageData(633);
                break;
            case 13:
                get_ = DataTableManager.Instance.GetLanguageData(634);
                break;
            case 14:
                get_ = DataTableManager.Instance.GetLanguageData(635);
                break;
            case 15:
                get_ = DataTableManager.Instance.GetLanguageData(636);
                break;
            case 16:
                get_ = DataTableManager.Instance.GetLanguageData(637);
                break;
        }
        return get_;
    }

    public int Get_Data_Rune(int index_rune_, int lv_rune_)
    {
        int get_ = 0;

        int default_value_ = DataTableManager.Instance.refRune[index_rune_].R_AB_DEFAULT;
        float value_ = DataTableManager.Instance.refRune[index_rune_].R_AB_UP;
        // The per-level growth is truncated before it is added: default 5, step 1.5 and level 3
        // give 5 + (int)4.5 = 9.
        get_ = default_value_ + (int)(lv_rune_ * value_);

        return get_;
    }

    public int Get_Data_Rune_All(int index_mon, int ab_type_)
    {
        int get_ = 0;

        // Each monster has four equipment slots, each with a rune index and a level; 0 in the
        // index marks an empty slot.
        int now_index_1 = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_1[index_mon];
        int rune_lv_1 = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_1[index_mon];
        int abtype_index_1 = 0;
        int get_first_ = 0;

        int now_index_2 = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_2[index_mon];
        int rune_lv_2 = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_2[index_mon];
        int abtype_index_2 = 0;
        int get_second_ = 0;

        int now_index_3 = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_3[index_mon];
        int rune_lv_3 = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_3[index_mon];
        int abtype_index_3 = 0;
        int get_thrid_ = 0;

        int now_index_4 = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_4[index_mon];
        int rune_lv_4 = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_4[index_mon];
        int abtype_index_4 = 0;
        int get_fourth_ = 0;
        if (now_index_1 == 0)
        {
            get_first_ = 0;
        }
        else
        {
            // A slot only counts if its rune's R_AB_INDEX equals ab_type_, so two runes with the
            // same ability stack.
            abtype_index_1 = DataTableManager.Instance.refRune[now_index_1].R_AB_INDEX;
            if (ab_type_ == abtype_index_1)
            {
                get_first_ = Get_Data_Rune(now_index_1, rune_lv_1);
            }
        }

        if (now_index_2 == 0)
        {
            get_second_ = 0;
        }
        else
        {
            abtype_index_2 = DataTableManager.Instance.refRune[now_index_2].R_AB_INDEX;
            if (ab_type_ == abtype_index_2)
            {
                get_second_ = Get_Data_Rune(now_index_2, rune_lv_2);
            }
        }

        if (now_index_3 == 0)
        {
            get_thrid_ = 0;
        }
        else
        {
            abtype_index_3 = DataTableManager.Instance.refRune[now_index_3].R_AB_INDEX;
            if (ab_type_ == abtype_index_3)
            {
                get_thrid_ = Get_Data_Rune(now_index_3, rune_lv_3);
            }
        }

        if (now_index_4 == 0)
        {
            get_fourth_ = 0;
        }
        else
        {
            abtype_index_4 = DataTableManager.Instance.refRune[now_index_4].R_AB_INDEX;
            if (ab_type_ == abtype_index_4)
            {
                get_fourth_ = Get_Data_Rune(now_index_4, rune_lv_4);
            }
        }

        // Example: if slot 1 gives 9 and slot 3 gives 4 for ability 2, and the other slots hold
        // other abilities, the result for ability 2 is 13.
        get_ = get_first_ + get_second_ + get_thrid_ + get_fourth_;

        return get_;
    }

    public int Elemental_Damage_Per(int elemental_)
    {
        int get_ = 0;

        // Damage compares the element directly, while Elemental_Hp_Per and Elemental_Defense_Per
        // add 5 and 10, the same offsets the skin collection sums use.
        int elemental_trainer = elemental_;
        int skin_index_ = Singleton<DataManager>.Instance.gameData.Selected_Trainer;
        // No selected trainer (0) falls back to skin 1.
        if (skin_index_ == 0)
        {
            skin_index_ = 1;
        }
        // The bonus applies only when the skin's S_SP_INDEX equals the shifted element, and its
        // size is S_SP_VALUE from the same row.
        if (DataTableManager.Instance.refSkin[skin_index_].S_SP_INDEX == elemental_trainer)
        {
            get_ = DataTableManager.Instance.refSkin[skin_index_].S_SP_VALUE;
        }
        // Element 0 always gives 0, even when the skin's S_SP_INDEX is also 0.
        if (elemental_trainer == 0)
        {
            get_ = 0;
        }
        return get_;
    }

    public int Elemental_Hp_Per(int elemental_)
    {
        int get_ = 0;

        int elemental_trainer = elemental_ + 5;
        int skin_index_ = Singleton<DataManager>.Instance.gameData.Selected_Trainer;
        if (skin_index_ == 0)
        {
            skin_index_ = 1;
        }
        if (DataTableManager.Instance.refSkin[skin_index_].S_SP_INDEX == elemental_trainer)
        {
            get_ = DataTableManager.Instance.refSkin[skin_index_].S_SP_VALUE;
        }
        // Element 0 never gets an HP bonus, whatever the skin's index.
        if (elemental_ == 0)
        {
            get_ = 0;
        }
        return get_;
    }

    public int Elemental_Defense_Per(int elemental_)
    {
        int get_ = 0;

        int elemental_trainer = elemental_ + 10;
        int skin_index_ = Singleton<DataManager>.Instance.gameData.Selected_Trainer;
        if (skin_index_ == 0)
        {
            skin_index_ = 1;
        }
        if (DataTableManager.Instance.refSkin[skin_index_].S_SP_INDEX == elemental_trainer)
        {
            get_ = DataTableManager.Instance.refSkin[skin_index_].S_SP_VALUE;
        }
        if (elemental_ == 0)
        {
            get_ = 0;
        }
        return get_;
    }

    public int Elemental_Damage_Per_Mergemon_PE(int elemental_)
    {
        int get_ = 0;

        // Adds up every owned monster of the same element whose MM_Passive_Effect_Index equals the
        // element, weighted by grade; the HP and defense versions compare against the element plus
        // 5 and plus 10.
        int effect_index_ = elemental_;
        int m_elemental_ = 0;
        int m_effect_ = 0;
        int m_value_ = 0;
        int m_grade_ = 0;

        for (int i = 1; i < (MAX_MERGEMON_INDEX + 1); i++)
        {
            if (Singleton<DataManager>.Instance.gameData.MergeMon_Bool[i] == true)
            {
                m_elemental_ = DataTableManager.Instance.refMergemon[i].MM_ELEMENTAL;
                if (m_elemental_ == elemental_)
                {
                    m_effect_ = DataTableManager.Instance.refMergemon[i].MM_Passive_Effect_Index;
                    m_value_ = DataTableManager.Instance.refMergemon[i].MM_Passive_Effect_Value;
                    if (m_effect_ == effect_index_)
                    {
                        m_grade_ = Singleton<DataManager>.Instance.gameData.MergeMon_Grade[i];
                        // Example: two matching owned monsters, one with value 3 at grade 2 and
                        // one with value 5 at grade 1, give 6 + 5 = 11. Grade 0 adds nothing.
                        get_ = get_ + (m_value_ * m_grade_);
                    }
                }
            }
        }
        return get_;
    }

    public int Elemental_Hp_Per_Mergemon_PE(int elemental_)
    {
        int get_ = 0;
        int effect_index_ = elemental_ + 5;
        int m_elemental_ = 0;
        int m_effect_ = 0;
        int m_value_ = 0;
        int m_grade_ = 0;

        for (int i = 1; i < (MAX_MERGEMON_INDEX + 1); i++)
        {
            if (Singleton<DataManager>.Instance.gameData.MergeMon_Bool[i] == true)
            {
                m_elemental_ = DataTableManager.Instance.refMergemon[i].MM_ELEMENTAL;
                if (m_elemental_ == elemental_)
                {
                    m_effect_ = DataTableManager.Instance.refMergemon[i].MM_Passive_Effect_Index;
                    m_value_ = DataTableManager.Instance.refMergemon[i].MM_Passive_Effect_Value;
                    if (m_effect_ == effect_index_)
                    {
                        m_grade_ = Singleton<DataManager>.Instance.gameData.MergeMon_Grade[i];
                        get_ = get_ + (m_value_ * m_grade_);
                    }
                }
            }
        }

        return get_;
    }

    public int Elemental_Defense_Per_Mergemon_PE(int elemental_)
    {
        int get_ = 0;
        int effect_index_ = elemental_ + 10;
        int m_elemental_ = 0;
        int m_effect_ = 0;
        int m_value_ = 0;
        int m_grade_ = 0;

        for (int i = 1; i < (MAX_MERGEMON_INDEX + 1); i++)
        {
            if (Singleton<DataManager>.Instance.gameData.MergeMon_Bool[i] == true)
            {
                m_elemental_ = DataTableManager.Instance.refMergemon[i].MM_ELEMENTAL;
                if (m_elemental_ == elemental_)
                {
                    m_effect_ = DataTableManager.Instance.refMergemon[i].MM_Passive_Effect_Index;
                    m_value_ = DataTableManager.Instance.refMergemon[i].MM_Passive_Effect_Value;
                    if (m_effect_ == effect_index_)
                    {
                        m_grade_ = Singleton<DataManager>.Instance.gameData.MergeMon_Grade[i];
                        get_ = get_ + (m_value_ * m_grade_);
                    }
                }
            }
        }
        return get_;
    }

    public float Training_Book_Damage_Per()
    {
        float get_ = 0f;

        // Labs 51 and 61 at their saved levels, each worth 1 per level, added as percentage
        // points.
        int lab_lv_51 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[51];
        int lab_lv_61 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[61];
        float get_lab_ = Get_Data_Lab_Value(51, lab_lv_51)[0] + Get_Data_Lab_Value(61, lab_lv_61)[0];

        get_ = get_lab_;
        return get_;
    }

    public float Training_Book_Hp_Per()
    {
        float get_ = 0f;

        // Labs 52 and 62 add 1 per level each. In the next two methods, labs 53 and 63 add 0.2 per
        // level and labs 54 and 64 add 0.5.
        int lab_lv_52 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[52];
        int lab_lv_62 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[62];
        float get_lab_ = Get_Data_Lab_Value(52, lab_lv_52)[0] + Get_Data_Lab_Value(62, lab_lv_62)[0];

        get_ = get_lab_;
        return get_;
    }

    public float Training_Book_CriPer_Per()
    {
        float get_ = 0f;

        int lab_lv_53 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[53];
        int lab_lv_63 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[63];
        float get_lab_ = Get_Data_Lab_Value(53, lab_lv_53)[0] + Get_Data_Lab_Value(63, lab_lv_63)[0];

        get_ = get_lab_;
        return get_;
    }

    public float Training_Book_CriDam_Per()
    {
        float get_ = 0f;

        int lab_lv_54 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[54];
        int lab_lv_64 = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[64];
        float get_lab_ = Get_Data_Lab_Value(54, lab_lv_54)[0] + Get_Data_Lab_Value(64, lab_lv_64)[0];

        get_ = get_lab_;
        return get_;
    }

    public int Skin_Damge_Per()
    {
        int get_ = 0;
        // Each skin helper reads one field of the selected skin, treating 0 as skin 1.
        int skin_index_ = Singleton<DataManager>.Instance.gameData.Selected_Trainer;
        if (skin_index_ == 0)
        {
            skin_index_ = 1;
        }
        get_ = DataTableManager.Instance.refSkin[skin_index_].S_A_DAMAGE;
        return get_;
    }

    public int Skin_Hp_Per()
    {
        int get_ = 0;
        int skin_index_ = Singleton<DataManager>.Instance.gameData.Selected_Trainer;
        if (skin_index_ == 0)
        {
            skin_index_ = 1;
        }
        get_ = DataTableManager.Instance.refSkin[skin_index_].S_A_HP;
        return get_;
    }

    public int Skin_Defense_Per()
    {
        int get_ = 0;
        int skin_index_ = Singleton<DataManager>.Instance.gameData.Selected_Trainer;
        if (skin_index_ == 0)
        {
            skin_index_ = 1;
        }
        get_ = DataTableManager.Instance.refSkin[skin_index_].S_A_DEFENSE;
        return get_;
    }

    public int Skin_ATK_Speed_Per()
    {
        int get_ = 0;
        int skin_index_ = Singleton<DataManager>.Instance.gameData.Selected_Trainer;
        if (skin_index_ == 0)
        {
            skin_index_ = 1;
        }
        get_ = DataTableManager.Instance.refSkin[skin_index_].S_A_ATTACK_SPEED;
        return get_;
    }

    public int Skin_Gold_Per()
    {
        int get_ = 0;
        int skin_index_ = Singleton<DataManager>.Instance.gameData.Selected_Trainer;
        if (skin_index_ == 0)
        {
            skin_index_ = 1;
        }
        get_ = DataTableManager.Instance.refSkin[skin_index_].S_A_GETGOLD;
        return get_;
    }

    public int Skin_Item_Per()
    {
        int get_ = 0;
        int skin_index_ = Singleton<DataManager>.Instance.gameData.Selected_Trainer;
        if (skin_index_ == 0)
        {
            skin_index_ = 1;
        }
        get_ = DataTableManager.Instance.refSkin[skin_index_].S_A_GETITEM;
        return get_;
    }

    public int Rune_Damage_Plus(int index_m)
    {
        // Rune ability numbers 1 to 11 map to these helpers in order: flat and percent damage,
        // flat and percent defense, flat and percent HP, then crit chance, crit damage, attack
        // speed and the two Crazy values.
        int get_ = Get_Data_Rune_All(index_m, 1);

        return get_;
    }

    public int Rune_Damage_Per(int index_m)
    {
        int get_ = Get_Data_Rune_All(index_m, 2);

        return get_;
    }

    public int Rune_Defense_Plus(int index_m)
    {
        int get_ = Get_Data_Rune_All(index_m, 3);

        return get_;
    }

    public int Rune_Defense_Per(int index_m)
    {
        int get_ = Get_Data_Rune_All(index_m, 4);

        return get_;
    }

    public int Rune_Hp_Plus(int index_m)
    {
        int get_ = Get_Data_Rune_All(index_m, 5);

        return get_;
    }

    public int Rune_Hp_Per(int index_m)
    {
        int get_ = Get_Data_Rune_All(index_m, 6);

        return get_;
    }

    public int Rune_Cri_Per_Per(int index_m)
    {
        int get_ = Get_Data_Rune_All(index_m, 7);

        return get_;
    }

    public int Rune_Cri_Dam_Per(int index_m)
    {
        int get_ = Get_Data_Rune_All(index_m, 8);

        return get_;
    }

    public int Rune_Attack_Speed_Per(int index_m)
    {
        int get_ = Get_Data_Rune_All(index_m, 9);

        return get_;
    }

    public int Rune_Crazy_Phy(int index_m)
    {
        int get_ = Get_Data_Rune_All(index_m, 10);

        return get_;
    }

    public int Rune_Crazy_Magic(int index_m)
    {
        int get_ = Get_Data_Rune_All(index_m, 11);

        return get_;
    }

    public double Get_Price_Upgrade_Rune(int lv_, int star_)
    {
        double get_ = 0f;
        // Computed in int: level 5 at star 3 costs 500 + 200*25*3 = 15500.
        get_ = 500 + (200 * lv_ * lv_ * star_);

        return get_;
    }

    public double Get_Price_Sell_Rune(int lv_, int star_)
    {
        double get_ = 0f;
        // 100 plus 50 per star, so star 3 sells for 250.
        get_ = 100 + (50 * star_);

        return get_;
    }

    public int Get_Price_Unequip_Rune(int star_)
    {
        int get_ = 0;
        // 10 plus 50 per star, so star 4 costs 210.
        get_ = 10 + (50 * star_);

        return get_;
    }

    public int Need_Price_Buy_Mergemon_Mat(int index_)
    {
        int get_ = 200;

        // Indices 8 to 11 cost 200, 300, 500 and 1000; any other index costs 200.
        switch (index_)
        {
            case 8:
                get_ = 200;
                break;
            case 9:
                get_ = 300;
                break;
            case 10:
                get_ = 500;
                break;
            case 11:
                get_ = 1000;
                break;
        }
        return get_;
    }

    public int Need_Price_Buy_Mergemon_Rare_Cristal(int star_)
    {
        int get_ = 0;

        // Stars 3 and 4 cost 50 and star 5 costs 30; other stars cost 0.
        switch (star_)
        {
            case 3:
                get_ = 50;
                break;
            case 4:
                get_ = 50;
                break;
            case 5:
                get_ = 30;
                break;
        }
        return get_;
    }

    public int Need_Price_Buy_Mergemon_Rare_Mileage(int star_)
    {
        int get_ = 0;

        // Stars 3, 4 and 5 cost 1000, 7000 and 25000; other stars cost 0.
        switch (star_)
        {
            case 3:
                get_ = 1000;
                break;
            case 4:
                get_ = 7000;
                break;
            case 5:
                get_ = 25000;
                break;
        }
        return get_;
    }

    public string Get_Name_RuneAbility(int rune_ab_index)
    {
        string get_ = string.Empty;

        // The flat and percent abilities of one stat share a label: 1 and 2 read 526, 3 and 4 read
        // 527, and 5 and 6 read 528. Get_String_Rune_FB adds the "%" that tells them apart.
        switch (rune_ab_index)
        {
            case 1:
                get_ = DataTableManager.Instance.GetLanguageData(526);
                break;
            case 2:
                get_ = DataTableManager.Instance.GetLanguageData(526);
                break;
            case 3:
                get_ = DataTableManager.Instance.GetLanguageData(527);
                break;
            case 4:
                get_ = DataTableManager.Instance.GetLanguageData(527);
                break;
            case 5:
                get_ = DataTableManager.Instance.GetLanguageData(528);
                break;
            case 6:
                get_ = DataTableManager.Instance.GetLanguageData(528);
                break;
            case 7:
                get_ = DataTableManager.Instance.GetLanguageData(529);
                break;
            case 8:
                get_ = DataTableManager.Instance.GetLanguageData(530);
                break;
            case 9:
                get_ = DataTableManager.Instance.GetLanguageData(531);
                break;
            case 10:
                get_ = DataTableManager.Instance.GetLanguageData(571);
                break;
            case 11:
                get_ = DataTableManager.Instance.GetLanguageData(572);
                break;
        }

        return get_;
    }

    public string[] Get_String_Rune_FB(int index_)
    {
        string[] get_string_;
        get_string_ = new string[2];

        // Abilities 2, 4 and 6 and abilities 7 to 11 get "%", while the flat abilities 1, 3 and 5
        // get none. Abilities 10 and 11 leave out the "+". Unlisted values return nulls.
        switch (index_)
        {
            case 1:
                get_string_[0] = "+";
                get_string_[1] = "";
                break;
            case 2:
                get_string_[0] = "+";
                get_string_[1] = "%";
                break;
            case 3:
                get_string_[0] = "+";
                get_string_[1] = "";
                break;
            case 4:
                get_string_[0] = "+";
                get_string_[1] = "%";
                break;
            case 5:
                get_string_[0] = "+";
                get_string_[1] = "";
                break;
            case 6:
                get_string_[0] = "+";
                get_string_[1] = "%";
                break;
            case 7:
                get_string_[0] = "+";
                get_string_[1] = "%";
                break;
            case 8:
                get_string_[0] = "+";
                get_string_[1] = "%";
                break;
            case 9:
                get_string_[0] = "+";
                get_string_[1] = "%";
                break;
            case 10:
                get_string_[0] = "";
                get_string_[1] = "%";
                break;
            case 11:
                get_string_[0] = "";
                get_string_[1] = "%";
                break;
        }
        return get_string_;
    }

    public int[] Get_Data_Honor(int index_honor_)
    {
        int[] get_data;
        get_data = new int[3];
        get_data[0] = 1; //pen kind 
        get_data[1] = 1; //pen rank
        get_data[2] = 1; //hornar_numb;
        // Fifteen entries, in three kinds of five ranks each; slot 2 rises from 0 at entry 1 to
        // 200000 at entry 15. Unlisted entries return {1, 1, 1}.
        switch (index_honor_)
        {
            case 1:
                get_data[0] = 1;
                get_data[1] = 1;
                get_data[2] = 0;
                break;
            case 2:
                get_data[0] = 1;
                get_data[1] = 2;
                get_data[2] = 250;
                break;
            case 3:
                get_data[0] = 1;
                get_data[1] = 3;
                get_data[2] = 500;
                break;
            case 4:
                get_data[0] = 1;
                get_data[1] = 4;
                get_data[2] = 1000;
                break;
            case 5:
                get_data[0] = 1;
                get_data[1] = 5;
                get_data[2] = 5000;
                break;
            case 6:
                get_data[0] = 2;
                get_data[1] = 1;
                get_data[2] = 10000;
                break;
            case 7:
                get_data[0] = 2;
                get_data[1] = 2;
                get_data[2] = 20000;
                break;
            case 8:
                get_data[0] = 2;
                get_data[1] = 3;
                get_data[2] = 30000;
                break;
            case 9:
                get_data[0] = 2;
                get_data[1] = 4;
                get_data[2] = 40000;
                break;
            case 10:
                get_data[0] = 2;
                get_data[1] = 5;
                get_data[2] = 50000;
                break;
            case 11:
                get_data[0] = 3;
                get_data[1] = 1;
                get_data[2] = 70000;
                break;
            case 12:
                get_data[0] = 3;
                get_data[1] = 2;
                get_data[2] = 90000;
                break;
            case 13:
                get_data[0] = 3;
                get_data[1] = 3;
                get_data[2] = 120000;
                break;
            case 14:
                get_data[0] = 3;
                get_data[1] = 4;
                get_data[2] = 150000;
                break;
            case 15:
                get_data[0] = 3;
                get_data[1] = 5;
                get_data[2] = 200000;
                break;
        }
        return get_data;
    }

    public string Get_String_Honor(int numb_)
    {
        // Kinds 1 to 3 map to these fixed English labels; anything else gives an empty string.
        string get_ = string.Empty;
        switch (numb_)
        {
            case 1:
                get_ = "Browns";
                break;
            case 2:
                get_ = "Silver";
                break;
            case 3:
                get_ = "Gold";
                break;
        }
        return get_;
    }
    public Color Get_Color_Honor(int numb_)
    {
        // Kinds 1 to 3 get fixed RGB colors, and anything else is white.
        Color get_ = Color.white;

        switch (numb_)
        {
            case 1:
                get_ = new Color(185 / 255f, 166 / 255f, 135 / 255f, 255 / 255f);
                break;
            case 2:
                get_ = new Color(143 / 255f, 160 / 255f, 164 / 255f, 255 / 255f);
                break;
            case 3:
                get_ = new Color(255 / 255f, 228 / 255f, 0 / 255f, 255 / 255f);
                break;
        }

        return get_;
    }

    public int Get_Trainer_Honor()//트레이너 레벨 반환
    {
        int get_ = 0;

        // Each stat is scaled and truncated on its own, then everything is summed: 20 per player
        // level, 1 per hour of Total_PlayTime, 1 per 500 merges, egg breaks and kills, 1 per 50
        // clears, 1 per 5 returns and 50 per owned book entry of either kind. Example: level 10
        // and 2 hours give 200 + 2 before the other terms.
        int level_honor_ = Singleton<DataManager>.Instance.gameData.playerLevel * 20;
        int playtime_honor_ = (int)(Singleton<DataManager>.Instance.gameData.Total_PlayTime / 3600d);
        int merge_honor_ = Singleton<DataManager>.Instance.gameData.Total_Merge / 500;
        int eggbreak_honor_ = Singleton<DataManager>.Instance.gameData.Total_EggBreak / 500;
        int kill_honor_ = Singleton<DataManager>.Instance.gameData.Total_Kill_Monster / 500;
        int clear_honor_ = Singleton<DataManager>.Instance.gameData.Total_Clear_Number / 50;
        int return_honor_ = Singleton<DataManager>.Instance.gameData.Total_Return_Number / 5;
        // Calls through instance, so Start must have run.
        int book_mm_honor_ = instance.Check_Book_Mergemon_On_numb() * 50;
        int book_skin_honor_ = instance.Check_Book_Skin_On_numb() * 50;

        get_ = level_honor_ + playtime_honor_ + merge_honor_ + eggbreak_honor_ + kill_honor_ + clear_honor_ + return_honor_ + book_mm_honor_
        + book_skin_honor_;
        return get_;

    }
    //------------------------- 스킨컬렉선 관련 계량 -------------------
    public string[] Get_String_Skin_Collection_Text(int ab_numb_)
    {
        string[] get_string_;
        get_string_ = new string[3];

        string get_at_ = string.Empty;
        string get_plus_ = string.Empty;
        string get_per_ = string.Empty;

        get_at_ = string.Empty;
        get_plus_ = string.Empty;
        get_per_ = string.Empty;

        // ab_numb_ 0 gives three empty strings, so the line shows only the value.
        if (ab_numb_ != 0)
        {
            string[] temp_CL = Get_String_Skin_Sp(ab_numb_);

            // The label and element name come from Get_String_Skin_Sp and are joined as
            // label(element).
            get_at_ = temp_CL[0] + "(" + temp_CL[1] + ")";
            get_plus_ = "+";
            get_per_ = "%";
        }

        get_string_[0] = string.Empty + get_at_;
        get_string_[1] = string.Empty + get_plus_;
        get_string_[2] = string.Empty + get_per_;

        return get_string_;
    }

    public string Get_String_Skin_Collection_Data(int ab_numb_, int ab_value_)
    {
        string get_ = string.Empty;

        string text_at_ = string.Empty;
        string text_plus_ = string.Empty;
        string text_per_ = string.Empty;
        string get_string_ = string.Empty;

        // Builds the text array three times, once for each slot.
        text_at_ = Get_String_Skin_Collection_Text(ab_numb_)[0];
        text_plus_ = Get_String_Skin_Collection_Text(ab_numb_)[1];
        text_per_ = Get_String_Skin_Collection_Text(ab_numb_)[2];

        // Example: value 5 gives "<label>(<element>) +5%" for a listed index, and " 5" for index
        // 0.
        get_string_ = text_at_ + " " + text_plus_ + ab_value_ + text_per_;

        get_ = get_string_;
        return get_;
    }

    //-------- 전체 컬렉션별 증가값 구하기
    public int[] Get_Data_Skin_Collection_Data_All()
    {
        // 25 slots indexed by S_SCO_SP_INDEX. Slots 1-5, 6-10 and 11-15 hold per-element damage,
        // HP and defense, and slots 16 to 23 hold the totals the GetData_SkinCL_Added_*_All
        // methods read. An index above 24 throws.
        int[] get_ = new int[16 + 9];//15속성 + 전체데방, 1추가

        int temp_sp_index = 0;
        int temp_sp_value = 0;

        // Rebuilt on every call by walking rows 1 to MAX_SKINCL, and each GetData_SkinCL_ accessor
        // repeats the whole walk.
        for (int i = 1; i < MAX_SKINCL + 1; i++)
        {
            if (Check_Skin_Collection_Have(i) == true)
            {
                temp_sp_index = DataTableManager.Instance.refSkinCollect[i].S_SCO_SP_INDEX;
                temp_sp_value = DataTableManager.Instance.refSkinCollect[i].S_SCO_SP_VALUE;

                // Only fully owned collections add their value, and collections that share an
                // index add up.
                get_[temp_sp_index] = get_[temp_sp_index] + temp_sp_value;
            }
        }

        return get_;
    }

    //--- 도감 데이터가 있는지 확인하기

    public bool Check_Skin_Collection_Have(int numb_)
    {
        bool get_ = true;

        // A collection lists up to six skins, with 0 marking an unused member.
        int[] temp_idx_ = new int[6];
        temp_idx_[0] = DataTableManager.Instance.refSkinCollect[numb_].S_SCO_S1;
        temp_idx_[1] = DataTableManager.Instance.refSkinCollect[numb_].S_SCO_S2;
        temp_idx_[2] = DataTableManager.Instance.refSkinCollect[numb_].S_SCO_S3;
        temp_idx_[3] = DataTableManager.Instance.refSkinCollect[numb_].S_SCO_S4;
        temp_idx_[4] = DataTableManager.Instance.refSkinCollect[numb_].S_SCO_S5;
        temp_idx_[5] = DataTableManager.Instance.refSkinCollect[numb_].S_SCO_S6;

        for (int i = 0; i < temp_idx_.Length; i++)
        {
            // Any listed skin that is not owned makes the result false, so a row whose six members
            // are all 0 counts as owned.
            if (temp_idx_[i] != 0 && Singleton<DataManager>.Instance.gameData.Trainer_Bool[temp_idx_[i]] == false)
            {
                get_ = false;
            }
        }

        return get_;
    }

    public int GetData_SkinCL_Added_Damage_Elemental(int ele_)
    {
        int get_ = 0;

        // Elements 1 to 5 read slots 1 to 5, and the HP and defense versions below add 5 and 10.
        get_ =  Get_Data_Skin_Collection_Data_All()[ele_];
 
        return get_;
    }

    public int GetData_SkinCL_Added_Hp_Elemental(int ele_)
    {
        int get_ = 0;

        get_ = Get_Data_Skin_Collection_Data_All()[ele_ + 5];

        return get_;
    }

    public int GetData_SkinCL_Added_Defense_Elemental(int ele_)
    {
        int get_ = 0;

        get_ = Get_Data_Skin_Collection_Data_All()[ele_ + 10];

        return get_;
    }

    public int GetData_SkinCL_Added_Damage_All()
    {
        int get_ = 0;

        // Slots 16 to 23 hold, in order, the damage, HP, defense, attack speed, crit chance, crit
        // damage, gold and item totals.
        get_ = Get_Data_Skin_Collection_Data_All()[(15 + 1)];

        return get_;
    }
    public int GetData_SkinCL_Added_Hp_All()
    {
        int get_ = 0;

        get_ = Get_Data_Skin_Collection_Data_All()[(15 + 2)];

        return get_;
    }
    public int GetData_SkinCL_Added_Def_All()
    {
        int get_ = 0;

        get_ = Get_Data_Skin_Collection_Data_All()[(15 + 3)];

        return get_;
    }

    public int GetData_SkinCL_Added_As_All()
    {
        int get_ = 0;

        get_ = Get_Data_Skin_Collection_Data_All()[(15 + 4)];

        return get_;
    }

    public int GetData_SkinCL_Added_Cri_Per_All()
    {
        int get_ = 0;

        get_ = Get_Data_Skin_Collection_Data_All()[(15 + 5)];

        return get_;
    }

    public int GetData_SkinCL_Added_Cri_Dam_All()
    {
        int get_ = 0;

        get_ = Get_Data_Skin_Collection_Data_All()[(15 + 6)];

        return get_;
    }

    public int GetData_SkinCL_Added_Get_Gold_All()
    {
        int get_ = 0;

        get_ = Get_Data_Skin_Collection_Data_All()[(15 + 7)];

        return get_;
    }

    public int GetData_SkinCL_Added_Get_Item_All()
    {
        int get_ = 0;

        get_ = Get_Data_Skin_Collection_Data_All()[(15 + 8)];

        return get_;
    }

    public string Get_String_Monster_Img_Name(int index_, int star_)
    {
        string get_ = string.Empty;
        get_ = "mm_" + index_;

        // Star 1 uses the bare name, star 2 adds "_2", stars 3 to 5 all add "_3", and any other
        // star keeps the bare name, so index 7 at star 4 gives "mm_7_3".
        switch (star_)
        {
            case 1:
                get_ = "mm_" + index_;
                break;
            case 2:
                get_ = "mm_" + (index_) + "_2";
                break;
            case 3:
                get_ = "mm_" + (index_) + "_3";
                break;
            case 4:
                get_ = "mm_" + (index_) + "_3";
                break;
            case 5:
                get_ = "mm_" + (index_) + "_3";
                break;
        }

        return get_;
    }

    //----------스킬별 이름 반환
    public string Get_Skill_Name_With_Star(int skill_index_, int star_numb_)
    {
        string get_ = string.Empty;
        // Index 0 ignores the star. Other indices return the plain name for stars 1 to 5 and an
        // empty string for any other star.
        if (skill_index_ == 0)
        {
            get_ = Get_Skill_Name(0);
        }
        else
        {
            switch (star_numb_)
            {
                case 1:
                    get_ = string.Empty + Get_Skill_Name(skill_index_);
                    break;
                case 2:
                    get_ = string.Empty + Get_Skill_Name(skill_index_);
                    break;
                case 3:
                    get_ = string.Empty + Get_Skill_Name(skill_index_);
                    break;
                case 4:
                    get_ = string.Empty + Get_Skill_Name(skill_index_);
                    break;
                case 5:
                    get_ = string.Empty + Get_Skill_Name(skill_index_);
                    break;
            }
        }
        return get_;
    }

    //---------slot별 스킬 계량

    public string Get_Skill_Name(int skill_index_)
    {
        string get_ = string.Empty;
        // Index 0 reads name 500 and indices 12 to 40 read 501 to 529 (index + 489); indices 1 to
        // 11 and other values give an empty string.
        switch (skill_index_)
        {
            case 0:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(500);
                break;
            case 12:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(501);
                break;
            case 13:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(502);
                break;
            case 14:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(503);
                break;
            case 15:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(504);
                break;
            case 16:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(505);
                break;
            case 17:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(506);
                break;
            case 18:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(507);
                break;
            case 19:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(508);
                break;
            case 20:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(509);
                break;
            case 21:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(510);
                break;
            case 22:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(511);
                break;
            case 23:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(512);
                break;
            case 24:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(513);
                break;
            case 25:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(514);
                break;
            case 26:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(515);
                break;
            case 27:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(516);
                break;
            case 28:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(517);
                break;
            case 29:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(518);
                break;
            case 30:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(519);
                break;
            case 31:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(520);
                break;
            case 32:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(521);
                break;
            case 33:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(522);
                break;
            case 34:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(523);
                break;
            case 35:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(524);
                break;
            case 36:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(525);
                break;
            case 37:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(526);
                break;
            case 38:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(527);
                break;
            case 39:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(528);
                break;
            case 40:
                get_ = string.Empty + DataTableManager.Instance.GetData_Name(529);
                break;
        }
        return get_;
    }

    public string Get_Name_Mergemon(int mm_index_)
    {
        string get_ = string.Empty;
        // The name key comes from MM_NAME_INT in refMergemon and is read with GetData_Name, not
        // GetLanguageData.
        int get_index = DataTableManager.Instance.refMergemon[mm_index_].MM_NAME_INT;

        get_ = string.Empty + DataTableManager.Instance.GetData_Name(get_index);
        return get_;
    }

    public Color Get_Color_by_Sp(int spindex_)
    {
        Color get_ = Color.white;

        // Indices 1 to 15 cycle through the five element colors as (index - 1) % 5 + 1, so 8 gives
        // element 3. Index 0 and 16 up stay white.
        switch (spindex_)
        {
            case 1:
                get_ = Get_Color_Elemental_By_Numb(1);
                break;
            case 2:
                get_ = Get_Color_Elemental_By_Numb(2);
                break;
            case 3:
                get_ = Get_Color_Elemental_By_Numb(3);
                break;
            case 4:
                get_ = Get_Color_Elemental_By_Numb(4);
                break;
            case 5:
                get_ = Get_Color_Elemental_By_Numb(5);
                break;
            case 6:
                get_ = Get_Color_Elemental_By_Numb(1);
                break;
            case 7:
                get_ = Get_Color_Elemental_By_Numb(2);
                break;
            case 8:
                get_ = Get_Color_Elemental_By_Numb(3);
                break;
            case 9:
                get_ = Get_Color_Elemental_By_Numb(4);
                break;
            case 10:
                get_ = Get_Color_Elemental_By_Numb(5);
                break;
            case 11:
                get_ = Get_Color_Elemental_By_Numb(1);
                break;
            case 12:
                get_ = Get_Color_Elemental_By_Numb(2);
                break;
            case 13:
                get_ = Get_Color_Elemental_By_Numb(3);
                break;
            case 14:
                get_ = Get_Color_Elemental_By_Numb(4);
                break;
            case 15:
                get_ = Get_Color_Elemental_By_Numb(5);
                break;
        }
        return get_;
    }

    public string[] Get_String_Skin_Sp(int skin_sp_index_)
    {
        string[] temp_CL;
        temp_CL = new string[2];
        temp_CL[0] = string.Empty;
        temp_CL[1] = string.Empty;

        // Indices 1-5 use label 526, 6-10 label 528 and 11-15 label 527, each with elements 1 to
        // 5; 16 to 21 pair a label with element 6. Unlisted indices keep two empty strings.
        switch (skin_sp_index_)
        {
            case 1:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(526);
                temp_CL[1] = string.Empty + Get_Name_Elemental(1);
                break;
            case 2:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(526);
                temp_CL[1] = string.Empty + Get_Name_Elemental(2);
                break;
            case 3:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(526);
                temp_CL[1] = string.Empty + Get_Name_Elemental(3);
                break;
            case 4:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(526);
                temp_CL[1] = string.Empty + Get_Name_Elemental(4);
                break;
            case 5:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(526);
                temp_CL[1] = string.Empty + Get_Name_Elemental(5);
                break;
            case 6:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(528);
                temp_CL[1] = string.Empty + Get_Name_Elemental(1);
                break;
            case 7:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(528);
                temp_CL[1] = string.Empty + Get_Name_Elemental(2);
                break;
            case 8:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(528);
                temp_CL[1] = string.Empty + Get_Name_Elemental(3);
                break;
            case 9:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(528);
                temp_CL[1] = string.Empty + Get_Name_Elemental(4);
                break;
            case 10:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(528);
                temp_CL[1] = string.Empty + Get_Name_Elemental(5);
                break;
            case 11:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(527);
                temp_CL[1] = string.Empty + Get_Name_Elemental(1);
                break;
            case 12:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(527);
                temp_CL[1] = string.Empty + Get_Name_Elemental(2);
                break;
            case 13:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(527);
                temp_CL[1] = string.Empty + Get_Name_Elemental(3);
                break;
            case 14:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(527);
                temp_CL[1] = string.Empty + Get_Name_Elemental(4);
                break;
            case 15:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(527);
                temp_CL[1] = string.Empty + Get_Name_Elemental(5);
                break;
            case 16:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(526);
                temp_CL[1] = string.Empty + Get_Name_Elemental(6);
                break;
            case 17:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(528);
                temp_CL[1] = string.Empty + Get_Name_Elemental(6);
                break;
            case 18:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(527);
                temp_CL[1] = string.Empty + Get_Name_Elemental(6);
                break;
            case 19:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(531);
                temp_CL[1] = string.Empty + Get_Name_Elemental(6);
                break;
            case 20:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(529);
                temp_CL[1] = string.Empty + Get_Name_Elemental(6);
                break;
            case 21:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(530);
                temp_CL[1] = string.Empty + Get_Name_Elemental(6);
                break;
            
        }
        // A second switch handles 22 and 23, which the first switch leaves untouched.
        switch (skin_sp_index_)
        {
            case 22:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(163);
                temp_CL[1] = string.Empty + Get_Name_Elemental(6);
                break;
            case 23:
                temp_CL[0] = string.Empty + DataTableManager.Instance.GetLanguageData(165);
                temp_CL[1] = string.Empty + Get_Name_Elemental(6);
                break;
        }

        return temp_CL;
    }

    public int Get_String_Int_Win_Text()//최대 34자 몇자 줄넴길것이냐
    {
        // Both the win and the defeat counts are fixed at 5.
        int get_ = 5;

        return get_;
    }


    public int Get_String_Int_Defeat_Text()//최대 정수 자수
    {
        int get_ = 5;

        return get_;
    }

    
    public string View_Persent_Exp_String(float getfloat_)
    {
        string get_ = string.Empty;

        // Turns a fraction from 0 to 1 into a percent. Whole results print without decimals (0.5
        // gives "50"), and others print with two decimals in culture format (0.12345 gives
        // "12.35"). Float scaling can leave a tiny fraction, which then prints with two decimals.
        float percent_ = getfloat_ * 100;

        // Compares the float with its int truncation to detect a whole number.
        if(percent_ == (int)percent_)
        {
            get_ = percent_.ToString();
        }
        else
        {
            get_ = percent_.ToString("N2");
        }

        return get_;
    }

   
    public int Need_Exp(int lv_now)
    {
        int get_ = 100;

        // 200 plus 200 times the level squared, so level 5 needs 5200. The int product overflows
        // from level 3277.
        get_ = 200 + ( 200 * lv_now * lv_now);

        return get_;
    }

    public int Get_Exp_by_enemy(int lv_enemy_)
    {
        int get_ = 10;

        // Normal enemies give 10 plus 2 per level; bosses give 100 plus 20 per level, ten times
        // the step.
        get_ = 10 + (lv_enemy_ * 2);

        return get_;
    }

    public int Get_Exp_by_enemy_boss(int lv_enemy_)
    {
        int get_ = 10;

        get_ = 100 + (lv_enemy_ * 20);

        return get_;
    }

    public int Get_Exp_by_PlayerLv(int getexp_)
    {
        int get_ = 0;
        int numb = Singleton<DataManager>.Instance.gameData.playerLevel;
        // Scales raw exp by the player's level band: up to level 10 it is tripled, 11-20 keep it
        // as is, and each later band of ten divides by 10, 15, 25, 100, 1000 and then 5000.
        if (numb <= 10)
        {
            get_ = (int)(getexp_ * 3f);
            if(numb == 4)
            {
                // Level 4 alone replaces the triple with five times.
                get_ = (int)(getexp_ * 5f);
            }
        }
        else if (10 < numb && numb <= 20)
        {
            get_ = getexp_ / 1;
        }
        else if (20 < numb && numb <= 30)
        {
            get_ = getexp_ / 10;
        }
        else if (30 < numb && numb <= 40)
        {
            get_ = getexp_ / 15;
        }
        else if (40 < numb && numb <= 50)
        {
            get_ = getexp_ / 25;
        }
        else if (50 < numb && numb <= 60)
        {
            get_ = getexp_ / 100;
        }
        else if (60 < numb && numb <= 70)
        {
            get_ = getexp_ / 1000;
        }
        else if (70 < numb)
        {
            get_ = getexp_ / 5000;
        }

        // Floors the result at 1: level 75 with 2000 exp gives 2000 / 5000 = 0, which is raised to
        // 1.
        if(get_ <= 0)
        {
            get_ = 1;
        }

        return get_;
    }

    public float Persent_10000_to_100(int getpersent_)
    {
        float get_ = 0;
        // Turns weights out of 10000 into percent, so 8250 gives 82.5.
        get_ = getpersent_ * 0.01f;

        return get_;
    }

    public Color Get_Color_Orange()
    {
        Color get_ = new Color(199 / 255f, 119 / 255f, 0 / 255f, 255 / 255f);

        return get_;
    }

    public string Get_String_Difficult(int numb_)
    {
        string get_ = string.Empty;
        // Difficulties 0 to 2 map to these fixed English strings; others give an empty string.
        switch (numb_)
        {
            case 0:
                get_= "Noraml";
                break;
            case 1:
                get_= "Hard";
                break;
            case 2:
                get_= "Hell";
                break;
        }

        return get_;
    }

    public string Get_String_Star_Send(int rare_)
    {
        string get_ = string.Empty;
        // Rarities 3 to 5 get their own names, and any other value, including 1 and 2, gets
        // "SetStar".
        switch (rare_)
        {
            case 3:
                get_= "SetStar_Rare";
                break;
            case 4:
                get_= "SetStar_Unique";
                break;
            case 5:
                get_= "SetStar_Legend";
                break;
            default :
                get_= "SetStar";
                break;
        }

        return get_;
    }

    //---------------------------------  Get Sprite name
    public string Get_String_Mergemon_Sprite_Name(int index_, int star_)
    {
        string get_ = string.Empty;
        get_ = "mm_" + index_;

        // Stars 2 and 3 append the star number, and stars above 3 reuse the "_3" sprite.
        if (star_ > 1)
        {
            get_ = "mm_" + index_ + "_" + star_;
            if (star_ > 3)
            {
                get_ = "mm_" + (index_) + "_3";
            }
        }

        // Indices 11 and below always use the bare name, whatever suffix was set above.
        if (index_ <= 11)
        {
            get_ = "mm_" + index_;
        }
        return get_;
    }

    public string Get_String_Sprite_Star_Name_By_Rare(int rare_)
    {
        string get_ = string.Empty;
        // Builds the sprite name straight from the rarity, so rarity 4 gives "star_full_4".
        get_ = "star_full_" + rare_;

        return get_;
    }
}
