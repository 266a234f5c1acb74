/*
 * Moves player progress between the DataManager gameData singleton and this lobby's working
 * fields, keeps lobby labels and bars current every frame, and handles picking up, dropping,
 * hatching and merging merge monsters. PlayerData_Load copies saved values into fields and then
 * calls LoadData_First_Mergemon, which spawns field monsters from saved slots and hands the layout
 * to the battle script. PlayerData_Save writes the fields back, adds the elapsed Stream_Time to
 * the play-time totals, copies monster slots through SaveData_Mergemon and then persists through
 * DataManager.SaveData. Spawned monsters share two parallel arrays, Index_MM_Normal and
 * OB_MM_Normal_Merge, at a slot from Empty_Index_MM, and learn their slot and target position
 * through SendMessage.
 */
using UnityEngine;
using Kit;		// Forest Package
using Coffee.UIEffects;			// UI 이펙트
using AdUnion;					// 광고유니온 사용
using JsonFx.Json;				// JsonFx 사용
using System.IO;                // FileStream 사용
using System;                   //Sting 쓸때 Parse 사용

public partial class GameScript_Lobby_MMS : MonoBehaviour
{
    void PlayerData_Load()
    {
        // Currencies and counters are copied into working fields; the UI and the rest of the class
        // change these fields, and PlayerData_Save writes them back.
        LV = Singleton<DataManager>.Instance.gameData.playerLevel;
        EXP = Singleton<DataManager>.Instance.gameData.playerExp;
        GOLD = Singleton<DataManager>.Instance.gameData.Gold;
        GEM = Singleton<DataManager>.Instance.gameData.Gem;
        MILEAGE = Singleton<DataManager>.Instance.gameData.Mileage;
        RUBY = Singleton<DataManager>.Instance.gameData.Ruby;
        SOULSTONE = Singleton<DataManager>.Instance.gameData.SoulStone;
        // Only elemental stone slots 1 to 5 are copied here and in PlayerData_Save, and only these
        // are labelled in SetUI_Material; slot 0 is not touched.
        Elemental_Stone[1] = Singleton<DataManager>.Instance.gameData.Stone_Elemental[1];
        Elemental_Stone[2] = Singleton<DataManager>.Instance.gameData.Stone_Elemental[2];
        Elemental_Stone[3] = Singleton<DataManager>.Instance.gameData.Stone_Elemental[3];
        Elemental_Stone[4] = Singleton<DataManager>.Instance.gameData.Stone_Elemental[4];
        Elemental_Stone[5] = Singleton<DataManager>.Instance.gameData.Stone_Elemental[5];

        // The tower stage to show is one past the highest cleared floor, capped at 50 below; e.g.
        // a saved Max_Tower of 50 gives 51, which is clipped to 50.
        NowStage_Tower[0] = Singleton<DataManager>.Instance.gameData.Max_Tower[0] + 1;
        NowStage_Tower[1] = Singleton<DataManager>.Instance.gameData.Max_Tower[1] + 1;
        NowStage_Tower[2] = Singleton<DataManager>.Instance.gameData.Max_Tower[2] + 1;

        if (NowStage_Tower[0] > 50) NowStage_Tower[0] = 50;
        if (NowStage_Tower[1] > 50) NowStage_Tower[1] = 50;
        if (NowStage_Tower[2] > 50) NowStage_Tower[2] = 50;

        // Cleared floors are kept separately and are not capped.
        NowCleared_Tower[0] = Singleton<DataManager>.Instance.gameData.Max_Tower[0];
        NowCleared_Tower[1] = Singleton<DataManager>.Instance.gameData.Max_Tower[1];
        NowCleared_Tower[2] = Singleton<DataManager>.Instance.gameData.Max_Tower[2];


        // Fixed loop bounds: 10 crystals, 50 rare eggs, 10 gifts, 6 skill cooldowns and 4 tickets,
        // the same counts PlayerData_Save writes back.
        for (int i = 0; i < 10; i++)
        {
            Cristacl[i] = Singleton<DataManager>.Instance.gameData.Cristal[i];
        }
        for (int i = 0; i < 50; i++)
        {
            RARE_EGG[i] = Singleton<DataManager>.Instance.gameData.Rare_Egg[i];
        }
        for (int i = 0; i < 10; i++)
        {
            GIFT[i] = Singleton<DataManager>.Instance.gameData.Gift[i];
        }
        for (int i = 0; i < 6; i++)
        {
            // Restoring cooldown progress lets Set_Stream keep filling each skill bar from where
            // it stood at save time.
            Coldtime_Skill_Stream[i] = Singleton<DataManager>.Instance.gameData.Skill_Coldtime_Stream[i];
        }
        for (int i = 0; i < 4; i++)
        {
            Ticket[i] = Singleton<DataManager>.Instance.gameData.Ticket[i];
        }
        Ticket_Tower = Singleton<DataManager>.Instance.gameData.Ticket_Tower;
        Ticket_FastMove = Singleton<DataManager>.Instance.gameData.Ticket_FastMove;

        // A saved stage of zero or below is raised to 1, so new save data starts at stage 1.
        NOW_STAGE = Singleton<DataManager>.Instance.gameData.Now_Stage;
        if (NOW_STAGE <= 0)
            NOW_STAGE = 1;

        // Loads the normal and rare monster caps that SetUI_Stream shows as "now / max".
        Get_Data_Egg();


        // Cleared here; LoadData_First_Mergemon sets it again from the loaded rare indices.
        NOW_MERGEMON_RARE = 0;

        LoadData_First_Mergemon();

        // Must run after LoadData_First_Mergemon so that Index_MM_Rare holds loaded values; it
        // takes the value in rare slot 0.
        State_Mergemon_T_Select_Numb = Index_MM_Rare[0];
    }

    void LoadData_First_Mergemon()
    {
        // Each normal slot gets its saved index and position; a position outside the play area is
        // replaced before use.
        for (int i = 0; i < Index_MM_Normal.Length; i++)
        {
            Index_MM_Normal[i] = Singleton<DataManager>.Instance.gameData.Index_MM_Normal[i];
            Vector3 saved_pos = new Vector3(Singleton<DataManager>.Instance.gameData.Pos_MM_Normal_x[i], Singleton<DataManager>.Instance.gameData.Pos_MM_Normal_y[i], 0);

            // Valid area is x from -11 to 11 and y from -19 to -6.6; anything else becomes a
            // random point near x 0, y -12 to -14. E.g. a saved (0, 0) has y above -6.6, so it is
            // moved.
            if (saved_pos.x < -11 || saved_pos.x > 11 || saved_pos.y > -6.6f || saved_pos.y < -19)
            {
                saved_pos = new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-12f, -14f), 0);
            }

            // The corrected position is stored, so the next SaveData_Mergemon writes it back
            // instead of the out-of-range one.
            Pos_MM_Normal[i] = saved_pos;

            // Index 0 marks an empty slot: no object is made, but its position is still kept and
            // saved.
            if (Index_MM_Normal[i] != 0)
            {
                // The slot's index selects the prefab in ItemManager's OB_Merge_Mon list, so the
                // same number acts as the monster's tier.
                OB_MM_Normal_Merge[i] = Instantiate(ItemManager.instance.OB_Merge_Mon[Index_MM_Normal[i]], Pos_MM_Normal[i], transform.rotation) as GameObject;
                // DontRequireReceiver means a prefab without a Set_Index or SetPos_Vec3 handler
                // raises no error.
                OB_MM_Normal_Merge[i].SendMessage("Set_Index", i, SendMessageOptions.DontRequireReceiver);
                OB_MM_Normal_Merge[i].SendMessage("SetPos_Vec3", Pos_MM_Normal[i], SendMessageOptions.DontRequireReceiver);
            }
        }

        // The normal count is recomputed only after every slot has been filled.
        NOW_MERGEMON_NORMAL = Check_Number_Normal_Mergemon();

        for (int i = 0; i < Index_MM_Rare.Length; i++)
        {
            Index_MM_Rare[i] = Singleton<DataManager>.Instance.gameData.Index_MM_Rare[i];
        }
        // Rare count comes from DataBaseScript using the freshly loaded rare index array.
        NOW_MERGEMON_RARE = DataBaseScript.instance.Get_Length_With_Array_Not_0(Index_MM_Rare);

        // The battle script receives the stage and both arrays only after they are filled; calling
        // it earlier would pass the previous contents.
        GameScript_Lobby_Battle.instance.SetWave_Setting(NOW_STAGE, Index_MM_Normal, Index_MM_Rare);
    }

    public void SaveData_Mergemon()
    {
        // Copies slots into gameData only; nothing is written to storage until PlayerData_Save
        // calls DataManager.SaveData after this.
        for (int i = 0; i < Index_MM_Normal.Length; i++)
        {
            Singleton<DataManager>.Instance.gameData.Index_MM_Normal[i] = Index_MM_Normal[i];
            Singleton<DataManager>.Instance.gameData.Pos_MM_Normal_x[i] = Pos_MM_Normal[i].x;
            Singleton<DataManager>.Instance.gameData.Pos_MM_Normal_y[i] = Pos_MM_Normal[i].y;
        }

        for (int i = 0; i < Index_MM_Rare.Length; i++)
        {
            Singleton<DataManager>.Instance.gameData.Index_MM_Rare[i] = Index_MM_Rare[i];
        }

        // Rare count is recomputed after the copy, the same way as at load.
        NOW_MERGEMON_RARE = DataBaseScript.instance.Get_Length_With_Array_Not_0(Index_MM_Rare);
    }

    public void Get_Data_Egg()
    {
        // Caps come from DataBaseScript and can change between calls, so this can be called again
        // to refresh them.
        MAX_MERGEMON_NORMAL = DataBaseScript.instance.Now_Max_Normal_Mergemon();
        MAX_MERGEMON_RARE = DataBaseScript.instance.Now_Max_Rare_Mergemon();
    }

    public void PlayerData_Save()
    {
        Singleton<DataManager>.Instance.gameData.playerLevel = LV;
        Singleton<DataManager>.Instance.gameData.playerExp = EXP;
        Singleton<DataManager>.Instance.gameData.Gold = GOLD;
        Singleton<DataManager>.Instance.gameData.Gem = GEM;
        Singleton<DataManager>.Instance.gameData.Mileage = MILEAGE;
        Singleton<DataManager>.Instance.gameData.Ruby = RUBY;
        Singleton<DataManager>.Instance.gameData.SoulStone = SOULSTONE;

        // The current stage is always stored, while the best stage below only ever rises.
        Singleton<DataManager>.Instance.gameData.Now_Stage = NOW_STAGE;

        // Best stage is kept per element, chosen by NOW_STAGE_ELEMENTAL; e.g. best 12 with current
        // 9 stays 12, current 15 raises it to 15.
        if (Singleton<DataManager>.Instance.gameData.Max_Stage[Singleton<DataManager>.Instance.gameData.NOW_STAGE_ELEMENTAL] < NOW_STAGE)
            Singleton<DataManager>.Instance.gameData.Max_Stage[Singleton<DataManager>.Instance.gameData.NOW_STAGE_ELEMENTAL] = NOW_STAGE;

        Singleton<DataManager>.Instance.gameData.Stone_Elemental[1] = Elemental_Stone[1];
        Singleton<DataManager>.Instance.gameData.Stone_Elemental[2] = Elemental_Stone[2];
        Singleton<DataManager>.Instance.gameData.Stone_Elemental[3] = Elemental_Stone[3];
        Singleton<DataManager>.Instance.gameData.Stone_Elemental[4] = Elemental_Stone[4];
        Singleton<DataManager>.Instance.gameData.Stone_Elemental[5] = Elemental_Stone[5];


        for (int i = 0; i < 10; i++)
        {
            Singleton<DataManager>.Instance.gameData.Cristal[i] = Cristacl[i];
        }
        for (int i = 0; i < 50; i++)
        {
            Singleton<DataManager>.Instance.gameData.Rare_Egg[i] = RARE_EGG[i];
        }


        for (int i = 0; i < 10; i++)
        {
            Singleton<DataManager>.Instance.gameData.Gift[i] = GIFT[i];
        }


        for (int i = 0; i < 4; i++)
        {
            Singleton<DataManager>.Instance.gameData.Ticket[i] = Ticket[i];
        }
        Singleton<DataManager>.Instance.gameData.Ticket_Tower = Ticket_Tower;
        Singleton<DataManager>.Instance.gameData.Ticket_FastMove = Ticket_FastMove;

        // Stream_Time seconds, gathered by Set_Stream, are cut to an int and added to both
        // play-time totals, then cleared so the same time is not added again on the next save;
        // e.g. 3.9 s adds 3 and the 0.9 is dropped.
        DataStreamManager.instance.Save_Time_Data();
        Singleton<DataManager>.Instance.gameData.Infor_PlayTime += (int)Stream_Time;
        Singleton<DataManager>.Instance.gameData.Total_PlayTime += (int)Stream_Time;
        Stream_Time = 0;

        // The egg count lives in DataStreamManager, so it is read from there instead of a field of
        // this class.
        Singleton<DataManager>.Instance.gameData.Now_Egg = DataStreamManager.instance.NowEgg;


        for (int i = 0; i < 6; i++)
        {
            Singleton<DataManager>.Instance.gameData.Skill_Coldtime_Stream[i] = Coldtime_Skill_Stream[i];
        }

        // Monster slots must reach gameData before SaveData so the saved data includes them.
        SaveData_Mergemon();
        Singleton<DataManager>.Instance.SaveData();
        // Checked after saving, against the gem total just written.
        Check_Max_Gem();
    }

    /// <summary>
    /// When the saved gem count is at or above DataBaseScript.MAX_GEM, a message is logged and the
    /// application is closed.
    /// </summary>
    void Check_Max_Gem()
    {
        if(Singleton<DataManager>.Instance.gameData.Gem >= DataBaseScript.instance.MAX_GEM)
        {
            Debug.Log("Error Bug user");
            Application.Quit();
        }
    }

    public void SetUI_Ticket()
    {
        // Called every frame from Update; with State_UI 8 the ticket panel is refreshed, otherwise
        // on the main lobby state only the fast move ticket is.
        if(State_UI == 8)
        {
            for (int i = 0; i < 4; i++)
            {
                // Each label reads "count / max (timer)", with the timer's seconds turned into
                // text by SecondToTime.
                Label_Ticket[i].text = Ticket[i].ToString() + " / " + DataStreamManager.instance.Max_Ticket[i].ToString() + " (" + DataBaseScript.instance.SecondToTime((int)(DataStreamManager.instance.Time_TICKET_T[i])) + ")";
            }
            Label_Ticket_Tower.text = Ticket_Tower.ToString() + " / " + DataStreamManager.instance.Max_TOWER_Ticket.ToString() + " (" + DataBaseScript.instance.SecondToTime((int)(DataStreamManager.instance.Time_TOWER_TICKET_T)) + ")";
        }
        else if(State_All == 0)
        {
            Label_Ticket_FastMove.text = string.Empty + Ticket_FastMove.ToString() + " / " + DataStreamManager.instance.Max_FASTMOVE_Ticket.ToString();
            // The bar fills as the refill timer runs down; e.g. max 600 and 150 left gives (600 -
            // 150) / 600 = 0.75.
            Sprite_Bar_FastMove.fillAmount = (DataStreamManager.instance.Time_Max_FASTMOVE_Ticket - DataStreamManager.instance.Time_FASTMOVE_TICKET_T) / DataStreamManager.instance.Time_Max_FASTMOVE_Ticket;

            // The glow shows only while at least one fast move ticket is left.
            if(Ticket_FastMove > 0)
            {
                EF_FastMove_On.SetActive(true);
            }
            else
            {
                EF_FastMove_On.SetActive(false);
            }
        }
    }

    public void SetUI_Material()
    {
        // All counts pass through DataBaseScript's number formatter before display.
        Label_Gold.text = string.Empty + DataBaseScript.instance.Get_String_Number_Gold(GOLD);
        Label_Gem.text = string.Empty + DataBaseScript.instance.Get_String_Number_Gold(GEM);
        Label_Ruby.text = string.Empty + DataBaseScript.instance.Get_String_Number_Gold(RUBY);
        for (int i = 1; i < 6; i++)
        {
            Label_Elemental_Stone[i].text = string.Empty + DataBaseScript.instance.Get_String_Number_Gold(Elemental_Stone[i]);
        }
        // Only crystal kinds 3, 4 and 5 have labels.
        Label_Cristal_3.text = string.Empty + DataBaseScript.instance.Get_String_Number_Gold(Cristacl[3]);
        Label_Cristal_4.text = string.Empty + DataBaseScript.instance.Get_String_Number_Gold(Cristacl[4]);
        Label_Cristal_5.text = string.Empty + DataBaseScript.instance.Get_String_Number_Gold(Cristacl[5]);

        Label_Mileage.text = string.Empty + DataBaseScript.instance.Get_String_Number_Gold(MILEAGE);

        Label_Lv.text = string.Empty + LV;
        Now_Exp = (float)EXP;
        Need_Exp = DataBaseScript.instance.Need_Exp(LV);
        // Fill is current exp over the exp needed for this level; e.g. 30 of 120 gives 0.25.
        Sprite_Bar_Exp.fillAmount = Now_Exp / Need_Exp;
    }

    public void GetExp(int get_exp_)
    {
        // The raw amount is first scaled by DataBaseScript according to the player's level.
        int get_exp = DataBaseScript.instance.Get_Exp_by_PlayerLv(get_exp_);
        EXP += get_exp;

        // At most one level is gained per call; the remainder carries over and is checked against
        // the new level's need on the next call. E.g. need 100 and exp 250 ends as level +1 with
        // 150 exp.
        if (EXP >= DataBaseScript.instance.Need_Exp(LV))
        {
            EXP -= DataBaseScript.instance.Need_Exp(LV);
            // The level-up message receives the level before it is raised.
            EffectManager.instance.SystemMessage_Lvup(LV);
            LV += 1;


            // From the battle unlock level on, each of the four tickets is filled to its maximum
            // if below it; counts above the maximum are left alone.
            if(LV >= Unlock_Lv_Manager.instance.LV_8_BATTLE_BTN)
            {
                if (Ticket[0] < DataBaseScript.instance.MAX_TICKET_1())
                {
                    Ticket[0] = DataBaseScript.instance.MAX_TICKET_1();
                }
                if (Ticket[1] < DataBaseScript.instance.MAX_TICKET_2())
                {
                    Ticket[1] = DataBaseScript.instance.MAX_TICKET_2();
                }
                if (Ticket[2] < DataBaseScript.instance.MAX_TICKET_3())
                {
                    Ticket[2] = DataBaseScript.instance.MAX_TICKET_3();
                }

                if (Ticket[3] < DataBaseScript.instance.MAX_TICKET_4())
                {
                    Ticket[3] = DataBaseScript.instance.MAX_TICKET_4();
                }
                // The tower ticket is filled only on the exact unlock level, not on later
                // level-ups.
                if (LV == Unlock_Lv_Manager.instance.LV_8_BATTLE_BTN)
                {
                    Ticket_Tower = DataBaseScript.instance.MAX_TICKET_TOWER();
                }
            }
            // A level-up is saved at once, then lobby icons, unlocked buttons, the tutorial hint,
            // achievements and the shop goal pack are rechecked for the new level.
            PlayerData_Save();
            Lobby_UI_Script.instance.Check_Red_Icon();
            Lobby_UI_Script.instance.Check_Btn_Unlock();
            Check_Lv_0_Finger();
            Check_Lvup_Achieve(LV);


            Shop_Script.instance.Check_GoalPack_UI();
        }
        // Labels refresh whether or not a level was gained.
        SetUI_Material();
    }

    void Check_Lvup_Achieve(int lv_)
    {
        // Tests the LV field, which GetExp has just raised; levels 5, 10, 15, 20 and 25 report
        // achievements 0 to 4, and other levels report none.
        if (LV == 5)
        {
            SocialManager.instance.AchieveEnd(0);//1. 5레벨 업적
        }
        else if (LV == 10)
        {
            SocialManager.instance.AchieveEnd(1);//2. 10레벨 업적
        }
        else if (LV == 15)
        {
            SocialManager.instance.AchieveEnd(2);//3. 15레벨 업적
        }
        else if (LV == 20)
        {
            SocialManager.instance.AchieveEnd(3);//4. 20레벨 업적
        }
        else if (LV == 25)
        {
            SocialManager.instance.AchieveEnd(4);//5. 25레벨 업적
        }
    }

    public void GetGold(int gold_)
    {
        // Kept in memory and shown only; it is written to storage at the next PlayerData_Save.
        GOLD += gold_;
        SetUI_Material();

        Ani_Gold.Play();
    }

    public void GetGem_NotSave(int gem_)
    {
        // The _NotSave variants change memory and labels only; GetGem and GetRuby below also save.
        GEM += gem_;
        SetUI_Material();

        Ani_Gem.Play();
    }

    public void GetRuby_NotSave(double getruby_)
    {
        RUBY += getruby_;
        SetUI_Material();
    }

    public void GetSoulstone_NotSave(double getsoulstone_)
    {
        SOULSTONE += getsoulstone_;
        SetUI_Material();
    }

    /// <summary>
    /// Saving comes before the label refresh, so Check_Max_Gem sees the new gem total.
    /// </summary>
    public void GetGem(int gem_)
    {
        GEM += gem_;
        PlayerData_Save();
        SetUI_Material();

        Ani_Gem.Play();
    }

    public void GetRuby(double getruby_)
    {
        RUBY += getruby_;
        PlayerData_Save();
        SetUI_Material();
    }

    void Update()
    {
        // Input runs first, so an object picked up this frame is moved in the same frame.
        CheckRay();

        if (Drag_Ob)
        {
            MoveOb();
        }


        // Timers advance before the labels that show them are rebuilt.
        Set_Stream();
        SetUI_Stream();

        Update_BackBtn();

        SetUI_Ticket();//22.07.04
    }

    void Update_BackBtn()
    {
        // Escape switches between State_All 0 and 2 and goes from the IG_UI state back to 0; other
        // states ignore it.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (State_All == 0)
            {
                State_All = 2;
                SetUI();
            }
            else if(State_All == (int)UI_TYPE.IG_UI)
            {
                State_All = 0;
                SetUI();
            }
            else if (State_All == 2)
            {
                State_All = 0;
                SetUI();
            }
        }
    }


    void Set_Stream()
    {
        // Time gathered here is added to the play-time totals by PlayerData_Save.
        Stream_Time += Time.deltaTime;

        // Only skills 1 to 5 are advanced; slot 0 is saved and loaded but not ticked here.
        for (int i = 1; i < 6; i++)
        {
            // While charging, the bar shows progress over cooldown with a grey icon and the ready
            // marker off; e.g. 3 of 12 seconds gives 0.25.
            if (Coldtime_Skill_Stream[i] < Coldtime_Skill[i])
            {
                Coldtime_Skill_Stream[i] += Time.deltaTime;
                Sprite_Bar_Trainer_Skill[i].fillAmount = Coldtime_Skill_Stream[i] / Coldtime_Skill[i];

                Sprite_Trainer_Skill_Icon[i].color = Color.gray;

                TRAINER_SKILL_ON[i].SetActive(false);
            }
            else
            {
                // Once full, progress is held at the cooldown value so it stops growing, and the
                // icon turns white with the ready marker on.
                Coldtime_Skill_Stream[i] = Coldtime_Skill[i];
                Sprite_Bar_Trainer_Skill[i].fillAmount = 1f;

                Sprite_Trainer_Skill_Icon[i].color = Color.white;

                TRAINER_SKILL_ON[i].SetActive(true);
            }
        }

    }

    void SetUI_Stream()
    {
        Label_Egg.text = DataStreamManager.instance.NowEgg + " / " + DataStreamManager.instance.MaxEgg;   //Ex) 3 / 4

        // Shows egg production progress; when eggs are at or above the maximum the bar is forced
        // full whatever the timer holds.
        Bar_Egg_Make.fillAmount = DataStreamManager.instance.TimeMakeEgg_Stream / DataStreamManager.instance.TimeMakeEgg;
        if (DataStreamManager.instance.NowEgg >= DataStreamManager.instance.MaxEgg)
        {
            Bar_Egg_Make.fillAmount = 1;
        }

        Label_Normal_MM.text = NOW_MERGEMON_NORMAL + " / " + MAX_MERGEMON_NORMAL;
        Label_Rare_MM.text = NOW_MERGEMON_RARE + " / " + MAX_MERGEMON_RARE;
    }


    public void SetUI_View_Stage_Text()
    {
        int now_area = GameScript_Lobby_Battle.instance.NowStage_Elemental;


        // Stage label and frame take the element colour of the battle script's current area; the
        // best value comes from the per-element Max_Stage that PlayerData_Save keeps.
        Label_Stage.text = DataBaseScript.instance.Get_String_Area_Name(now_area)+ " " + NOW_STAGE;
        Sprite_Color_Frame_Now_Stage.color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(now_area);
        Label_Stage.color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(now_area);
        Label_Stage_Best.text = "Best : " + Singleton<DataManager>.Instance.gameData.Max_Stage[now_area];
    }

    /////////////////////////////////DRAG ITEM///////////////////////////////
    void MoveOb()
    {
        // The dragged object follows the pointer in world space with y held between -20 and -6.6
        // and x left free; e.g. a pointer at y -3 places it at y -6.6.
        Vector2 curPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        if (-20 >= curPosition.y)
            curPosition.y = -20;

        if (-6.6f <= curPosition.y)
            curPosition.y = -6.6f;
        Drag_Ob.transform.position = curPosition;
    }

    void CheckRay()
    {
        if (Input.GetMouseButtonDown(0))  //touch == TouchPhase.Began
        {
            // Clicks act only on the main lobby state while UI_ACTIVE is set; a 2D raycast from
            // the pointer picks the collider to act on by its tag.
            if(State_All == 0 && UI_ACTIVE)
            {
                ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                hit = Physics2D.Raycast(ray.origin, ray.direction);
                if (hit.collider != null)
                {
                    if (hit.collider.tag == "DRAG")
                    {
                        // An object whose M_Merge reports Moving cannot be picked up; otherwise
                        // its tier, the object, the click point and its starting position are
                        // stored.
                        if (!hit.collider.gameObject.GetComponent<M_Merge>().Moving)
                        {
                            isClick = true;
                            isSelected_Tier = hit.collider.gameObject.GetComponent<M_Merge>().Tier;
                            Drag_Ob = hit.collider.gameObject;
                            Drag_Ob.SendMessage("ToSelected", SendMessageOptions.DontRequireReceiver);
                            Vector2 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                            clickCursor = new Vector2(point.x, point.y);

                            Vector2 position = (Vector2)Drag_Ob.transform.position;
                            spawnPosition = new Vector2(position.x, position.y);
                        }
                    }

                    // Each tag is tested on its own; a Chest hit forwards the click and a PLAYERMM
                    // hit triggers its skill.
                    if (hit.collider.tag == "Chest")
                    {
                        hit.collider.gameObject.SendMessage("Click_Chest", SendMessageOptions.DontRequireReceiver);
                    }

                    if (hit.collider.tag == "PLAYERMM")
                    {
                        hit.collider.gameObject.SendMessage("Use_Skill", SendMessageOptions.DontRequireReceiver);
                    }
                }
            }
        }
        else if (Input.GetMouseButtonUp(0)) // touch == TouchPhase.Ended
        {
            // Release is not limited to the main lobby state, so a drag still ends if the UI state
            // changed while dragging.
            Drop();
        }
    }

    void Drop()
    {
        if (Drag_Ob)
        {
            
            // Whether a merge happens is decided by the object's own Check_Merge handler; clearing
            // Drag_Ob afterwards stops MoveOb.
            Drag_Ob.SendMessage("Check_Merge", SendMessageOptions.DontRequireReceiver);
            Drag_Ob = null;
            isClick = false;
        }
    }

    void Btn_Make_Merge_Mon()
    {
        // With no eggs nothing happens and no message is shown; the message below is for eggs
        // present but Can_Possible_Make refusing.
        if(DataStreamManager.instance.NowEgg > 0)
        {
            if (Can_Possible_Make())
            {
                // One egg is spent before the monster is made, and both hatch counters rise.
                DataStreamManager.instance.NowEgg--;
                Make_Merge_Mon();

                Singleton<DataManager>.Instance.gameData.Infor_EggBreak++;
                Singleton<DataManager>.Instance.gameData.Total_EggBreak++; //계정 모든 작업

                // The tutorial hint goes from step 0 to 1 on the first hatch at level 0;
                // Make_Merge_In moves it from 1 to 2.
                if (LV == 0 && OB_LV_0_FINGER_STATE == 0)
                {
                    OB_LV_0_FINGER_STATE = 1;
                    Check_Lv_0_Finger();
                }
            }
            else
            {
                // The refusal message joins two language table entries as "first (second)" and
                // shows it in red.
                string temp_ment_lv_ = DataTableManager.Instance.GetLanguageData(214);
                string temp_ment_2_ = DataTableManager.Instance.GetLanguageData(215);
                string temp_ment_3_ = temp_ment_lv_ + " (" + temp_ment_2_ + ")";
                UIEF_W_Script.instance.TextUP(temp_ment_3_, Color.red);
            }
        }
    }


    void Make_Merge_Mon()
    {
        // The free slot comes from Empty_Index_MM and the monster index from DataBaseScript's egg
        // draw.
        int Empty_Numb = Empty_Index_MM();

        int Elemental_Type = DataBaseScript.instance.Egg_To_Elemental_Mergemon();

        Index_MM_Normal[Empty_Numb] = Elemental_Type;
        // The object is created at (9, -20) and then sent a random destination inside the field.
        Vector3 POS_0 = new Vector3(9, -20, 0);
        Vector3 POS_1 = new Vector3(UnityEngine.Random.Range(-10f, 10f), UnityEngine.Random.Range(-11f, -15f), 0);


        // The egg break animation plays only on the main lobby state; the effect and spawn happen
        // in any state.
        if (State_All == 0)
            Ani_Egg.SetTrigger("break");


        Instantiate(EffectManager_Game.instance.Effect_UI[0], POS_EF_MAKE_EGG.transform.position, transform.rotation);
        OB_MM_Normal_Merge[Empty_Numb] = Instantiate(ItemManager.instance.OB_Merge_Mon[Elemental_Type], POS_0, transform.rotation) as GameObject;
        

        OB_MM_Normal_Merge[Empty_Numb].SendMessage("Set_Index", Empty_Numb, SendMessageOptions.DontRequireReceiver);
        OB_MM_Normal_Merge[Empty_Numb].SendMessage("SetPos_Vec3", POS_1, SendMessageOptions.DontRequireReceiver);


        // Drawn types above 1 are sent Set_P_Egg.
        if(Elemental_Type > 1)
        {
            OB_MM_Normal_Merge[Empty_Numb].SendMessage("Set_P_Egg", SendMessageOptions.DontRequireReceiver);
        }

        NOW_MERGEMON_NORMAL += 1;
        // The first time collection flag 1 is unset, it is set, saved and a popup opens with {1,
        // 1}.
        if (!Singleton<DataManager>.Instance.gameData.MergeMon_Bool[1])
        {
            Singleton<DataManager>.Instance.gameData.MergeMon_Bool[1] = true;
            PlayerData_Save();

            GameObject popup_OB = Instantiate(EffectManager.instance.OB_GET_Mergemon_With_Egg);
            popup_OB.SendMessage("GetMergemonData", new int[] { 1, 1 }, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// Like Make_Merge_Mon but the tier is given and no egg is spent; no egg animation plays, and
    /// every call saves.
    /// </summary>
    public void Make_Merge_Mon_Direct_Tier(int tier_)
    {
        int Empty_Numb = Empty_Index_MM();
        Index_MM_Normal[Empty_Numb] = tier_;
        Vector3 POS_0 = new Vector3(9, -20, 0);
        Vector3 POS_1 = new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-12f, -14f), 0);

        Instantiate(EffectManager_Game.instance.Effect_UI[0], POS_EF_MAKE_EGG.transform.position, transform.rotation);
        OB_MM_Normal_Merge[Empty_Numb] = Instantiate(ItemManager.instance.OB_Merge_Mon[tier_], POS_0, transform.rotation) as GameObject;
        OB_MM_Normal_Merge[Empty_Numb].SendMessage("Set_Index", Empty_Numb, SendMessageOptions.DontRequireReceiver);
        OB_MM_Normal_Merge[Empty_Numb].SendMessage("SetPos_Vec3", POS_1, SendMessageOptions.DontRequireReceiver);

        NOW_MERGEMON_NORMAL += 1;
        PlayerData_Save();
    }



    public void Make_Merge_In(int outtier, Vector3 pos_start_, Vector3 pos_end_)
    {
        // Below tier 9, a roll from 1 to 100 at or under Persent_Merge_Up gives tier + 1 with the
        // passive flag, otherwise the same tier; e.g. percent 30 and roll 25.4 goes up.
        if (outtier < 9)
        {
            if (UnityEngine.Random.Range(1f, 100f) <= DataBaseScript.instance.Persent_Merge_Up())
            {
                int tier_plus = 1;
                Make_Merge_Mon_Tier(outtier + tier_plus, pos_start_, pos_end_, true);
            }
            else
            {
                Make_Merge_Mon_Tier(outtier, pos_start_, pos_end_, false);
            }
        }
        else if (outtier == 9) // 10띠
        {
            // Tier 9 uses two separate rolls: the first can give tier 10, else the second tier 11,
            // else tier 9 again. E.g. percents 5 and 1 with rolls 40 and 0.8 give tier 11.
            float rate_mix_10 = UnityEngine.Random.Range(1f, 100f);
            float rate_mix_11 = UnityEngine.Random.Range(1f, 100f);

            if (DataBaseScript.instance.Persent_Rare_10Th() >= rate_mix_10)
            {
                int tier_plus = 1;
                Make_Merge_Mon_Tier_11th(outtier + tier_plus, pos_start_, pos_end_, false);
            }
            else if (DataBaseScript.instance.Persent_Rare_11Th() >= rate_mix_11)
            {
                int tier_plus = 2;
                Make_Merge_Mon_Tier_11th(outtier + tier_plus, pos_start_, pos_end_, false);
            }
            else
            {
                int tier_plus = 0;
                Make_Merge_Mon_Tier(outtier + tier_plus, pos_start_, pos_end_, false);
            }
        }
        else
        {
            // Above tier 9 the tier stays the same.
            Make_Merge_Mon_Tier(outtier, pos_start_, pos_end_, false);
        }

        // Merge counters rise for every merge, whichever branch ran.
        Singleton<DataManager>.Instance.gameData.Infor_Merge++;
        Singleton<DataManager>.Instance.gameData.Total_Merge++;
        Lobby_UI_Script.instance.Check_Red_Icon();

        if (LV == 0 && OB_LV_0_FINGER_STATE == 1)
        {
            OB_LV_0_FINGER_STATE = 2;
            Check_Lv_0_Finger();
        }

    }

    //22. 09. 29 합병시 확률업 적용함 수정
    public void Make_Merge_Mon_Tier(int outtier, Vector3 pos_start_, Vector3 pos_end_, bool passive_on_)
    {
        // Tiers 10, 11 and 12 take no field slot: they draw a monster index, grant crystals and
        // record it in the collection; other tiers spawn a field object.
        if (outtier == 10 || outtier == 11 || outtier == 12)
        {
            int Elemental_Type = 0;
            int Get_Cristal_Type_Numb = 0;

            bool he_is_new = false;


            if (outtier == 10)
            {
                // Tier 10 draws rare with normal element and gives 2 crystals of kind 4; tier 11
                // draws super rare and gives 5 of kind 4; tier 12 draws a mutant element and gives
                // 1 of kind 5.
                Elemental_Type = DataBaseScript.instance.Get_Index_Draw_Mergemon_With_Type(DataBaseScript.instance.Draw_Rare_Normal(), DataBaseScript.instance.Draw_Elemental_Normal());
                Get_Cristal_Type_Numb = 2;
                Cristacl[4] += Get_Cristal_Type_Numb;
            }
            else if (outtier == 11)
            {
                Elemental_Type = DataBaseScript.instance.Get_Index_Draw_Mergemon_With_Type(DataBaseScript.instance.Draw_Super_Rare_Normal(), DataBaseScript.instance.Draw_Elemental_Normal());
                Get_Cristal_Type_Numb = 5;
                Cristacl[4] += Get_Cristal_Type_Numb;
            }
            else if (outtier == 12)
            {
                Elemental_Type = DataBaseScript.instance.Get_Index_Draw_Mergemon_With_Type(DataBaseScript.instance.Draw_Rare_Normal(), DataBaseScript.instance.Draw_Elemental_Mutant());
                Get_Cristal_Type_Numb = 1;
                Cristacl[5] += Get_Cristal_Type_Numb;
            }


            // The first time an index is drawn it is marked owned at grade 1 and the popup gets
            // set_new; repeats increase MergeMon_Have.
            if (!Singleton<DataManager>.Instance.gameData.MergeMon_Bool[Elemental_Type])
            {
                Singleton<DataManager>.Instance.gameData.MergeMon_Bool[Elemental_Type] = true;
                Singleton<DataManager>.Instance.gameData.MergeMon_Grade[Elemental_Type] = 1;

                he_is_new = true;
            }
            else
            {
                Singleton<DataManager>.Instance.gameData.MergeMon_Have[Elemental_Type]++;
            }

            // Saved before the popups, so crystals and collection changes are stored.
            PlayerData_Save();

            if (outtier == 10)
            {
                EffectManager.instance.SystemMessage_Cristal("+" + Get_Cristal_Type_Numb, 4);
            }
            else if (outtier == 11)
            {
                EffectManager.instance.SystemMessage_Cristal("+" + Get_Cristal_Type_Numb, 4);
            }
            else if (outtier == 12)
            {
                EffectManager.instance.SystemMessage_Cristal("+" + Get_Cristal_Type_Numb, 5);
            }

            GameObject popup_OB = Instantiate(EffectManager.instance.OB_GET_Mergemon_With_Egg);
            popup_OB.SendMessage("GetMergemonData", new int[] { Elemental_Type, 1 }, SendMessageOptions.DontRequireReceiver);

            
            
           
            if(he_is_new)
            {
                popup_OB.SendMessage("set_new", SendMessageOptions.DontRequireReceiver);                
            }
        }
        else
        {
            // Lower tiers spawn at pos_start_ and move to pos_end_; the passive flag from
            // Make_Merge_In adds Set_P_Mix.
            int Empty_Numb = Empty_Index_MM();
            Index_MM_Normal[Empty_Numb] = outtier;
            OB_MM_Normal_Merge[Empty_Numb] = Instantiate(ItemManager.instance.OB_Merge_Mon[outtier], pos_start_, transform.rotation) as GameObject;

            OB_MM_Normal_Merge[Empty_Numb].SendMessage("Set_Index", Empty_Numb, SendMessageOptions.DontRequireReceiver);
            OB_MM_Normal_Merge[Empty_Numb].SendMessage("SetPos_Vec3", pos_end_, SendMessageOptions.DontRequireReceiver);


            if (passive_on_)
            {
                OB_MM_Normal_Merge[Empty_Numb].SendMessage("Set_P_Mix", SendMessageOptions.DontRequireReceiver);
            }

            NOW_MERGEMON_NORMAL += 1;
            // The first time a tier appears it is saved and shown in a popup; tier 6 opens the
            // first quest hint, higher tiers the tap quest hint, and Changed_Monster is then
            // called.
            if (!Singleton<DataManager>.Instance.gameData.MergeMon_Bool[outtier])
            {
                Singleton<DataManager>.Instance.gameData.MergeMon_Bool[outtier] = true;
                PlayerData_Save();

                GameObject popup_OB = Instantiate(EffectManager.instance.OB_GET_Mergemon);
                popup_OB.SendMessage("GetMergemonData", new int[] { outtier, 1 }, SendMessageOptions.DontRequireReceiver);

                if (outtier == 6)
                {
                    popup_OB.SendMessage("set_open_first_quest", SendMessageOptions.DontRequireReceiver);
                }
                else if (outtier > 6)
                {
                    popup_OB.SendMessage("set_open_tap_quest", SendMessageOptions.DontRequireReceiver);
                }

                Changed_Monster();
            }
        }


    }
}
