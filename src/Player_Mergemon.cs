/*
 * Drives one player-side monster in a 2D auto-battle. Set_Index loads its stats from saved game
 * data, the data table and DataBaseScript, then Set_Data adds its health to the shared team health
 * held by the lobby or adventure battle script. Each frame Update runs the behaviour state
 * machine: search for the nearest tagged enemy, walk toward it, wind up and fire an attack. It
 * also recomputes the status-effect multipliers, clamps the position, charges the skill and
 * rescales the health bar. Incoming hits arrive as float arrays and pass through dodge, defense
 * and crit rolls, and every change to Hp is mirrored into the team health. Death removes the
 * object once, guarded by Dead_This.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Player_Mergemon : MonoBehaviour
{
    public float Speed = 1f;
    public float AttackRange = 0.35f;
    /// <summary>
    /// Seconds of accumulated attack time needed before each attack when every multiplier is 1;
    /// Set_Index replaces it with the table's MM_AT_SPEED.
    /// </summary>
    private float Attack_F_Time = 0.3f;
    public float Attack_Speed_Rune = 1f;
    /// <summary>
    /// Countdown in seconds used by Moving. UpdateTarget resets it to 1, and when it runs out the
    /// state returns to 0, so a walking monster picks the nearest enemy again about once per
    /// second.
    /// </summary>
    private float Time_Stream_Reset_Target = 1f;

    private Rigidbody2D Rigid2d;

    public bool Mix_Mon = false;
    /// <summary>
    /// Percent resistance against conditions 0 to 16 in Condition_Hit: with REGIST 30 a condition
    /// lands only on rolls 31 to 100, a 70 percent chance.
    /// </summary>
    public int REGIST = 0;


    public Animator ANI_MON;

    public bool Dead_This = false;
    public bool Melee = false;

    public int Egg_Numb;

    [HideInInspector]
    public Transform Target;
    [HideInInspector]
    public GameObject BIM;
    [HideInInspector]
    public GameObject SKILL;
    public GameObject FX_Slash;
    [HideInInspector]
    public GameObject[] Enemys;

    public int index_this;
    public int Index_Elemental;
    public int Lv_This;
    public int Star_This;
    /// <summary>
    /// Indexed by star grade minus one in SetSprite, or at slot 0 when Mix_Mon is set, so the five
    /// entries cover grades 1 to 5.
    /// </summary>
    public GameObject[] BIMOB_CHOOSE = new GameObject[5];
    public GameObject[] SKILLOB_CHOOSE = new GameObject[5];
    public GameObject Bim_Pos;
    private float Stream_Attack_Speed;
    /// <summary>
    /// Current health as a double. It is set by Set_Index and copied into Hp_Max by Set_Data, and
    /// each change to it is also applied to the team health through Minus_UI_Hp_Bar or
    /// Plus_UI_Hp_Bar.
    /// </summary>
    public double Hp = 0;
    public int Defense = 0;
    /// <summary>
    /// Dodge chance in percent used by GetDamage: a roll from 1 to 100 dodges when it is at most
    /// this value, so 25 dodges one hit in four.
    /// </summary>
    public int Persent_Dodge = 0;
    public int Damage_my = 0;
    public int Dodge_Per = 0;
    public float Cri_Per = 0f;
    public float Cri_Dam = 0f;
    public float TrueDam_Per = 0f;
    [HideInInspector]
    public double Hp_Max = 0;
    /// <summary>
    /// Behaviour state read by Update_State_Mergemon. State 0 searches, 1 walks to Target, 2 counts
    /// up to the next attack and 3 waits until Target is gone. State 4 is set for the first half
    /// second by WaitActiveThis and has no case, so the monster stays idle during it.
    /// </summary>
    public int State = 0;
    public SpriteRenderer Sprite_This;
    public SpriteRenderer[] Sprite_Revol = new SpriteRenderer[5];

    public GameObject Hp_Bar;

    /// <summary>
    /// Offsets above the monster where floating numbers spawn: normal damage at height 2, crits at
    /// 3, and heals, dodges, resists and condition damage at 4.
    /// </summary>
    private Vector3 UPPOS_1 = new Vector3(0, 2f, 0f);
    private Vector3 UPPOS_1_Cri = new Vector3(0, 3f, 0f);
    [HideInInspector]
    public Vector3 UPPOS_2 = new Vector3(0, 4f, 0f);
    public GameObject HPBAR_ACTIVE;
    public GameObject FX_DIE;
    [HideInInspector]
    public float X_SIZE;

    //send_data
    float[] send_bim_data = new float[5];
    /// <summary>
    /// All three arrays share the layout read by GetDam_Array: 0 element index, 1 damage, 2 crit
    /// chance in percent, 3 crit bonus in percent, 4 true damage value. The _end array is the copy
    /// with current buffs applied just before each attack.
    /// </summary>
    float[] send_bim_data_end = new float[5];
    float[] send_skill_data = new float[5];
    /// <summary>
    /// Sorting order applied in Set_Data, so Set_Depth has to run before Set_Index for it to take
    /// effect.
    /// </summary>
    private int Depth_Sprite;

    //sk
    Vector3 Pos_MeleeAttack;
    Vector3 Ins_MeleeAttack_Pos;
    /// <summary>
    /// Skill damage as a percent of Damage_my, from MM_SP1_VALUE.
    /// </summary>
    int SKILL_P_DAMAGE;
   /// <summary>
   /// Seconds the skill charge in Stream_SK must reach before the skill is ready; check_sk_passive
   /// reads the same value as a percent chance.
   /// </summary>
   [HideInInspector]
   public int SKILL_P_PERSENT;
    int SKILL_P_PERSENT_RANDOM;
   /// <summary>
   /// Skill charge in seconds: Stream_SK counts it up and clamps it at SKILL_P_PERSENT, and
   /// Use_Skill sets it back to 0.
   /// </summary>
   [HideInInspector]
   public float SKILL_P_STREAM;
    public GameObject EF_SKILLON;
    //crazy
    public int CRAZY_PHY;
    public int CRAZY_MAGIC;

    //state update
    public bool[] BOOL_CONDITION = new bool[23];
    /// <summary>
    /// Seconds accumulated per condition toward the next damage-over-time tick; only ids 3, 7, 8
    /// and 9 use it.
    /// </summary>
    public float[] Stream_Condition = new float[23];
    public GameObject[] EF_CONDITION;
    /// <summary>
    /// Multipliers rebuilt from BOOL_CONDITION every frame by Update_State. The down values lie
    /// between 0 and 1 and the up values are at least 1. Speed_Condition_Cri_Per_up is added as
    /// percent points instead of multiplied.
    /// </summary>
    float Speed_Condition_Move_down = 1;
    float Speed_Condition_AttackSpeed_down = 1;
    float Speed_Condition_Move_up = 1;
    float Speed_Condition_AttackSpeed_up = 1;
    float Speed_Condition_Defense_down = 1;
    float Speed_Condition_Damage_down = 1;
    float Speed_Condition_Defense_up = 1;
    float Speed_Condition_Damage_up = 1;
    float Speed_Condition_Cri_Per_up = 0;

    // Use this for initialization
    void Awake()
    {
        // Cached here because KnockBack toggles isKinematic on this body.
        Rigid2d = GetComponent<Rigidbody2D>();
    }
    void Start()
    {
        StartCoroutine("WaitActiveThis");
    }
    /// <summary>
    /// Holds the monster in state 4, which Update_State_Mergemon has no case for, then releases it
    /// to searching after 0.5 seconds.
    /// </summary>
    IEnumerator WaitActiveThis()
    {
        State = 4;
        yield return new WaitForSeconds(0.5f);
        State = 0;
    }
    public void Set_Depth(int depth_)
    {
        Depth_Sprite = depth_;
    }
    void Set_Egg_Numb(int numb_)
    {
        Egg_Numb = numb_;
    }
    /// <summary>
    /// Loads all stats for the monster type index: level and grade from saved game data, element
    /// and base attack and move speed from the data table, and rune-adjusted totals from
    /// DataBaseScript. It ends by calling Set_Data, so Hp must already be filled by then, and
    /// Star_This must be 1 to 5 for SetSprite.
    /// </summary>
    public void Set_Index(int indexthis_)
    {
        index_this = indexthis_;

        Lv_This = Singleton<DataManager>.Instance.gameData.MergeMon_Lv[index_this];
        Star_This = Singleton<DataManager>.Instance.gameData.MergeMon_Grade[index_this];
        Index_Elemental = DataTableManager.Instance.refMergemon[indexthis_].MM_ELEMENTAL;

        float Attack_Speed_This = DataTableManager.Instance.refMergemon[indexthis_].MM_AT_SPEED;
        float Move_Speed_This = DataTableManager.Instance.refMergemon[indexthis_].MM_MOVE_SPEED;
        Attack_F_Time = Attack_Speed_This;
        Attack_Speed_Rune = DataBaseScript.instance.Total_Attack_Speed_MMR(index_this);
        Speed = Move_Speed_This;

        Damage_my = DataBaseScript.instance.Total_Damage_MMR(index_this);
        Hp = DataBaseScript.instance.Total_Hp_MMR(index_this);
        Defense = DataBaseScript.instance.Total_Defense_MMR(index_this);
        Cri_Per = DataBaseScript.instance.Total_Cri_Per_MMR(index_this);
        Cri_Dam = DataBaseScript.instance.Total_Cri_Dam_MMR(index_this);
        TrueDam_Per = DataBaseScript.instance.Total_True_Dam_MMR(index_this);

        // Payload prebuilt once for normal attacks; buffs are applied to a per-attack copy in
        // Set_Send_Bim_Check_Data.
        send_bim_data[0] = Index_Elemental;
        send_bim_data[1] = Damage_my;
        send_bim_data[2] = Cri_Per;
        send_bim_data[3] = Cri_Dam;
        send_bim_data[4] = TrueDam_Per;

        SKILL_P_DAMAGE = DataTableManager.Instance.refMergemon[indexthis_].MM_SP1_VALUE;
        SKILL_P_PERSENT = DataTableManager.Instance.refMergemon[indexthis_].MM_SP1_PERSENT;
        send_skill_data[0] = Index_Elemental;
        // Skill damage is a percent of Damage_my: 200 damage with SKILL_P_DAMAGE 150 gives 200 ×
        // 150 × 0.01 = 300. This array never goes through the buff step, so conditions 16, 20 and
        // 22 do not change skill hits.
        send_skill_data[1] = Damage_my * SKILL_P_DAMAGE * 0.01f;
        send_skill_data[2] = Cri_Per;
        send_skill_data[3] = Cri_Dam;
        send_skill_data[4] = TrueDam_Per;

        CRAZY_PHY = DataBaseScript.instance.Rune_Crazy_Phy(indexthis_);
        CRAZY_MAGIC = DataBaseScript.instance.Rune_Crazy_Magic(indexthis_);

        Set_Data();
    }
    /// <summary>
    /// Treats the current Hp as full health and hides the bar until the first hit. It then picks
    /// visuals and projectiles and adds Hp_Max to both the max and the current team health of
    /// whichever battle script is active. Calling it twice adds the health twice.
    /// </summary>
    public void Set_Data()
    {
        Hp_Max = Hp;
        HPBAR_ACTIVE.SetActive(false);

        SetHpBar();
        if (!Mix_Mon)
        {
            SetSprite();
        }
        else
        {
            // Mixed monsters always use slot 0 and keep the Sprite_This assigned in the inspector.
            BIM = BIMOB_CHOOSE[0];
            SKILL = SKILLOB_CHOOSE[0];
        }
        Sprite_This.sortingOrder = Depth_Sprite;

        // Team health lives on the lobby battle script in the lobby and on the adventure battle
        // script everywhere else; every later Hp change follows the same split.
        if(DataStreamManager.instance.InLobby)
        {
            GameScript_Lobby_Battle.instance.Max_Hp_Player += Hp_Max;
            GameScript_Lobby_Battle.instance.Now_Hp_Player += Hp_Max;
        }
        else
        {
            GameScript_Adv_Battle.instance.Max_Hp_Player += Hp_Max;
            GameScript_Adv_Battle.instance.Now_Hp_Player += Hp_Max;
        }
    }
    void SetSprite()
    {
        // Hides every grade sprite, then shows only the one for Star_This. Grade 3 activates
        // Sprite_Revol[2] and also takes BIM and SKILL from slot 2.
        for (int i = 0; i < Sprite_Revol.Length; i++)
        {
            Sprite_Revol[i].gameObject.SetActive(false);
        }
        Sprite_Revol[Star_This - 1].gameObject.SetActive(true);
        Sprite_This = Sprite_Revol[Star_This-1];
        BIM = BIMOB_CHOOSE[Star_This-1];
        SKILL = SKILLOB_CHOOSE[Star_This - 1];
    }
    void SetHpBar()
    {
        // Bar width is the health fraction: 250 of 1000 gives an x scale of 0.25. Update calls
        // this every frame, so the bar follows Hp without explicit refreshes.
        X_SIZE = (float)Hp / (float)Hp_Max;
        Hp_Bar.transform.localScale = new Vector3(X_SIZE, 1f, 1f);
    }
    /// <summary>
    /// Applies an incoming physical hit. Defense is first scaled by the defense conditions, so 100
    /// defense becomes 50 under condition 15, or 75 if condition 19 is also active. DataBaseScript
    /// then computes the base result from the attacker element, this element, the raw damage, the
    /// defense and the true damage value.
    /// </summary>
    void GetDam_Array(float[] getdamarray_)
    {
        double Def = Defense * Speed_Condition_Defense_down * Speed_Condition_Defense_up;
        double GetDamage_ = DataBaseScript.instance.Get_Damage_With_Defense((int)getdamarray_[0], Index_Elemental, (int)getdamarray_[1], Def, getdamarray_[4]);

        // Crit when the sender's crit chance is at least a roll in 0 to 100. A crit adds the crit
        // bonus percent, so 200 damage with a bonus of 50 becomes 300.
        float rnd = Random.Range(0f, 100f);
        if (getdamarray_[2] >= rnd)//cri
        {
            GetDamage_ += GetDamage_ * getdamarray_[3] * 0.01f;
            GetDamage(GetDamage_, 1);//text cri
        }
        else
        {
            GetDamage(GetDamage_,0);//text normal
        }
    }
    /// <summary>
    /// Same calculation as GetDam_Array; only the text styles 2 and 3 differ, which pick the magic
    /// variants of the damage numbers.
    /// </summary>
    void GetDam_Array_Magic(float[] getdamarray_)
    {
        double Def = Defense * Speed_Condition_Defense_down * Speed_Condition_Defense_up;
        double GetDamage_ = DataBaseScript.instance.Get_Damage_With_Defense((int)getdamarray_[0], Index_Elemental, (int)getdamarray_[1], Def, getdamarray_[4]);

        float rnd = Random.Range(0f, 100f);
        if (getdamarray_[2] >= rnd)//cri
        {
            GetDamage_ += GetDamage_ * getdamarray_[3] * 0.01f;
            GetDamage(GetDamage_, 3);//text cri
        }
        else
        {
            GetDamage(GetDamage_, 2);//text normal
        }
    }
    /// <summary>
    /// Snapshots the attack payload with the buffs active at the moment of attacking. 100 damage
    /// under both condition 16 and 20 becomes 100 × 0.7 × 1.3 = 91, and condition 22 adds 30
    /// percent points to crit chance.
    /// </summary>
    void Set_Send_Bim_Check_Data()
    {
        send_bim_data_end[0] = send_bim_data[0];
        send_bim_data_end[1] = send_bim_data[1] * Speed_Condition_Damage_down * Speed_Condition_Damage_up;
        send_bim_data_end[2] = send_bim_data[2] + Speed_Condition_Cri_Per_up;
        send_bim_data_end[3] = send_bim_data[3];
        send_bim_data_end[4] = send_bim_data[4];
    }
    /// <summary>
    /// Heals a percent of Hp_Max and keeps the team health in step. With Hp_Max 1000, 10 percent
    /// and Hp 950, Hp reaches 1050 and the team gains 100. The overflow of 50 is then taken back
    /// from the team and Hp is clamped to 1000, a net gain of 50.
    /// </summary>
    void GetHeal(int Heal_Persent_)
    {
        if (Dead_This == false)
        {
            double Heal_This = Hp_Max * Heal_Persent_ / 100d;
            Hp += Heal_This;

            Plus_UI_Hp_Bar(Heal_This);

            if (Hp > Hp_Max)
            {
                Minus_UI_Hp_Bar(Hp - Hp_Max);
                
                Hp = Hp_Max;
            }
            if (PlayerPrefs.GetInt("texton1") == 0)
            {
                GameObject Damage_Text_Object = Instantiate(ItemManager.instance.Sprite_Number[3], transform.position + UPPOS_2, transform.rotation) as GameObject;
                Damage_Text_Object.SendMessage("SetTextData", (int)Heal_This, SendMessageOptions.RequireReceiver);
            }
        }
    }
    /// <summary>
    /// Final step for direct hits. Condition 21 zeroes the damage, the hit animation always plays,
    /// and a dodge roll can cancel the hit. A landed hit shows the number style chosen by text_numb
    /// and lowers Hp and the team health. It then either kills the monster or flashes it red and
    /// runs the on-hit damage of each active condition.
    /// </summary>
    void GetDamage(double Damage_, int text_numb)
    {
        if (BOOL_CONDITION[21])
        {
            Damage_ = 0;
        }

        ANI_MON.SetTrigger("hit");
        // Roll from 1 to 100 inclusive; a dodge leaves Hp unchanged and only shows the dodge
        // marker.
        int RandDodge = UnityEngine.Random.Range(1, 101);
        if (Persent_Dodge >= RandDodge)
        {
            if (PlayerPrefs.GetInt("texton1") == 0)
            {
                Instantiate(ItemManager.instance.Sprite_Number[0], transform.position + UPPOS_2, transform.rotation);//dalk
            }
        }
        else
        {
            HPBAR_ACTIVE.SetActive(true);
            Hp -= Damage_;
            if (PlayerPrefs.GetInt("texton1") == 0)
            {
                if (text_numb == 0)//normal
                {
                    GameObject Damage_Text_Object = Instantiate(ItemManager.instance.Sprite_Number_Damage[0], transform.position + UPPOS_1, transform.rotation) as GameObject;
                    Damage_Text_Object.SendMessage("SetTextData", (int)Damage_, SendMessageOptions.RequireReceiver);
                }
                else if (text_numb == 1)//cri
                {
                    GameObject Damage_Text_Object = Instantiate(ItemManager.instance.Sprite_Number_Damage[1], transform.position + UPPOS_1_Cri, transform.rotation) as GameObject;
                    Damage_Text_Object.SendMessage("SetTextData", (int)Damage_, SendMessageOptions.RequireReceiver);
                }
                else if (text_numb == 2)//normal
                {
                    GameObject Damage_Text_Object = Instantiate(ItemManager.instance.Sprite_Number_Damage[2], transform.position + UPPOS_1, transform.rotation) as GameObject;
                    Damage_Text_Object.SendMessage("SetTextData", (int)Damage_, SendMessageOptions.RequireReceiver);
                }
                else if (text_numb == 3)//cri
                {
                    GameObject Damage_Text_Object = Instantiate(ItemManager.instance.Sprite_Number_Damage[3], transform.position + UPPOS_1_Cri, transform.rotation) as GameObject;
                    Damage_Text_Object.SendMessage("SetTextData", (int)Damage_, SendMessageOptions.RequireReceiver);
                }
            }
            Minus_UI_Hp_Bar(Damage_);

            // On overkill Hp is negative, so subtracting it again returns the excess to the team.
            // Hp 30 hit for 50 lowers the team by 50 and then by -20, a net loss of 30, the health
            // this monster actually had.
            if (Hp <= 0)
            {
                Minus_UI_Hp_Bar(Hp);
                Death_This();
            }
            else
            {
                StartCoroutine("Sprite_Alpha");
                //condition
                if(BOOL_CONDITION[2])//Ice
                {
                    GetDamage_Ice(Damage_);
                }
                if (BOOL_CONDITION[4])//Elect_Yello
                {
                    GetDamage_Elect_Yello(Damage_);
                }
                if (BOOL_CONDITION[5])//Elect_Blue
                {
                    GetDamage_Elect_Blue(Damage_);
                }
                if (BOOL_CONDITION[7])//Bloody
                {
                    GetDamage_Bloody(Damage_);
                }
                if (BOOL_CONDITION[11])//Blind
                {
                    GetDamage_Blind(Damage_);
                }
                if (BOOL_CONDITION[13])//Sleep
                {
                    GetDamage_Sleep(Damage_);
                }
                if (BOOL_CONDITION[14])//Target
                {
                    GetDamage_Target(Damage_);
                }
            }
        }
    }
    /// <summary>
    /// Runs its body once per monster thanks to Dead_This, since every damage path can reach it.
    /// Besides the general death count, monster types 12 and up also show a return text and report
    /// their Egg_Numb to the battle script.
    /// </summary>
    void Death_This()
    {
        if (Dead_This == false)
        {
            if (DataStreamManager.instance.InLobby)
            {
                if (index_this >= 12)
                {
                    UIEF_W_Script.instance.textup_mm_return(index_this);
                }
            }
            else
            {
                if (index_this >= 12)
                {
                    UIEF_Battle_Script.instance.textup_mm_return(index_this);
                }
            }
            Dead_This = true;
            if (FX_DIE)
            {
                Instantiate(FX_DIE, transform.position, transform.rotation);
            }
            if (DataStreamManager.instance.InLobby)
            {
                GameScript_Lobby_Battle.instance.Death_Player();
                if (index_this >= 12)
                {
                    GameScript_Lobby_Battle.instance.Death_Player_Index(Egg_Numb);
                }
            }
            else
            {
                GameScript_Adv_Battle.instance.Death_Player();
                if (index_this >= 12)
                {
                    GameScript_Adv_Battle.instance.Death_Player_Index(Egg_Numb);
                }
            }
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Removes the monster at stage end without touching team health or death counts; setting
    /// Dead_This blocks any later damage or death handling.
    /// </summary>
    void Destory_Stage_End()
    {
        if (Dead_This == false)
        {
            Dead_This = true;
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Red tint for 0.1 seconds on each landed hit; overlapping hits start separate flashes, and
    /// whichever ends first restores white.
    /// </summary>
    IEnumerator Sprite_Alpha()
    {
        Sprite_This.color = Color.red;
        yield return new WaitForSeconds(0.1f);
        Sprite_This.color = Color.white;
    }
    /// <summary>
    /// Behaviour and attack timing run before Update_State, so within a frame they use the
    /// multipliers computed on the previous frame.
    /// </summary>
    void Update()
    {
        Update_State_Mergemon();
        Update_State();
        Check_Move_Limit();
        Stream_SK();
        SetHpBar();
    }
    /// <summary>
    /// Charges the skill at one unit per second until it reaches SKILL_P_PERSENT, hiding the ready
    /// effect while charging. Once full, the charge stays clamped, Use_Skill is tried every frame
    /// while the AUTOSKILL preference is 1, and the ready effect shows only during battle.
    /// </summary>
    void Stream_SK()
    {
        if (SKILL_P_PERSENT > SKILL_P_STREAM)
        {
            SKILL_P_STREAM += Time.deltaTime;
            if(EF_SKILLON)
            {
                EF_SKILLON.SetActive(false);
            }
        }
        else
        {
            SKILL_P_STREAM = SKILL_P_PERSENT;

            if (PlayerPrefs.GetInt("AUTOSKILL") == 1)
            {
                Use_Skill();
            }
            if (EF_SKILLON)
            {
                if (DataStreamManager.instance.InBattle)
                {
                    EF_SKILLON.SetActive(true);
                }
                else
                {
                    EF_SKILLON.SetActive(false);
                }
            }
        }
    }
    /// <summary>
    /// Keeps the monster from going left of x = -7; no right bound is applied here.
    /// </summary>
    void Check_Move_Limit()
    {
        Vector3 TargetPos_Check = transform.position;
        if(TargetPos_Check.x < -7)
        {
            transform.position = new Vector3(-7f, transform.position.y, transform.position.z);
        }
    }
    /// <summary>
    /// After each attack the state goes back to 0, so the nearest enemy is searched again before
    /// the next approach.
    /// </summary>
    void Update_State_Mergemon()
    {
        switch (State)
        {
            case 0:
                Serching();
                break;
            case 1:
                Moving();
                if (Target == null)
                {
                    State = 0;
                }
                break;
            case 2:
                if (Target == null) { State = 0; }
                else
                {
                    // Attack_F_Time 1 with rune 1.25 and condition 18 gives 1.5 × 1.25 = 1.875 per
                    // second, so one attack every 0.53 seconds. A stopping condition makes the
                    // multiplier 0 and freezes the timer while keeping the time already gathered.
                    Stream_Attack_Speed += Time.deltaTime * Speed_Condition_AttackSpeed_up * Speed_Condition_AttackSpeed_down * Attack_Speed_Rune;
                    if (Stream_Attack_Speed >= Attack_F_Time)
                    {
                        Attack_go();
                        Stream_Attack_Speed = 0;
                        State = 0;
                    }
                }
                break;
            case 3:
                if (Target == null)
                {
                    State = 0;
                }
                break;
        }
        // Ranged monsters keep aiming Bim_Pos at the target in every state; melee monsters never
        // rotate it here.
        if ((Target != null) && !Melee)
        {
            LookAt2D(Target.transform);
        }
    }
    /// <summary>
    /// Applies a condition from a payload whose element 0 is the condition id and element 1 the
    /// duration in seconds. Ids 0 to 16 can be resisted by REGIST, 17 to 22 always apply, 23 clears
    /// all buffs and 24 clears all debuffs. An id that is already active is ignored, so its
    /// duration is not extended.
    /// </summary>
    void Condition_Hit(float[] getfloatarray_)
    {
        // Roll from 1 to 100 inclusive, compared against REGIST only for ids 0 to 16.
        int RandCondition = UnityEngine.Random.Range(1, 101);

        if ((int)getfloatarray_[0] <= 16)//up,down
        {
            if (REGIST < RandCondition)
            {
                if (BOOL_CONDITION[(int)getfloatarray_[0]] == false)
                {
                    BOOL_CONDITION[(int)getfloatarray_[0]] = true;
                    // Clears the flag after getfloatarray_[1] seconds; the coroutine holds the
                    // same array until then.
                    StartCoroutine("WaitCondition", getfloatarray_);
                    if ((int)getfloatarray_[0] == 6)//장애-0103
                    {
                        KnockBack();
                    }
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("texton1") == 0)
                {
                    Instantiate(ItemManager.instance.Sprite_Number[1], transform.position + UPPOS_2, transform.rotation);//dalk
                }
            }
        }
        else if ((16 < (int)getfloatarray_[0]) && ((int)getfloatarray_[0] <= 22))
        {
            if (BOOL_CONDITION[(int)getfloatarray_[0]] == false)
            {
                BOOL_CONDITION[(int)getfloatarray_[0]] = true;
                StartCoroutine("WaitCondition", getfloatarray_);
            }
        }
        else if((int)getfloatarray_[0] == 23)
        {
            for (int i = 17; i <= 22; i++)
            {
                if (BOOL_CONDITION[i])
                {
                    BOOL_CONDITION[i] = false;
                }
            }
        }
        else if((int)getfloatarray_[0] == 24)
        {
            for (int i = 0; i <= 16; i++)
            {
                if (BOOL_CONDITION[i])
                {
                    BOOL_CONDITION[i] = false;
                }
            }
        }
    }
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
    /// Lets physics move the body for half a second: a force of 300 is applied along the monster's
    /// local left, then the body is made kinematic again so only the script moves it.
    /// </summary>
    IEnumerator WaitKnockBack()
    {
        Rigid2d.isKinematic = false;
        Rigid2d.AddForce(transform.right * -300);
        yield return new WaitForSeconds(0.5f);
        Rigid2d.isKinematic = true;
    }
    /// <summary>
    /// Rebuilds every multiplier from scratch each frame, so an effect ends on the frame its flag
    /// clears. Slows combine as a minimum: conditions 5 and 10 together give 0.5, and any full-stop
    /// condition gives 0 regardless of order.
    /// </summary>
    void Update_State()
    {
        for (int i = 0; i < EF_CONDITION.Length; i++)
        {
            if(BOOL_CONDITION[i])
            {
                EF_CONDITION[i].SetActive(true);
            }
            else
            {
                EF_CONDITION[i].SetActive(false);
            }
        }

        //reset
        Speed_Condition_AttackSpeed_up = 1;
        Speed_Condition_AttackSpeed_down = 1;
        Speed_Condition_Move_up = 1;
        Speed_Condition_Move_down = 1;
        Speed_Condition_Damage_down = 1;
        Speed_Condition_Damage_up = 1;
        Speed_Condition_Defense_up = 1;
        Speed_Condition_Defense_down = 1;
        Speed_Condition_Cri_Per_up = 0;

        //condition on!
        if (BOOL_CONDITION[1])//초빙
        {
            Speed_Condition_AttackSpeed_down = 0;
            Speed_Condition_Move_down = 0;
        }
        if (BOOL_CONDITION[2])//얼음
        {
            Speed_Condition_AttackSpeed_down = 0;
            Speed_Condition_Move_down = 0;
        }
        if (BOOL_CONDITION[5])//감전B
        {
            if(Speed_Condition_AttackSpeed_down > 0.75f)
            {
                Speed_Condition_AttackSpeed_down = 0.75f;
            }
            if (Speed_Condition_Move_down > 0.75f)
            {
                Speed_Condition_Move_down = 0.75f;
            }
        }
        if (BOOL_CONDITION[6])//기절- 0103
        {
            Speed_Condition_AttackSpeed_down = 0;
            Speed_Condition_Move_down = 0;
        }
        if (BOOL_CONDITION[10])//poison pupple
        {
            if (Speed_Condition_AttackSpeed_down > 0.5f)
            {
                Speed_Condition_AttackSpeed_down = 0.5f;
            }
            if (Speed_Condition_Move_down > 0.5f)
            {
                Speed_Condition_Move_down = 0.5f;
            }
        }
        if (BOOL_CONDITION[11])//실명
        {
            Speed_Condition_AttackSpeed_down = 0;
            Speed_Condition_Move_down = 0;
        }
        if (BOOL_CONDITION[12])//족쇄
        {
            if (Speed_Condition_Move_down > 0.3f)
            {
                Speed_Condition_Move_down = 0.3f;
            }
        }
        if (BOOL_CONDITION[13])//수면
        {
            Speed_Condition_AttackSpeed_down = 0;
            Speed_Condition_Move_down = 0;
        }
        if (BOOL_CONDITION[15])//방감
        {
            Speed_Condition_Defense_down = 0.5f;
        }
        if (BOOL_CONDITION[16])//공감
        {
            Speed_Condition_Damage_down = 0.7f;
        }
        if (BOOL_CONDITION[17])//이속
        {
            Speed_Condition_Move_up = 1.3f;
        }
        if (BOOL_CONDITION[18])//공속
        {
            Speed_Condition_AttackSpeed_up = 1.5f;
        }
        if (BOOL_CONDITION[19])//방
        {
            Speed_Condition_Defense_up = 1.5f;
        }
        if (BOOL_CONDITION[20])//공
        {
            Speed_Condition_Damage_up = 1.3f;
        }
        if (BOOL_CONDITION[22])//cri per up
        {
            Speed_Condition_Cri_Per_up = 30f;
        }

        // Damage over time: each active id accumulates seconds and deals one tick per full second.
        // DataBaseScript computes the tick from Hp_Max, not from the hit that applied the
        // condition.
        if (BOOL_CONDITION[3])//Fire dot
        {
            Stream_Condition[3] += Time.deltaTime;
            if (Stream_Condition[3] >= 1f)
            {
                GetDamage_Fire_Dot(Hp_Max);
                Stream_Condition[3] = 0;
            }
        }
        if (BOOL_CONDITION[7])//Bloody dot
        {
            Stream_Condition[7] += Time.deltaTime;
            if (Stream_Condition[7] >= 1f)
            {
                GetDamage_Bloody_Dot(Hp_Max);
                Stream_Condition[7] = 0;
            }
        }

        if (BOOL_CONDITION[8])//Poison_Green_Dot
        {
            Stream_Condition[8] += Time.deltaTime;
            if (Stream_Condition[8] >= 1f)
            {
                GetDamage_Poison_Green_Dot(Hp_Max);
                Stream_Condition[8] = 0;
            }
        }
        if (BOOL_CONDITION[9])//Poison_Pupple_Dot
        {
            Stream_Condition[9] += Time.deltaTime;
            if (Stream_Condition[9] >= 1f)
            {
                GetDamage_Poison_Pupple_Dot(Hp_Max);
                Stream_Condition[9] = 0;
            }
        }
    }

    /// <summary>
    /// On-hit bonus damage for condition 2, derived from the landed hit by DataBaseScript. Like the
    /// other condition damage methods, it skips the dodge roll and defense, mirrors the loss into
    /// the team health and handles overkill the same way as GetDamage.
    /// </summary>
    public void GetDamage_Ice(double Damge_Get_)
    {
        if (Dead_This == false)
        {
            double Damage_This = DataBaseScript.instance.Get_Sp_2_Ice_Hit(Damge_Get_);
            Hp -= Damage_This;

            if (PlayerPrefs.GetInt("texton1") == 0)
            {
                GameObject Damage_Text_Object = Instantiate(ItemManager.instance.Sprite_Number_Condition[2], transform.position + UPPOS_2, ItemManager.instance.Sprite_Number_Condition[2].transform.rotation) as GameObject;
                Damage_Text_Object.SendMessage("SetTextData", (int)Damage_This, SendMessageOptions.DontRequireReceiver);
            }

            Minus_UI_Hp_Bar(Damage_This);

            if (Hp <= 0)
            {
                Minus_UI_Hp_Bar(Hp);
                Death_This();
            }
        }
    }
    /// <summary>
    /// Condition 4 variant of GetDamage_Ice, with its own formula and number style.
    /// </summary>
    public void GetDamage_Elect_Yello(double Damge_Get_)
    {
        if (Dead_This == false)
        {
            double Damage_This = DataBaseScript.instance.Get_Sp_4_Elect_Yello_Hit(Damge_Get_);
            Hp -= Damage_This;

            if (PlayerPrefs.GetInt("texton1") == 0)
            {
                GameObject Damage_Text_Object = Instantiate(ItemManager.instance.Sprite_Number_Condition[4], transform.position + UPPOS_2, ItemManager.instance.Sprite_Number_Condition[4].transform.rotation) as GameObject;
                Damage_Text_Object.SendMessage("SetTextData", (int)Damage_This, SendMessageOptions.DontRequireReceiver);
            }
            Minus_UI_Hp_Bar(Damage_This);

            if (Hp <= 0)
            {
                Minus_UI_Hp_Bar(Hp);
                Death_This();
            }
        }
    }
    /// <summary>
    /// Condition 5 variant of GetDamage_Ice; the same condition also caps both speeds at 0.75 in
    /// Update_State.
    /// </summary>
    public void GetDamage_Elect_Blue(double Damge_Get_)
    {
        if (Dead_This == false)
        {
            double Damage_This = DataBaseScript.instance.Get_Sp_5_Elect_Blue_Hit(Damge_Get_);
            Hp -= Damage_This;

            if (PlayerPrefs.GetInt("texton1") == 0)
            {
                GameObject Damage_Text_Object = Instantiate(ItemManager.instance.Sprite_Number_Condition[5], transform.position + UPPOS_2, ItemManager.instance.Sprite_Number_Condition[5].transform.rotation) as GameObject;
                Damage_Text_Object.SendMessage("SetTextData", (int)Damage_This, SendMessageOptions.DontRequireReceiver);
            }
            Minus_UI_Hp_Bar(Damage_This);
            if (Hp <= 0)
            {
                Minus_UI_Hp_Bar(Hp);
                Death_This();
            }
        }
    }
    /// <summary>
    /// Condition 7 on-hit damage; while that condition is active, GetDamage_Bloody_Dot also ticks
    /// every second.
    /// </summary>
    public void GetDamage_Bloody(double Damge_Get_)
    {
        if (Dead_This == false)
        {
            double Damage_This = DataBaseScript.instance.Get_Sp_7_Bloody_Hit(Damge_Get_);
            Hp -= Damage_This;

            if (PlayerPrefs.GetInt("texton1") == 0)
            {
                GameObject Damage_Text_Object = Instantiate(ItemManager.instance.Sprite_Number_Condition[7], transform.position + UPPOS_2, ItemManager.instance.Sprite_Number_Condition[7].transform.rotation) as GameObject;
                Damage_Text_Object.SendMessage("SetTextData", (int)Damage_This, SendMessageOptions.DontRequireReceiver);
            }

            Minus_UI_Hp_Bar(Damage_This);

            if (Hp <= 0)
            {
                Minus_UI_Hp_Bar(Hp);
                Death_This();
            }
        }
    }
    /// <summary>
    /// Condition 11 variant of GetDamage_Ice; the same condition also stops movement and attacks in
    /// Update_State.
    /// </summary>
    public void GetDamage_Blind(double Damge_Get_)
    {
        if (Dead_This == false)
        {
            double Damage_This = DataBaseScript.instance.Get_Sp_11_Dark_Hit(Damge_Get_);
            Hp -= Damage_This;

            if (PlayerPrefs.GetInt("texton1") == 0)
            {
                GameObject Damage_Text_Object = Instantiate(ItemManager.instance.Sprite_Number_Condition[11], transform.position + UPPOS_2, ItemManager.instance.Sprite_Number_Condition[11].transform.rotation) as GameObject;
                Damage_Text_Object.SendMessage("SetTextData", (int)Damage_This, SendMessageOptions.DontRequireReceiver);
            }
            Minus_UI_Hp_Bar(Damage_This);

            if (Hp <= 0)
            {
                Minus_UI_Hp_Bar(Hp);
                Death_This();
            }
        }
    }
    /// <summary>
    /// Condition 13 variant of GetDamage_Ice; the same condition also stops movement and attacks in
    /// Update_State.
    /// </summary>
    public void GetDamage_Sleep(double Damge_Get_)
    {
        if (Dead_This == false)
        {
            double Damage_This = DataBaseScript.instance.Get_Sp_13_Sleep_Hit(Damge_Get_);
            Hp -= Damage_This;

            if (PlayerPrefs.GetInt("texton1") == 0)
            {
                GameObject Damage_Text_Object = Instantiate(ItemManager.instance.Sprite_Number_Condition[13], transform.position + UPPOS_2, ItemManager.instance.Sprite_Number_Condition[13].transform.rotation) as GameObject;
                Damage_Text_Object.SendMessage("SetTextData", (int)Damage_This, SendMessageOptions.DontRequireReceiver);
            }
            Minus_UI_Hp_Bar(Damage_This);

            if (Hp <= 0)
            {
                Minus_UI_Hp_Bar(Hp);
                Death_This();
            }
        }
    }
    /// <summary>
    /// Condition 14 variant of GetDamage_Ice, with its own formula and number style.
    /// </summary>
    public void GetDamage_Target(double Damge_Get_)
    {
        if (Dead_This == false)
        {
            double Damage_This = DataBaseScript.instance.Get_Sp_14_Target_Hit(Damge_Get_);
            Hp -= Damage_This;

            if (PlayerPrefs.GetInt("texton1") == 0)
            {
                GameObject Damage_Text_Object = Instantiate(ItemManager.instance.Sprite_Number_Condition[14], transform.position + UPPOS_2, ItemManager.instance.Sprite_Number_Condition[14].transform.rotation) as GameObject;
                Damage_Text_Object.SendMessage("SetTextData", (int)Damage_This, SendMessageOptions.DontRequireReceiver);
            }


            Minus_UI_Hp_Bar(Damage_This);

            if (Hp <= 0)
            {
                Minus_UI_Hp_Bar(Hp);
                Death_This();

            }
        }
    }

    /// <summary>
    /// Tick called by Update_State once per second while condition 3 is active. It receives Hp_Max,
    /// so the tick scales with maximum health, and condition 21 does not zero it.
    /// </summary>
    public void GetDamage_Fire_Dot(double Damge_Get_)
    {
        if (Dead_This == false)
        {
            Vector3 Fire_Dot_Pos = transform.position;
            double Damage_This = DataBaseScript.instance.Get_Sp_3_Fire_Dot(Damge_Get_);
            Hp -= Damage_This;
            if (PlayerPrefs.GetInt("texton1") == 0)
            {
                GameObject Damage_Text_Object = Instantiate(ItemManager.instance.Sprite_Number_Condition[3], transform.position + UPPOS_2, ItemManager.instance.Sprite_Number_Condition[3].transform.rotation) as GameObject;
                Damage_Text_Object.SendMessage("SetTextData", (int)Damage_This, SendMessageOptions.DontRequireReceiver);
            }

            Minus_UI_Hp_Bar(Damage_This);

            if (Hp <= 0)
            {
                Minus_UI_Hp_Bar(Hp);
                Death_This();
            }
        }
    }
    /// <summary>
    /// Bleed tick for condition 7, same bookkeeping as GetDamage_Fire_Dot.
    /// </summary>
    public void GetDamage_Bloody_Dot(double Damge_Get_)
    {
        if (Dead_This == false)
        {
            Vector3 Bloody_Dot_Pos = transform.position;
            double Damage_This = DataBaseScript.instance.Get_Sp_7_Bloody_Dot(Damge_Get_);
            Hp -= Damage_This;
            if (PlayerPrefs.GetInt("texton1") == 0)
            {
                GameObject Damage_Text_Object = Instantiate(ItemManager.instance.Sprite_Number_Condition[7], transform.position + UPPOS_2, ItemManager.instance.Sprite_Number_Condition[7].transform.rotation) as GameObject;
                Damage_Text_Object.SendMessage("SetTextData", (int)Damage_This, SendMessageOptions.DontRequireReceiver);
            }


            Minus_UI_Hp_Bar(Damage_This);

            if (Hp <= 0)
            {
                Minus_UI_Hp_Bar(Hp);
                Death_This();
            }
        }
    }
    /// <summary>
    /// Tick for condition 8, same bookkeeping as GetDamage_Fire_Dot.
    /// </summary>
    public void GetDamage_Poison_Green_Dot(double Damge_Get_)
    {
        if (Dead_This == false)
        {
            Vector3 Poison_Green_Pos = transform.position;
            double Damage_This = DataBaseScript.instance.Get_Sp_8_Poison_Green_Dot(Damge_Get_);
            Hp -= Damage_This;
            if (PlayerPrefs.GetInt("texton1") == 0)
            {
                GameObject Damage_Text_Object = Instantiate(ItemManager.instance.Sprite_Number_Condition[8], transform.position + UPPOS_2, ItemManager.instance.Sprite_Number_Condition[8].transform.rotation) as GameObject;
                Damage_Text_Object.SendMessage("SetTextData", (int)Damage_This, SendMessageOptions.DontRequireReceiver);
            }


            Minus_UI_Hp_Bar(Damage_This);

            if (Hp <= 0)
            {
                Minus_UI_Hp_Bar(Hp);
                Death_This();
            }
        }
    }
    /// <summary>
    /// Tick for condition 9, shown with number style 9. Condition 10, not 9, is the one that
    /// applies the 0.5 slow.
    /// </summary>
    public void GetDamage_Poison_Pupple_Dot(double Damge_Get_)
    {
        if (Dead_This == false)
        {
            Vector3 Poison_Pupple_Pos = transform.position;
            double Damage_This = DataBaseScript.instance.Get_Sp_8_Poison_Pupple_Dot(Damge_Get_);
            Hp -= Damage_This;

            if (PlayerPrefs.GetInt("texton1") == 0)
            {
                GameObject Damage_Text_Object = Instantiate(ItemManager.instance.Sprite_Number_Condition[9], transform.position + UPPOS_2, ItemManager.instance.Sprite_Number_Condition[9].transform.rotation) as GameObject;
                Damage_Text_Object.SendMessage("SetTextData", (int)Damage_This, SendMessageOptions.DontRequireReceiver);
            }


            Minus_UI_Hp_Bar(Damage_This);
            if (Hp <= 0)
            {
                Minus_UI_Hp_Bar(Hp);
                Death_This();
            }
        }
    }
    /// <summary>
    /// Picks the nearest object tagged ENEMYMM each time it runs. Only a strictly closer enemy
    /// replaces the current pick, so on ties the first one found wins. Finding one switches to
    /// state 1 and restarts the one-second retarget countdown; with no enemies, Target and State
    /// stay unchanged.
    /// </summary>
    void UpdateTarget()
    {
        Enemys = GameObject.FindGameObjectsWithTag("ENEMYMM");
        float TargetDistanceMin = Mathf.Infinity;
        GameObject GoTarget = null;
        foreach (GameObject enemy_this in Enemys)
        {
            float distanceToenemy = Vector2.Distance(transform.position, enemy_this.transform.position);
            if (TargetDistanceMin > distanceToenemy)
            {
                TargetDistanceMin = distanceToenemy;
                GoTarget = enemy_this;
                Target = GoTarget.transform;
                State = 1;
                Time_Stream_Reset_Target = 1f;
            }
        }
    }
    void Serching()
    {
        UpdateTarget();
    }
    /// <summary>
    /// After a normal attack, a CRAZY_PHY percent chance, rolled from 1 to 100, of a bonus attack
    /// 0.25 seconds later.
    /// </summary>
    void Crazy_Attack()
    {
        int RandCrazy = UnityEngine.Random.Range(1, 101);
        if (RandCrazy <= CRAZY_PHY)
        {
            StartCoroutine("Wait_CrazyAttack");
        }
    }
    IEnumerator Wait_CrazyAttack()
    {
        Instantiate(ItemManager.instance.EF_Passive[0], Bim_Pos.transform.position, transform.rotation);
        yield return new WaitForSeconds(0.25f);
        // The bonus fires only if the monster is in state 2 at that moment. Update_State_Mergemon
        // sets state 0 right after Attack_go, so the monster must have re-entered attack range
        // within those 0.25 seconds.
        if ((Target != null) && (State == 2) && (DataStreamManager.instance.InBattle))
        {
            Set_Send_Bim_Check_Data();

            ANI_MON.SetTrigger("attack");
            if (!Melee)
            {
                LookAt2D(Target.transform);
                Instantiate(FX_Slash, Bim_Pos.transform.position, transform.rotation);
                GameObject Obj_Bim = Instantiate(BIM, Bim_Pos.transform.position, Bim_Pos.transform.rotation) as GameObject;
                Obj_Bim.SendMessage("SET_DAMAGE", send_bim_data_end, SendMessageOptions.RequireReceiver);
            }
            else
            {
                Ins_MeleeAttack_Pos = ((Target.transform.position - transform.position) * 0.7f);
                Pos_MeleeAttack = transform.position + Ins_MeleeAttack_Pos;

                Instantiate(FX_Slash, Pos_MeleeAttack, transform.rotation);
                GameObject Obj_Bim = Instantiate(BIM, Pos_MeleeAttack, transform.rotation) as GameObject;
                Obj_Bim.SendMessage("SET_DAMAGE", send_bim_data_end, SendMessageOptions.RequireReceiver);
            }
        }
    }
    /// <summary>
    /// With a CRAZY_MAGIC percent chance, leaves the skill half a second from ready:
    /// SKILL_P_PERSENT 10 sets the charge to 9.5.
    /// </summary>
    void Crazy_Magic()
    {
        int RandCrazy = UnityEngine.Random.Range(1, 101);

        if (RandCrazy <= CRAZY_MAGIC)
        {
            Instantiate(ItemManager.instance.EF_Passive[1], Bim_Pos.transform.position, transform.rotation);
            SKILL_P_STREAM = SKILL_P_PERSENT - 0.5f;
        }
    }
    /// <summary>
    /// Fires one attack with the buffed payload, only while a target exists, the state is 2 and a
    /// battle is running.
    /// </summary>
    public void Attack_go()
    {
        if ((Target != null) && (State == 2) && (DataStreamManager.instance.InBattle))
        {
            Set_Send_Bim_Check_Data();

            ANI_MON.SetTrigger("attack");
            if (!Melee)
            {
                LookAt2D(Target.transform);
                Instantiate(FX_Slash, Bim_Pos.transform.position, transform.rotation);
                GameObject Obj_Bim = Instantiate(BIM, Bim_Pos.transform.position, Bim_Pos.transform.rotation) as GameObject;
                Obj_Bim.SendMessage("SET_DAMAGE", send_bim_data_end, SendMessageOptions.RequireReceiver);
            }
            else
            {
                // Melee hits spawn 70 percent of the way to the target: a target 2 units to the
                // right puts the hit 1.4 units to the right.
                Ins_MeleeAttack_Pos = ((Target.transform.position - transform.position) * 0.7f);
                Pos_MeleeAttack = transform.position + Ins_MeleeAttack_Pos;

                Instantiate(FX_Slash, Pos_MeleeAttack, transform.rotation);
                GameObject Obj_Bim = Instantiate(BIM, Pos_MeleeAttack, transform.rotation) as GameObject;
                Obj_Bim.SendMessage("SET_DAMAGE", send_bim_data_end, SendMessageOptions.RequireReceiver);
            }
            Crazy_Attack();
        }
    }
    /// <summary>
    /// When Star_This is positive, triggers the skill with a SKILL_P_PERSENT percent chance, rolled
    /// from 1 to 100, without touching the charge.
    /// </summary>
    void check_sk_passive()
    {
        if (Star_This > 0)
        {
            SKILL_P_PERSENT_RANDOM = UnityEngine.Random.Range(1, 101);

            if (SKILL_P_PERSENT >= SKILL_P_PERSENT_RANDOM)
            {
                toskill_ult_passive();
            }
        }
    }
    /// <summary>
    /// Only monster types 12 and up use the skill, only during battle and only when fully charged.
    /// The charge resets to 0 before Crazy_Magic may refill most of it.
    /// </summary>
    void Use_Skill()
    {
        if ((index_this >= 12) && DataStreamManager.instance.InBattle)
        {
            if (SKILL_P_PERSENT <= SKILL_P_STREAM)
            {
                toskill_ult_passive();
                SKILL_P_STREAM = 0;
                //Crazy Passive - Magic
                Crazy_Magic();
            }
        }
    }
    public void toskill_ult_passive()
    {
        ANI_MON.SetTrigger("attack");
        StartCoroutine("WaitSkill_Passive");
    }
    /// <summary>
    /// Shows the skill text on the active UI and plays the ping effect for this element. After 0.4
    /// seconds it spawns SKILL at Bim_Pos with the unbuffed skill payload.
    /// </summary>
    IEnumerator WaitSkill_Passive()
    {
        if(DataStreamManager.instance.InLobby)
        {
            UIEF_W_Script.instance.textup_skill(index_this);
        }
        else
        {
            UIEF_Battle_Script.instance.textup_skill(index_this);
        }
        Instantiate(ItemManager.instance.EF_PING[Index_Elemental], transform.position, transform.rotation);
        yield return new WaitForSeconds(0.4f);
        GameObject Obj_SKILL = Instantiate(SKILL, Bim_Pos.transform.position, transform.rotation) as GameObject;
        Obj_SKILL.SendMessage("SET_DAMAGE", send_skill_data, SendMessageOptions.DontRequireReceiver);
    }
    /// <summary>
    /// The angle points from the target back toward the monster, and adding 180 turns it to face
    /// the target. For a target straight to the right, atan2 gives 180, plus 180 is 360, which is 0
    /// and faces +x.
    /// </summary>
    void LookAt2D(Transform _Target)
    {
        float atan;
        atan = Mathf.Atan2(transform.position.y - _Target.position.y, transform.position.x - _Target.position.x) * Mathf.Rad2Deg;
        Bim_Pos.transform.rotation = Quaternion.Euler(new Vector3(0, 0, atan+180));
    }
    /// <summary>
    /// Walks toward Target until within AttackRange, then switches to state 2. After one second of
    /// walking, or if Target is lost, it returns to state 0 to search again.
    /// </summary>
    void Moving()
    {
        if (Target != null)
        {
            if (Time_Stream_Reset_Target > 0f)
            {
                Time_Stream_Reset_Target -= Time.deltaTime;
                if (!Melee)
                {
                    LookAt2D(Target.transform);
                }
                if (Vector2.Distance(transform.position, Target.position) <= AttackRange)
                {
                    State = 2;
                }
                else
                {
                    // Moves only along x in local space, at the base speed times both movement
                    // multipliers, so a full-stop condition halts it. The vertical gap is never
                    // closed, so state 2 is reached only when it is within AttackRange.
                    if (Target.position.x > transform.position.x)
                    {
                        transform.Translate(Vector3.right * Speed * Speed_Condition_Move_up * Speed_Condition_Move_down * Time.deltaTime);
                    }
                    else
                    {
                        transform.Translate(Vector3.left * Speed * Speed_Condition_Move_up * Speed_Condition_Move_down* Time.deltaTime);
                    }
                }
            }
            else
            {
                State = 0;
            }
        }
        else
        {
            State = 0;
        }
    }
    /// <summary>
    /// Lowers the current team health on the battle script that matches the lobby flag. Damage,
    /// overkill correction and heal overflow all pass through here.
    /// </summary>
    void Minus_UI_Hp_Bar(double minus_)
    {
        if (DataStreamManager.instance.InLobby)
        {
            GameScript_Lobby_Battle.instance.Now_Hp_Player -= minus_;
        }
        else
        {
            GameScript_Adv_Battle.instance.Now_Hp_Player -= minus_;
        }
    }
    /// <summary>
    /// Counterpart of Minus_UI_Hp_Bar, used only by GetHeal before the overflow is taken back.
    /// </summary>
    void Plus_UI_Hp_Bar(double plus_)
    {
        if (DataStreamManager.instance.InLobby)
        {
            GameScript_Lobby_Battle.instance.Now_Hp_Player += plus_;
        }
        else
        {
            GameScript_Adv_Battle.instance.Now_Hp_Player += plus_;
        }
    }
}
