/*
 * Lobby actions for one part of GameScript_Lobby_MMS, working on the shared save object
 * Singleton<DataManager>.Instance.gameData and the lobby's own fields. They move runes between the
 * selected mergemon's equip slots and the per-type rune inventory, hatch warehouse and rare eggs,
 * start the game modes, pay out return rewards, react to unlock levels and tutorial steps, and run
 * the four-skin mix. Most actions change data, call PlayerData_Save, then call SetUI or a panel
 * redraw so the screen matches the new state. Modes are started by writing MODE, STAGE_NUMB and,
 * for the tower, STAGE_DIFFICULT to PlayerPrefs before loading the "4_Loading_togame" scene. The
 * skin mix is used in order: to_into_skinmix fills the four slots, SetUI_Skin_Mix draws them,
 * tomix_skin_4x consumes them, and toreset_skin_mix clears everything again.
 */
using UnityEngine;

public partial class GameScript_Lobby_MMS : MonoBehaviour
{
    #region Rune_Delete        
    /// <summary>
    /// Moves the rune equipped on mergemon State_Mergemon_T_Select_Numb back into the inventory of
    /// rune type type_ (0 to 3), then empties that equip slot. Any other type_ matches no case and
    /// changes nothing. The caller must set State_Mergemon_T_Select_Numb first, because it picks
    /// the equip slot.
    /// </summary>
    void Unequip_Rune(int type_)
    {
        // Each case works on its own set of three parallel arrays (index, level, locked), which
        // must be kept the same length and moved together.
        switch (type_)
        {
            #region Dobby
            // Type 0 uses the _Type_1 inventory arrays and the _1 equip arrays.
            case 0:
                // This opens inventory slot 1 by shifting entries one place toward the end, from
                // the back so nothing is read after it is overwritten. Index 0 is never moved or
                // written. Trace with Length 5: [x, a, b, c, d] becomes [x, x, a, b, c], and the
                // next three lines then write the equipped rune e into slot 1, giving [x, e, a, b,
                // c].
                for (int i = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1.Length - 1; i > 0; i--)
                {
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[i - 1];
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_1[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_1[i - 1];
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_1[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_1[i - 1];
                }

                // Slot 1 gets the equipped rune's index, level and lock flag, replacing the copy
                // of slot 0 that the loop left there.
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[1] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_1[State_Mergemon_T_Select_Numb];
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_1[1] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_1[State_Mergemon_T_Select_Numb];
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_1[1] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_1[State_Mergemon_T_Select_Numb];

                // Resets the equip slot to the empty values (0, 0, false). It must come after the
                // copy above, or the inventory would receive the empty values instead.
                Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_1[State_Mergemon_T_Select_Numb] = 0;
                Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_1[State_Mergemon_T_Select_Numb] = 0;
                Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_1[State_Mergemon_T_Select_Numb] = false;



                break;
            #endregion
            #region Suhu
            // Same shift, insert and clear as case 0, on the _Type_2 and _2 arrays.
            case 1:
                for (int i = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2.Length - 1; i > 0; i--)
                {
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[i - 1];
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_2[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_2[i - 1];
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_2[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_2[i - 1];
                }

                Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[1] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_2[State_Mergemon_T_Select_Numb];
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_2[1] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_2[State_Mergemon_T_Select_Numb];
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_2[1] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_2[State_Mergemon_T_Select_Numb];

                Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_2[State_Mergemon_T_Select_Numb] = 0;
                Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_2[State_Mergemon_T_Select_Numb] = 0;
                Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_2[State_Mergemon_T_Select_Numb] = false;

                break;
            #endregion
            #region Mochi
            // Same shift, insert and clear as case 0, on the _Type_3 and _3 arrays.
            case 2:
                for (int i = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3.Length - 1; i > 0; i--)
                {
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[i - 1];
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_3[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_3[i - 1];
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_3[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_3[i - 1];
                }

                Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[1] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_3[State_Mergemon_T_Select_Numb];
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_3[1] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_3[State_Mergemon_T_Select_Numb];
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_3[1] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_3[State_Mergemon_T_Select_Numb];

                Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_3[State_Mergemon_T_Select_Numb] = 0;
                Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_3[State_Mergemon_T_Select_Numb] = 0;
                Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_3[State_Mergemon_T_Select_Numb] = false;

                break;
            #endregion
            #region Chimchak
            // Same shift, insert and clear as case 0, on the _Type_4 and _4 arrays.
            case 3:
                for (int i = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4.Length - 1; i > 0; i--)
                {
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[i - 1];
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_4[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_4[i - 1];
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_4[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_4[i - 1];
                }

                Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[1] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_4[State_Mergemon_T_Select_Numb];
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_4[1] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_4[State_Mergemon_T_Select_Numb];
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_4[1] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_4[State_Mergemon_T_Select_Numb];

                Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_4[State_Mergemon_T_Select_Numb] = 0;
                Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_4[State_Mergemon_T_Select_Numb] = 0;
                Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_4[State_Mergemon_T_Select_Numb] = false;
                break;
                #endregion
        }
    }
    /// <summary>
    /// Removes inventory entry inven_numb_ of rune type type_ (0 to 3) by closing the gap. Later
    /// entries move one place toward the front, and the last slot becomes empty (0, 0, false). An
    /// unknown type_ changes nothing.
    /// </summary>
    void Delete_Rune(int type_, int inven_numb_)
    {
        switch (type_)
        {
            #region Dobby
            case 0:
                // Front-to-back shift, so each entry is copied before it is overwritten. Trace
                // with inven_numb_ 1: [x, a, b, c] becomes [x, b, c, c]. When inven_numb_ is
                // Length - 1 the loop does not run and only the tail is cleared.
                for (int i = inven_numb_; i < Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1.Length - 1; i++)
                {
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[i + 1];
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_1[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_1[i + 1];
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_1[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_1[i + 1];
                }

                // The last slot is cleared because after the shift it still holds a copy of its
                // neighbour. Lv and Locked are indexed with the Index array's Length, so they must
                // be at least that long.
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1.Length - 1] = 0;
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_1[Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1.Length - 1] = 0;
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_1[Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1.Length - 1] = false;
                break;
            #endregion
            #region Suhu
            case 1:
                // Same as case 0, on the _Type_2 arrays.
                for (int i = inven_numb_; i < Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2.Length - 1; i++)
                {
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[i + 1];
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_2[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_2[i + 1];
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_2[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_2[i + 1];
                }

                Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2.Length - 1] = 0;
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_2[Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2.Length - 1] = 0;
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_2[Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2.Length - 1] = false;
                break;
            #endregion
            #region Mochi
            case 2:
                // Same as case 0, on the _Type_3 arrays.
                for (int i = inven_numb_; i < Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3.Length - 1; i++)
                {
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[i + 1];
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_3[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_3[i + 1];
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_3[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_3[i + 1];
                }

                Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3.Length - 1] = 0;
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_3[Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3.Length - 1] = 0;
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_3[Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3.Length - 1] = false;
                break;
            #endregion
            #region Chimchak
            case 3:
                // Same as case 0, on the _Type_4 arrays.
                for (int i = inven_numb_; i < Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4.Length - 1; i++)
                {
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[i + 1];
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_4[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_4[i + 1];
                    Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_4[i] = Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_4[i + 1];
                }

                Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4.Length - 1] = 0;
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_4[Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4.Length - 1] = 0;
                Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_4[Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4.Length - 1] = false;
                break;
                #endregion
        }
    }
    #endregion
    #region WareHouse
    /// <summary>
    /// Takes one stored mergemon out of warehouse slot index_ and creates it through
    /// Make_Merge_Mon_Direct_Tier, passing the same index_ as the tier. A slot count of zero makes
    /// the call do nothing, with no message.
    /// </summary>
    public void towarehouse_get(int index_)
    {
        if (Singleton<DataManager>.Instance.gameData.MergeMon_Warehouse[index_] > 0)
        {
            // The count is lowered only after Can_Possible_Make agrees, so a refused attempt
            // leaves the warehouse unchanged.
            if (Can_Possible_Make())
            {
                UIEF_W_Script.instance.Make_UI_Effect(0);
                Singleton<DataManager>.Instance.gameData.MergeMon_Warehouse[index_]--;

                // Creation follows the decrement, and saving follows both, so the saved data holds
                // the lowered count together with the new mergemon.
                instance.Make_Merge_Mon_Direct_Tier(index_);

                instance.PlayerData_Save();

                instance.SetUI();
            }
            else
            {
                // On refusal the current panel closes and a red floating text is built from
                // language entries 214 and 215, formatted as "first (second)".
                CloseUI();
                string _Text = DataTableManager.Instance.GetLanguageData(214) + " (" + DataTableManager.Instance.GetLanguageData(215) + ")";
                UIEF_W_Script.instance.TextUP(_Text, Color.red);
            }
        }
    }
    #endregion
    /// <summary>
    /// Hatches one rare egg of kind index_ into a mergemon. A new mergemon is unlocked at grade 1;
    /// one already owned adds a copy to MergeMon_Have. Zero eggs makes the call do nothing.
    /// </summary>
    public void towarehouse_get_rare(int index_)
    {
        if (RARE_EGG[index_] > 0)
        {
            UIEF_W_Script.instance.Make_UI_Effect(0);
            // The grade defaults to 1, so any index_ above 5 hatches at grade 1.
            int temp_Grade = 1;
            switch (index_)
            {
                case 0:
                    // Random.Range with int bounds excludes the upper bound, so kind 0 rolls grade
                    // 1, 2 or 3 with equal odds. Kinds 1 to 5 use their own number as the grade.
                    temp_Grade = Random.Range(1, 4);
                    break;
                case 1:
                    temp_Grade = 1;
                    break;
                case 2:
                    temp_Grade = 2;
                    break;
                case 3:
                    temp_Grade = 3;
                    break;
                case 4:
                    temp_Grade = 4;
                    break;
                case 5:
                    temp_Grade = 5;
                    break;
            }
            // The mergemon index comes from a draw by Draw_Rare_Normal combined with the chosen
            // grade. It is used directly as an index into the MergeMon_ arrays below.
            int temp_Merge_Index = DataBaseScript.instance.Get_Index_Draw_Mergemon_With_Type(DataBaseScript.instance.Draw_Rare_Normal(), temp_Grade);

            // The egg is spent only after the index is drawn and before any ownership change.
            RARE_EGG[index_]--;
            // MergeMon_Have is raised only for a mergemon already owned, so here it counts copies
            // beyond the one marked by MergeMon_Bool.
            if (!Singleton<DataManager>.Instance.gameData.MergeMon_Bool[temp_Merge_Index])
            {
                Singleton<DataManager>.Instance.gameData.MergeMon_Bool[temp_Merge_Index] = true;
                Singleton<DataManager>.Instance.gameData.MergeMon_Grade[temp_Merge_Index] = 1;
            }
            else
            {
                Singleton<DataManager>.Instance.gameData.MergeMon_Have[temp_Merge_Index]++;
            }


            instance.PlayerData_Save();

            instance.SetUI();
            // The UI is refreshed and closed before the hatch effect is created, so the effect
            // shows over the lobby rather than over the egg panel.
            instance.CloseUI();

            GameObject egg_ob = Instantiate(EffectManager.instance.OB_GET_Mergemon_With_Egg);
            // The effect object receives the mergemon index and the value 1 through
            // GetMergemonData. DontRequireReceiver prevents an error if no component handles the
            // message.
            egg_ob.SendMessage("GetMergemonData", new int[] { temp_Merge_Index, 1 }, SendMessageOptions.DontRequireReceiver);
        }
    }


    /// <summary>
    /// Jumps straight to the shop's item-shop page (State_UI 3, shop tab 1, item tab 1) and plays
    /// click sound 0.
    /// </summary>
    void toticket()
    {
        State_UI = 3;
        State_UI_SHOP = 1;
        State_UI_SHOP_2_ITEMSHOP = 1;
        SetUI();

        EffectManager_Click.instance.AudioPlay_Click(0);
    }
    /// <summary>
    /// Starts explore mode at stage stage_numb_ when at least one Ticket[0] is held. Without a
    /// ticket nothing happens. The ticket count is not changed here.
    /// </summary>
    void togo_explore(int stage_numb_)
    {
        if (Ticket[0] > 0)
        {
            // Saves before the scene load, because changes made after LoadLevel in this scene
            // would not be stored.
            PlayerData_Save();

            // The mode is passed across the scene change through PlayerPrefs, as the int value of
            // GAME_MODE_TYPE.News.
            PlayerPrefs.SetInt("MODE", (int)GAME_MODE_TYPE.News);
            PlayerPrefs.SetInt("STAGE_NUMB", stage_numb_);
            Application.LoadLevel("4_Loading_togame");
        }
    }
    /// <summary>
    /// Starts mode 1 at stage stage_numb_ when Ticket[1] is above zero and Check_Rune_Inven_Empty
    /// returns true.
    /// </summary>
    void togo_golem(int stage_numb_)
    {
        if (Ticket[1] > 0)
        {
            // If Check_Rune_Inven_Empty is false, the mode is refused with the same red 214/215
            // message as the warehouse.
            if (DataBaseScript.instance.Check_Rune_Inven_Empty())
            {
                PlayerData_Save();

                PlayerPrefs.SetInt("MODE", 1);
                PlayerPrefs.SetInt("STAGE_NUMB", stage_numb_);
                Application.LoadLevel("4_Loading_togame");
            }
            else
            {
                CloseUI();
                string _Text = DataTableManager.Instance.GetLanguageData(214) + " (" +DataTableManager.Instance.GetLanguageData(215)+ ")";
                UIEF_W_Script.instance.TextUP(_Text, Color.red);
            }
        }
    }
    /// <summary>
    /// Same as togo_golem, with Ticket[2] and MODE 2.
    /// </summary>
    void togo_nazaric(int stage_numb_)
    {
        if (Ticket[2] > 0)
        {
            if (DataBaseScript.instance.Check_Rune_Inven_Empty())
            {
                PlayerData_Save();

                PlayerPrefs.SetInt("MODE", 2);
                PlayerPrefs.SetInt("STAGE_NUMB", stage_numb_);
                Application.LoadLevel("4_Loading_togame");
            }
            else
            {
                CloseUI();
                string _Text = DataTableManager.Instance.GetLanguageData(214) + " (" + DataTableManager.Instance.GetLanguageData(215) + ")";
                UIEF_W_Script.instance.TextUP(_Text, Color.red);
            }
        }
    }
    #region To_Event
    /// <summary>
    /// Starts mode 3 at stage stage_numb_ with no ticket check and no PlayerData_Save before the
    /// scene load.
    /// </summary>
    void togo_event(int stage_numb_)
    {
        PlayerPrefs.SetInt("MODE", 3);
        PlayerPrefs.SetInt("STAGE_NUMB", stage_numb_);
        Application.LoadLevel("4_Loading_togame");
    }
    #endregion
    #region Battle_Tower
    /// <summary>
    /// Starts tower mode 4 when Ticket_Tower is above zero. The currently shown difficulty tab,
    /// State_UI_BATTLE_5_MIDDLE, picks both the stage and the difficulty.
    /// </summary>
    void togo_tower()
    {
        if (Ticket_Tower > 0)
        {
            PlayerData_Save();

            // NowStage_Tower holds a separate stage per difficulty. For example, tab 2 with
            // NowStage_Tower[2] = 7 sends STAGE_NUMB 7 and STAGE_DIFFICULT 2.
            int Temp_Stage_Numb = NowStage_Tower[State_UI_BATTLE_5_MIDDLE];
            int Temp_Stage_Difficult = State_UI_BATTLE_5_MIDDLE;

            PlayerPrefs.SetInt("MODE", 4);
            PlayerPrefs.SetInt("STAGE_NUMB", Temp_Stage_Numb);
            PlayerPrefs.SetInt("STAGE_DIFFICULT", Temp_Stage_Difficult);
            Application.LoadLevel("4_Loading_togame");
        }
    }
    /// <summary>
    /// Moves the stage of the current difficulty tab up by one and redraws the tower panel through
    /// SetUI_Battle_Tower.
    /// </summary>
    void toright_tower()
    {
        NowStage_Tower[State_UI_BATTLE_5_MIDDLE]++;

        SetUI_Battle_Tower();
    }
    /// <summary>
    /// Moves the stage of the current difficulty tab down by one and redraws the tower panel
    /// through SetUI_Battle_Tower.
    /// </summary>
    void toleft_tower()
    {
        NowStage_Tower[State_UI_BATTLE_5_MIDDLE]--;

        SetUI_Battle_Tower();
    }
    #endregion

    #region Return
    /// <summary>
    /// Pays the return reward for the current elemental track and stage, records progress, resets
    /// Now_Stage to 1 and loads the map-select loading scene.
    /// </summary>
    void togo_Return()
    {
        // 0 cost, 1 Water, 2 Fire, 3 Wind, 4 Grass, 5 Holy. 6 Gem
        double[] Temp_Return = DataBaseScript.instance.Get_Return_Reward(GameScript_Lobby_Battle.instance.NowStage_Elemental, GameScript_Lobby_Battle.instance.NowStage);
        // Only slots 1 to 5 of this copy are used. Slot 0 is zeroed because gold is kept apart in
        // Add_cost, and gem slot 6 is ignored in the single-reward return.
        double[] Temp_Return_Element = new double[6];

        double Add_cost = Temp_Return[0];
        Temp_Return_Element[0] = 0;
        Temp_Return_Element[1] = Temp_Return[1];
        Temp_Return_Element[2] = Temp_Return[2];
        Temp_Return_Element[3] = Temp_Return[3];
        Temp_Return_Element[4] = Temp_Return[4];
        Temp_Return_Element[5] = Temp_Return[5];

        // The reward goes to lobby fields, which PlayerData_Save then stores.
        GOLD += Add_cost;
        Elemental_Stone[1] += Temp_Return_Element[1];
        Elemental_Stone[2] += Temp_Return_Element[2];
        Elemental_Stone[3] += Temp_Return_Element[3];
        Elemental_Stone[4] += Temp_Return_Element[4];
        Elemental_Stone[5] += Temp_Return_Element[5];

        // PlayerData_Save runs before the gameData stage and counter changes below. Those changes
        // are covered by the separate SaveData call after them.
        PlayerData_Save();

        // Max_Stage keeps the highest stage returned from on each elemental track and is never
        // lowered. For example, a value of 40 stays when returning from stage 30.
        if (Singleton<DataManager>.Instance.gameData.Max_Stage[GameScript_Lobby_Battle.instance.NowStage_Elemental] < GameScript_Lobby_Battle.instance.NowStage)
        {
            Singleton<DataManager>.Instance.gameData.Max_Stage[GameScript_Lobby_Battle.instance.NowStage_Elemental] = GameScript_Lobby_Battle.instance.NowStage;
        }
        Singleton<DataManager>.Instance.gameData.Infor_Return_Number++;
        Singleton<DataManager>.Instance.gameData.Total_Return_Number++;
        // Every return restarts the run at stage 1.
        Singleton<DataManager>.Instance.gameData.Now_Stage = 1;
        Singleton<DataManager>.Instance.SaveData();

        // The scene is loaded last, after both saves.
        togo_Return_Scene();
    }
    /// <summary>
    /// Same as togo_Return, but it spends gems to pay every reward twice. With too few gems nothing
    /// happens and no message is shown.
    /// </summary>
    void togo_Return_2x()
    {
        // 0 cost, 1 Water, 2 Fire, 3 Wind, 4 Grass, 5 Holy. 6 Gem
        double[] Temp_Return = DataBaseScript.instance.Get_Return_Reward(GameScript_Lobby_Battle.instance.NowStage_Elemental, GameScript_Lobby_Battle.instance.NowStage);
        // The gem cost is reward slot 6, cast to int, which drops any fraction. For example, 12.9
        // becomes 12.
        int Temp_Return_2x = (int)Temp_Return[6];

        // Gems are checked before anything changes, so a refused purchase leaves all values as
        // they were.
        if (GEM >= Temp_Return_2x)
        {
            double[] Temp_Return_Element = new double[6];
            double Add_cost = Temp_Return[0];
            Temp_Return_Element[0] = 0;
            Temp_Return_Element[1] = Temp_Return[1];
            Temp_Return_Element[2] = Temp_Return[2];
            Temp_Return_Element[3] = Temp_Return[3];
            Temp_Return_Element[4] = Temp_Return[4];
            Temp_Return_Element[5] = Temp_Return[5];

            GEM -= Temp_Return_2x;
            // Every reward is doubled. For example, Add_cost 150 with stone rewards of 10 gives
            // 300 gold and 20 of each stone.
            GOLD += Add_cost * 2;
            Elemental_Stone[1] += Temp_Return_Element[1] * 2;
            Elemental_Stone[2] += Temp_Return_Element[2] * 2;
            Elemental_Stone[3] += Temp_Return_Element[3] * 2;
            Elemental_Stone[4] += Temp_Return_Element[4] * 2;
            Elemental_Stone[5] += Temp_Return_Element[5] * 2;

            // Same save order as togo_Return: PlayerData_Save for the rewards, then SaveData after
            // the gameData changes.
            PlayerData_Save();

            if (Singleton<DataManager>.Instance.gameData.Max_Stage[GameScript_Lobby_Battle.instance.NowStage_Elemental] < GameScript_Lobby_Battle.instance.NowStage)
            {
                Singleton<DataManager>.Instance.gameData.Max_Stage[GameScript_Lobby_Battle.instance.NowStage_Elemental] = GameScript_Lobby_Battle.instance.NowStage;
            }

            // This path raises Infor_Return_Number and Total_Return_Number, like the
            // single-reward return.
            Singleton<DataManager>.Instance.gameData.Infor_Return_Number++;
            Singleton<DataManager>.Instance.gameData.Total_Return_Number++;
            Singleton<DataManager>.Instance.gameData.Now_Stage = 1;
            Singleton<DataManager>.Instance.SaveData();

            togo_Return_Scene();
        }
    }
    /// <summary>
    /// Shared final step of both returns.
    /// </summary>
    void togo_Return_Scene()
    {
        Application.LoadLevel("8_Loading_toselectmap");
    }
    #endregion

    #region[Unlock_Button_System]
    /// <summary>
    /// Reacts to player level lv_ins_ reaching a new value. The first matching unlock threshold
    /// shows its tutorial message, and levels 15 to 45 in steps of 5 open the quest mission tab. If
    /// two thresholds share a value, the earlier branch wins.
    /// </summary>
    public void Open_New_Lv(int lv_ins_)
    {
        // The thresholds come from Unlock_Lv_Manager, so their order here decides the outcome only
        // when values collide.
        if (lv_ins_ == Unlock_Lv_Manager.instance.LV_0_MONSTER_BTN)
        {
            EffectManager.instance.SystemMessage_Tuto_View(1);
        }
        else if (lv_ins_ == Unlock_Lv_Manager.instance.LV_1_LAB_BTN)
        {
            EffectManager.instance.SystemMessage_Tuto_View(2);
        }
        else if (lv_ins_ == Unlock_Lv_Manager.instance.LV_2_TRAINER_BTN)
        {
            EffectManager.instance.SystemMessage_Tuto_View(3);
        }
        else if (lv_ins_ == Unlock_Lv_Manager.instance.LV_8_BATTLE_BTN)
        {
            EffectManager.instance.SystemMessage_Tuto_View(5);
        }
        else if (lv_ins_ == Unlock_Lv_Manager.instance.LV_BATTLE_2_TAP)
        {
            EffectManager.instance.SystemMessage_Tuto_View(6);
        }
        else if (lv_ins_ == Unlock_Lv_Manager.instance.LV_TRAININGBOOK_TAP)
        {
            EffectManager.instance.SystemMessage_Tuto_View(7);
        }
        else if (lv_ins_ == Unlock_Lv_Manager.instance.LV_SKILL_TAP)
        {
            EffectManager.instance.SystemMessage_Tuto_View(8);
        }
        else if (lv_ins_ == Unlock_Lv_Manager.instance.LV_BATTLE_3_TAP)
        {
            EffectManager.instance.SystemMessage_Tuto_View(9);
        }
        else if (lv_ins_ == Unlock_Lv_Manager.instance.LV_BATTLE_5_TOWER)
        {
            EffectManager.instance.SystemMessage_Tuto_View(11);
        }
        else if (lv_ins_ == Unlock_Lv_Manager.instance.LV_QUEST_FIRST_GET_EVOL)
        {
            EffectManager.instance.SystemMessage_Tuto_View(13);
        }
        else if (lv_ins_ == 15)
        {
            Open_Quest_Level();
        }
        else if (lv_ins_ == 20)
        {
            Open_Quest_Level();
        }
        else if (lv_ins_ == 25)
        {
            Open_Quest_Level();
        }
        else if (lv_ins_ == 30)
        {
            Open_Quest_Level();
        }
        else if (lv_ins_ == 35)
        {
            Open_Quest_Level();
        }
        else if (lv_ins_ == 40)
        {
            Open_Quest_Level();
        }
        else if (lv_ins_ == 45)
        {
            Open_Quest_Level();
        }
        else if (lv_ins_ == Unlock_Lv_Manager.instance.LV_RETURN)
        {
            Select_Bot(9);
        }

        // This check is a separate if, outside the else-if chain, so the auto-make check runs even
        // when an earlier branch has matched the same level.
        if (lv_ins_ == Unlock_Lv_Manager.instance.LV_AUTO_MAKE)
        {
            Game_Option.instance.Check_Can_Auto_Make();
        }
    }
    /// <summary>
    /// Shows tutorial message 12. Deciding when this applies is left to the caller.
    /// </summary>
    public void First_Hatch_7tier()
    {
        EffectManager.instance.SystemMessage_Tuto_View(12);
    }
    #endregion

    #region 「TUTORIAL」
    /// <summary>
    /// Opens the quest panel (State_UI 5, quest tab 0) on middle tab 1 inside the in-game UI.
    /// </summary>
    public void Open_Quest_Discovery()
    {
        State_All = (int)UI_TYPE.IG_UI;
        State_UI = 5;
        State_UI_QUEST = 0;
        State_UI_QUEST_1_MIDDLE = 1;
        SetUI();
    }
    /// <summary>
    /// Opens the quest panel on the MISSION middle tab. It is used by Open_New_Lv and by tutorial
    /// steps 13 and 14.
    /// </summary>
    public void Open_Quest_Level()
    {
        State_All = (int)UI_TYPE.IG_UI;
        State_UI = 5;
        State_UI_QUEST = 0;
        State_UI_QUEST_1_MIDDLE = (int)QUEST_MIDDLE.MISSION;
        SetUI();
    }
    /// <summary>
    /// Sets the UI state fields for tutorial step numb_ and redraws once through SetUI. An unknown
    /// numb_ does nothing.
    /// </summary>
    public void ViewTutorial_Set(int numb_)
    {
        switch (numb_)
        {
            #region Battle_Start
            // Step 0 does not change the UI state. It only calls Check_Lv_0_Finger.
            case 0:
                Check_Lv_0_Finger();
                break;
            case 1:
                State_All = (int)UI_TYPE.IG_UI;
                State_UI = (int)INVEN_TYPE.IG_MERGEMON;
                State_Mergemon_T_Top = (int)MergemonTeamMiddle.MM_VIEW;
                SetUI();
                break;
            case 2:
                State_All = (int)UI_TYPE.IG_UI;
                State_UI = 1;
                State_UI_TRAINER = 0;
                State_UI_TRAINER_1_Lab = 0;
                SetUI();
                break;
            case 3:
                State_All = (int)UI_TYPE.IG_UI;
                State_UI = 3;
                State_UI_SHOP = 1;
                State_UI_SHOP_2_ITEMSHOP = 0;
                SetUI();
                break;
            // Step 4 changes nothing.
            case 4:
                break;
            // Step 5 matches Open_Quest_Level, written out in place.
            case 5:
                State_All = (int)UI_TYPE.IG_UI;
                State_UI = 5;
                State_UI_QUEST = 0;
                State_UI_QUEST_1_MIDDLE = (int)QUEST_MIDDLE.MISSION;
                SetUI();
                break;
            case 6:
                State_All = (int)UI_TYPE.IG_UI;
                State_UI = 8;
                State_UI_BATTLE = 1;
                SetUI();
                break;
            case 7:
                State_All = (int)UI_TYPE.IG_UI;
                State_UI = 1;
                State_UI_TRAINER = 1;
                SetUI();
                break;
            case 8:
                State_All = (int)UI_TYPE.IG_UI;
                State_UI = 1;
                State_UI_TRAINER = 2;
                SetUI();
                break;
            case 9:
                State_All = (int)UI_TYPE.IG_UI;
                State_UI = 8;
                State_UI_BATTLE = 2;
                SetUI();
                break;
            case 10:
                State_All = (int)UI_TYPE.IG_UI;
                State_UI = 8;
                State_UI_BATTLE = 3;
                SetUI();
                break;
            case 11:
                State_All = (int)UI_TYPE.IG_UI;
                State_UI = 8;
                State_UI_BATTLE = 4;
                SetUI();
                break;
            // Step 12 sets the same values as Open_Quest_Discovery.
            case 12:
                State_All = (int)UI_TYPE.IG_UI;
                State_UI = 5;
                State_UI_QUEST = 0;
                State_UI_QUEST_1_MIDDLE = 1;
                SetUI();
                break;
            #endregion
            #region 25
            // Steps 13 and 14 both open the quest mission tab.
            case 13:
                Open_Quest_Level();
                break;
            case 14:
                Open_Quest_Level();
                break;
                #endregion
        }
    }
    #endregion

    #region SkinMix

    /// <summary>
    /// Redraws the skin-mix panel from Index_Skin_Mix_4x_Array, Index_Skin_Mix_44x_Array and the
    /// two Can_Mix flags. It reads this state and never changes it.
    /// </summary>
    public void SetUI_Skin_Mix()
    {
        // Each of the four slots is first set to the locked gray look and then unlocked if it
        // holds a skin. A value of 0 marks an empty slot.
        for (int i = 0; i < 4; i++)
        {
            Sprite_Skin_Mix_4x[i].enabled = true;
            Sprite_Skin_Mix_4x_Frame_Back[i].color = Color.gray;
            Sprite_Skin_Mix_4x_Frame_Round[i].color = Color.gray;
            Ob_Skin_Mix_4x_Lock[i].SetActive(true);
            // An empty slot hides its sprite and keeps the lock and gray frames.
            if (Index_Skin_Mix_4x_Array[i] == 0)
            {
                Sprite_Skin_Mix_4x[i].enabled = false;
            }
            else
            {
                int temp_star = DataTableManager.Instance.refSkin[Index_Skin_Mix_4x_Array[i]].S_STAR;

                Ob_Skin_Mix_4x_Lock[i].SetActive(false);
                // The slot sprite name is "c_" followed by the skin index. For example, skin 17
                // uses "c_17". The frame color follows the skin's S_STAR.
                Sprite_Skin_Mix_4x[i].spriteName = "c_" + Index_Skin_Mix_4x_Array[i];
                Sprite_Skin_Mix_4x_Frame_Back[i].color = DataBaseScript.instance.Get_Color_By_Star(temp_star);
                Sprite_Skin_Mix_4x_Frame_Round[i].color = DataBaseScript.instance.Get_Color_By_Star(temp_star);
            }
        }
        // The mix button glows and is fully opaque only when Can_Mix_Skin_4x is set; otherwise it
        // shows at alpha 0.3.
        if (Can_Mix_Skin_4x)
        {
            FX_ON_Skin_Mix_4x.SetActive(true);
            Sprite_Btn_Mix_4x.alpha = 1;
        }
        else
        {
            FX_ON_Skin_Mix_4x.SetActive(false);
            Sprite_Btn_Mix_4x.alpha = 0.3f;
        }
        //44
        {
            // numb counts the non-empty entries of the 44-slot array for the label below.
            int numb = 0;
            for (int i = 0; i < 44; i++)
            {
                Ob_Skin_Mix_44x_On[0].SetActive(true);
                Ob_Skin_Mix_44x_On[1].SetActive(false);

                Sprite_Skin_Mix_44x_Frame[0].color = Color.gray;
                Sprite_Skin_Mix_44x_Frame[1].color = Color.gray;
                if (Index_Skin_Mix_44x_Array[i] != 0)
                {
                    int temp_star = DataTableManager.Instance.refSkin[Index_Skin_Mix_44x_Array[i]].S_STAR;

                    Sprite_Skin_Mix_44x_Frame[0].color = DataBaseScript.instance.Get_Color_By_Star(temp_star);
                    Sprite_Skin_Mix_44x_Frame[1].color = DataBaseScript.instance.Get_Color_By_Star(temp_star);

                    numb++;
                }
            }
            // The label reads "n / 44". For example, 12 filled slots show "12 / 44".
            Label_numb_Mix_44x.text = numb + " / 44";
        }

        // The label turns green and the 44 button lights up only when Can_Mix_Skin_44x is set;
        // otherwise they are gray and dim.
        if (Can_Mix_Skin_44x)
        {
            FX_ON_Skin_Mix_44x.SetActive(true);
            Sprite_Btn_Mix_44x.alpha = 1;

            Label_numb_Mix_44x.color = Color.green;
        }
        else
        {
            FX_ON_Skin_Mix_44x.SetActive(false);
            Sprite_Btn_Mix_44x.alpha = 0.3f;

            Label_numb_Mix_44x.color = Color.gray;
        }

    }
    /// <summary>
    /// Empties both mix arrays, clears both Can_Mix flags and redraws the panel. tomix_skin_4x
    /// calls it after a mix.
    /// </summary>
    public void toreset_skin_mix()
    {
        for (int i = 0; i < Index_Skin_Mix_4x_Array.Length; i++)
            Index_Skin_Mix_4x_Array[i] = 0;

        for (int i = 0; i < Index_Skin_Mix_44x_Array.Length; i++)
            Index_Skin_Mix_44x_Array[i] = 0;

        Can_Mix_Skin_4x = false;
        Can_Mix_Skin_44x = false;
        SetUI_Skin_Mix();
    }

    /// <summary>
    /// Fills the four mix slots with the first four owned copies whose star matches the selected
    /// star tab, then enables mixing only if all four slots are filled.
    /// </summary>
    void to_into_skinmix()
    {
        // The star tab is zero-based and S_STAR is one-based. For example, tab 2 selects 3-star
        // skins.
        int temp_star = State_UI_SKIN_2_star + 1;

        // Slots are cleared first, so a fill with fewer matches does not keep skins from an
        // earlier fill.
        for (int i = 0; i < Index_Skin_Mix_4x_Array.Length; i++)
            Index_Skin_Mix_4x_Array[i] = 0;

        // The flag starts true and is cleared below if any slot stays empty.
        Can_Mix_Skin_4x = true;

        int numb = 0;
        // Skin index 0 is skipped because 0 marks an empty slot.
        for(int i = 1; i < Singleton<DataManager>.Instance.gameData.Trainer_Have.Length; i++)
        {
            if (Singleton<DataManager>.Instance.gameData.Trainer_Have[i] > 0)
            {
                // Each copy counted in Trainer_Have can take its own slot. For example, one 3-star
                // skin with 3 copies fills three slots with the same index.
                for (int c = 0; c < Singleton<DataManager>.Instance.gameData.Trainer_Have[i]; c++)
                {
                    int temp_star_2 = DataTableManager.Instance.refSkin[i].S_STAR;

                    // Copies are added only while fewer than four slots are filled. Later matches
                    // are skipped.
                    if (temp_star == temp_star_2)
                    if(numb < 4)
                    {
                        Index_Skin_Mix_4x_Array[numb] = i;

                        numb++;
                    }
                }
            }
        }

        // If any of the four slots is still 0, mixing stays off.
        for (int i = 0;i < 4;i++)
        if (Index_Skin_Mix_4x_Array[i] == 0)
            Can_Mix_Skin_4x = false;

        // The panel is redrawn before the click sound plays.
        SetUI_Skin_Mix();

        EffectManager_Click.instance.AudioPlay_Click(0);
    }

    /// <summary>
    /// Mixes the four skins chosen by to_into_skinmix: their copies are used up, and one skin
    /// comes out, of the next star when Get_Skin_Mix_Success rolls a success, else of the same
    /// star. A new skin is unlocked, a skin already owned counts one copy more.
    /// </summary>
    void tomix_skin_4x()
    {
        // Does nothing unless to_into_skinmix has filled all four slots.
        if (Can_Mix_Skin_4x)
        {
            // The star is read from slot 0 alone. This works because to_into_skinmix fills every
            // slot with the same star.
            int temp_star = DataTableManager.Instance.refSkin[Index_Skin_Mix_4x_Array[0]].S_STAR;

            // One copy is removed for each slot. A skin placed in two slots loses two copies.
            for (int i = 0; i < 4; i++)
                Singleton<DataManager>.Instance.gameData.Trainer_Have[Index_Skin_Mix_4x_Array[i]]--;

            // The result of Get_Skin_Mix_Success is added to the star. For example, star 3 with a
            // result of 1 draws a 4-star skin, and a result of 0 draws another 3-star skin.
            int success = DataBaseScript.instance.Get_Skin_Mix_Success(temp_star);
            int skin_index = DataBaseScript.instance.Get_Index_Skin_By_Star(temp_star + success);

            // In this file, Trainer_Have is raised only for a skin already owned. A first copy
            // only sets Trainer_Bool and marks its red icon through Set_RedIcon_Skin.
            if (Singleton<DataManager>.Instance.gameData.Trainer_Bool[skin_index])
            {
                Singleton<DataManager>.Instance.gameData.Trainer_Have[skin_index]++;
            }
            else
            {
                Singleton<DataManager>.Instance.gameData.Trainer_Bool[skin_index] = true;
                DataBaseScript.instance.Set_RedIcon_Skin(temp_star + success, skin_index);
            }

            // The save runs before the reset, and the reset clears the slots and flags, so the
            // same four copies cannot be mixed twice.
            PlayerData_Save();
            toreset_skin_mix();
            SetUI();
            UIEF_W_Script.instance.Make_UI_Effect(0);
            // The result message receives the new skin index and the success value.
            EffectManager.instance.SystemMessage_Skin_Mix(skin_index, success);
        }
    }
    #endregion
}
