/*
 * Runs a lobby shop screen: it shows purchase and cooldown state on its buttons and grants the
 * rewards for in-app purchases, rewarded videos, currency purchases, a five-slot rotating magic
 * shop and five level-gated goal packs. Start stores the static instance and runs each UI refresh
 * once, while Update rewrites the countdown labels every frame from DataStreamManager.TimeBuff.
 * Most handlers follow one path: compare a balance with a price, deduct it, grant through
 * GameScript_Lobby_MMS, optionally start a cooldown by writing both TimeBuff and BuffBool under a
 * BuffMark index, save with PlayerData_Save, then refresh or close UI. Persistent state lives in
 * DataManager.Instance.gameData, where INAPP holds a purchase count per product index and also
 * gates ad removal, auto-skill and goal-pack claims.
 */
using UnityEngine;
using System;

public class Shop_Script : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start, so it is null until this component's Start has run; any code that reads
	/// it earlier gets null.
	/// </summary>
	public static Shop_Script instance;
	/// <summary>
	/// Indexed by in-app product index, the same index used for INAPP; BTN_ONEBUY_BUYED is the
	/// parallel "already bought" button and must be at least as long.
	/// </summary>
	public GameObject[] BTN_ONEBUY;
	public GameObject[] BTN_ONEBUY_BUYED;

	public bool OfflineMode;

	/// <summary>
	/// Each BTN_BUY_* array is a pair: element 0 is the active offer button and element 1 is the
	/// cooldown display shown while the matching BuffBool is true.
	/// </summary>
	public GameObject[] BTN_BUY_SKIN_VIDEO;
	/// <summary>
	/// Text is rewritten every frame by Check_Time_Stream with the remaining seconds of the
	/// matching BuffMark timer.
	/// </summary>
	public UILabel LABEL_TIME_SKIN_VIDEO;

	public GameObject[] BTN_BUY_SKIN_GOLD;
	public UILabel LABEL_TIME_SKIN_GOLD;

	public GameObject[] BTN_BUY_SKIN_GOLD_11X;
	public UILabel LABEL_TIME_SKIN_GOLD_11X;

	public GameObject[] BTN_BUY_FREE_0;
	public UILabel LABEL_TIME_FREE_0;

	public GameObject[] BTN_BUY_FREE_3;
	public UILabel LABEL_TIME_FREE_3;

	public GameObject[] BTN_BUY_FREE_4;
	public UILabel LABEL_TIME_FREE_4;



    public GameObject[] BTN_BUY_MAGICSHOP_RESET;
    public UILabel LABEL_TIME_MAGICSHOP_RESET;

    /// <summary>
    /// Hidden while the Free_Chest cooldown runs; Check_Time_Btn re-enables it and sends "ResetOb"
    /// once the cooldown has ended.
    /// </summary>
    public GameObject Free_Chest_Ob;

    /// <summary>
    /// These four arrays are read at indices 0 to 4 by a fixed loop, so each needs at least five
    /// entries.
    /// </summary>
    public GameObject[] BTN_GOALPACK_GET;
    public UISprite[] SPRITE_BTN_GOALPACK_GET;
    public GameObject[] BTN_GOALPACK_GET_END;
    public GameObject[] BTN_GOALPACK_LOCKED;

    public GameObject BTN_AUTOSKILL;

    /// <summary>
    /// Player level needed for each of the five goal packs; a pack counts as reached when
    /// playerLevel is at least its entry, so a zero entry unlocks it at level 0.
    /// </summary>
    public int[] GOAL_LV = new int[5];

    /// <summary>
    /// Refreshed by switching it off and on in SetUI_MagicShop_OnOff rather than by writing its
    /// contents directly.
    /// </summary>
    public GameObject UI_ONOFF_MAGICSHOP;

    /// <summary>
    /// Moved down by 105 units while the ad bar TOP_ADS_UIOB is shown, and back to y = 0 once ad
    /// removal is owned.
    /// </summary>
    public GameObject[] TOP_UI_POS;

    public GameObject TOP_ADS_UIOB;

    /// <summary>
    /// Positions are assigned absolutely, not offset, so repeated calls give the same layout.
    /// INAPP[4] is the purchase count of product 4, whose BuySuccess case sets the ad-free flag.
    /// </summary>
    public void Set_TopUI_Pos()
    {
        if (DataManager.Instance.gameData.INAPP[4] == 0)
        {
            for (int i = 0; i < TOP_UI_POS.Length; i++)
            {
                TOP_UI_POS[i].transform.localPosition = new Vector3(0F, -105F, 0F);
            }
            TOP_ADS_UIOB.SetActive(true);
        }
        else
        {
            for (int i = 0; i < TOP_UI_POS.Length; i++)
            {
                TOP_UI_POS[i].transform.localPosition = new Vector3(0F, 0F, 0F);
            }
            TOP_ADS_UIOB.SetActive(false);
        }
    }
    /// <summary>
    /// Puts each goal pack into one of three states: locked (level below GOAL_LV), claimable
    /// (reached and GOALPACK_END false) or claimed (reached and GOALPACK_END true). Example:
    /// GOAL_LV[2] = 30 with level 25 shows only the lock; at level 30 with GOALPACK_END[2] false it
    /// shows the claim button.
    /// </summary>
    public void Check_GoalPack_UI()
    {
        int pLv = DataManager.Instance.gameData.playerLevel;

        for (int i = 0; i < 5; i++)
        {
            if (pLv >= GOAL_LV[i])
            {
                if (DataManager.Instance.gameData.GOALPACK_END[i] == false)
                {
                    BTN_GOALPACK_GET[i].SetActive(true);
                    BTN_GOALPACK_GET_END[i].SetActive(false);
                }
                else
                {
                    BTN_GOALPACK_GET[i].SetActive(false);
                    BTN_GOALPACK_GET_END[i].SetActive(true);
                }
                BTN_GOALPACK_LOCKED[i].SetActive(false);
            }
            else
            {
                BTN_GOALPACK_GET[i].SetActive(false);
                BTN_GOALPACK_GET_END[i].SetActive(false);
                BTN_GOALPACK_LOCKED[i].SetActive(true);
            }
        }

        // The claim buttons stay active but are dimmed to alpha 0.3 until product 7 has been
        // bought at least once; get_reward_goalpack repeats the same INAPP[7] test, so a dimmed
        // button grants nothing when pressed.
        for (int i = 0; i < 5; i++)
        {
            if (DataManager.Instance.gameData.INAPP[7] > 0)
            {
                SPRITE_BTN_GOALPACK_GET[i].alpha = 1F;
            }
            else
            {
                SPRITE_BTN_GOALPACK_GET[i].alpha = 0.3F;
            }
        }
    }

    /// <summary>
    /// Does nothing unless product 7 has been bought. GOALPACK_END is set before the rewards are
    /// added, and numb_ selects one row of the fixed reward table below.
    /// </summary>
    public void get_reward_goalpack(int numb_)
    {
        if (DataManager.Instance.gameData.INAPP[7] > 0)
        {
            DataManager.Instance.gameData.GOALPACK_END[numb_] = true;
            switch (numb_)
            {
                case 0:
                    GameScript_Lobby_MMS.instance.Plus_Gem(200);
                    GameScript_Lobby_MMS.instance.Plus_Gold(10000);
                    GameScript_Lobby_MMS.instance.Plus_Gift(0, 1);
                    break;
                case 1:
                    GameScript_Lobby_MMS.instance.Plus_Gem(300);
                    GameScript_Lobby_MMS.instance.Plus_Gold(50000);
                    GameScript_Lobby_MMS.instance.Plus_Rareegg(0, 1);
                    break;
                case 2:
                    GameScript_Lobby_MMS.instance.Plus_Gem(400);
                    GameScript_Lobby_MMS.instance.Plus_Gold(100000);
                    GameScript_Lobby_MMS.instance.Plus_Gift(0, 3);
                    break;
                case 3:
                    GameScript_Lobby_MMS.instance.Plus_Gem(500);
                    GameScript_Lobby_MMS.instance.Plus_Gold(200000);
                    GameScript_Lobby_MMS.instance.Plus_Rareegg(0, 2);
                    break;
                case 4:
                    GameScript_Lobby_MMS.instance.Plus_Gem(1000);
                    GameScript_Lobby_MMS.instance.Plus_Gold(500000);
                    GameScript_Lobby_MMS.instance.Plus_Rareegg(4, 1);
                    break;
            }
            // Order matters: the message is shown, the new state is saved, and only then does
            // Check_GoalPack_UI redraw the buttons from the saved flags before the window closes.
            EffectManager.instance.SystemMessage_GET_GOAL_PACK(numb_);
            GameScript_Lobby_MMS.instance.PlayerData_Save();
            Check_GoalPack_UI();
            GameScript_Lobby_MMS.instance.CloseUI();
        }
    }

    private void Init_Inapp()
    {
        string[] INAPPPRODUCT = new string[] {   "com.cymelix.mms.gempack1",       //BTN_ONEBUY_0
                                    "com.cymelix.mms.gempack2",       //BTN_ONEBUY_1
                                    "com.cymelix.mms.gempack3",       //BTN_ONEBUY_2
                                    "com.cymelix.mms.gempack4",       //BTN_ONEBUY_3
                                    "com.cymelix.mms.pk1",            //BTN_ONEBUY_4 //Ads free
                                    "com.cymelix.mms.pk2",            //BTN_ONEBUY_5
                                    "com.cymelix.mms.pk3",            //BTN_ONEBUY_6
                                    "com.cymelix.mms.pk4",            //BTN_ONEBUY_7 //Goalpack
                                    "com.cymelix.mms.pk5",            //BTN_ONEBUY_8
                                    "com.cymelix.mms.pk6",            //BTN_ONEBUY_9
                                    "com.cymelix.mms.pk7",            //BTN_ONEBUY_10 //1000 ruby
                                    "com.cymelix.mms.pk8",            //BTN_ONEBUY_11
                                    "com.cymelix.mms.pk9",            //BTN_ONEBUY_12
                                    "com.cymelix.mms.pk10",           //BTN_ONEBUY_13
                                    "com.cymelix.mms.pk11",           //BTN_ONEBUY_14
                                    "com.cymelix.mms.pk12",           //BTN_ONEBUY_15
                                    "com.cymelix.mms.pk13"            //BTN_ONEBUY_16
                                   };
    }

    /// <summary>
    /// instance is set first so other scripts can reach this shop while the refresh calls run.
    /// Check_Time_Btn reads DataStreamManager.instance and Adunion4Unity.Instance, so both must
    /// already exist when this Start runs.
    /// </summary>
    private void Start()
    {
        instance = this;
        Init_Inapp();
        CheckInAppBtn();
        Check_Time_Btn();
        Check_GoalPack_UI();
        Set_TopUI_Pos();
        Check_AutoSkill();
    }

    /// <summary>
    /// The auto-skill button depends on the same purchase count as ad removal (INAPP[4]), and
    /// BuySuccess re-runs this method after any purchase made while that count is non-zero.
    /// </summary>
    public void Check_AutoSkill()
    {
        if (DataManager.Instance.gameData.INAPP[4] > 0)
        {
            BTN_AUTOSKILL.SetActive(true);
        }
        else
        {
            BTN_AUTOSKILL.SetActive(false);
        }
    }

    /// <summary>
    /// Only the countdown texts are refreshed each frame; button visibility changes only when
    /// Check_Time_Btn runs, which happens in Start and after each timed reward or purchase.
    /// </summary>
    private void Update()
    {
        Check_Time_Stream();
    }

    /// <summary>
    /// Starts at index 4, so the buttons for products 0 to 3 are never toggled here and keep their
    /// scene state. Products from 4 upward switch to the bought button as soon as their INAPP count
    /// is above zero. INAPP must be at least as long as BTN_ONEBUY.
    /// </summary>
    private void CheckInAppBtn()
    {
        for (int i = 4; i < BTN_ONEBUY.Length; ++i)
        {
            if (DataManager.Instance.gameData.INAPP[i] > 0)
            {
                BTN_ONEBUY[i].SetActive(false);
                BTN_ONEBUY_BUYED[i].SetActive(true);
            }
            else
            {
                BTN_ONEBUY[i].SetActive(true);
                BTN_ONEBUY_BUYED[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// For each timed offer, a true BuffBool means its cooldown is running: the offer button is
    /// hidden and the timer button is shown. Otherwise the offer is shown and the timer hidden.
    /// </summary>
    public void Check_Time_Btn()
    {
        if (DataStreamManager.instance.BuffBool[(int)BuffMark.SkinVideo] == true)
        {
            BTN_BUY_SKIN_VIDEO[0].SetActive(false);
            BTN_BUY_SKIN_VIDEO[1].SetActive(true);
        }
        else
        {
            // Offers paid for by watching a video show their button only when a video is ready to
            // play, so both elements of the pair can end up hidden at once.
            if (Adunion4Unity.Instance.IsVideoReadyPlay())
            {
                BTN_BUY_SKIN_VIDEO[0].SetActive(true);
            }
            else
            {
                BTN_BUY_SKIN_VIDEO[0].SetActive(false);
            }
            BTN_BUY_SKIN_VIDEO[1].SetActive(false);
        }

        if (DataStreamManager.instance.BuffBool[(int)BuffMark.SkinGold] == true)
        {
            BTN_BUY_SKIN_GOLD[0].SetActive(false);
            BTN_BUY_SKIN_GOLD[1].SetActive(true);
        }
        else
        {
            BTN_BUY_SKIN_GOLD[0].SetActive(true);
            BTN_BUY_SKIN_GOLD[1].SetActive(false);
        }

        if (DataStreamManager.instance.BuffBool[(int)BuffMark.SkinGold_11x] == true)
        {
            BTN_BUY_SKIN_GOLD_11X[0].SetActive(false);
            BTN_BUY_SKIN_GOLD_11X[1].SetActive(true);
        }
        else
        {
            BTN_BUY_SKIN_GOLD_11X[0].SetActive(true);
            BTN_BUY_SKIN_GOLD_11X[1].SetActive(false);
        }

        if (DataStreamManager.instance.BuffBool[(int)BuffMark.Free_Buy_0] == true)
        {
            BTN_BUY_FREE_0[0].SetActive(false);
            BTN_BUY_FREE_0[1].SetActive(true);
        }
        else
        {
            BTN_BUY_FREE_0[0].SetActive(true);
            BTN_BUY_FREE_0[1].SetActive(false);
        }

        if (DataStreamManager.instance.BuffBool[(int)BuffMark.Free_Buy_3] == true)
        {
            BTN_BUY_FREE_3[0].SetActive(false);
            BTN_BUY_FREE_3[1].SetActive(true);
        }
        else
        {
            if (Adunion4Unity.Instance.IsVideoReadyPlay())
            {
                BTN_BUY_FREE_3[0].SetActive(true);
            }
            else
            {
                BTN_BUY_FREE_3[0].SetActive(false);
            }
            BTN_BUY_FREE_3[1].SetActive(false);
        }

        if (DataStreamManager.instance.BuffBool[(int)BuffMark.Free_Buy_4] == true)
        {
            BTN_BUY_FREE_4[0].SetActive(false);
            BTN_BUY_FREE_4[1].SetActive(true);
        }
        else
        {
            if (Adunion4Unity.Instance.IsVideoReadyPlay())
            {
                BTN_BUY_FREE_4[0].SetActive(true);
            }
            else
            {
                BTN_BUY_FREE_4[0].SetActive(false);
            }
            BTN_BUY_FREE_4[1].SetActive(false);
        }

        if (DataStreamManager.instance.BuffBool[(int)BuffMark.Magic_Shop_Reset] == true)
        {
            BTN_BUY_MAGICSHOP_RESET[0].SetActive(false);
            BTN_BUY_MAGICSHOP_RESET[1].SetActive(true);
        }
        else
        {
            BTN_BUY_MAGICSHOP_RESET[0].SetActive(true);
            BTN_BUY_MAGICSHOP_RESET[1].SetActive(false);
        }

        // The chest disappears during its cooldown. After the cooldown it is re-enabled and sent
        // "ResetOb" only if it was inactive, so a chest that is already visible is not reset again
        // on every call.
        if (DataStreamManager.instance.BuffBool[(int)BuffMark.Free_Chest] == true)
        {
            Free_Chest_Ob.SetActive(false);
        }
        else
        {
            // DontRequireReceiver keeps SendMessage from logging an error when no script on the
            // object has a ResetOb method.
            if (Free_Chest_Ob.activeSelf == false)
            {
                Free_Chest_Ob.SetActive(true);
                Free_Chest_Ob.SendMessage("ResetOb", SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// The (int) cast truncates each remaining time before formatting, and the one-hour and
    /// two-hour timers (SkinGold_11x, Magic_Shop_Reset) use SecondToTime_3 in place of
    /// SecondToTime.
    /// </summary>
    private void Check_Time_Stream()
    {
        LABEL_TIME_SKIN_VIDEO.text = "" + DataBaseScript.instance.SecondToTime((int)DataStreamManager.instance.TimeBuff[(int)BuffMark.SkinVideo]);
        LABEL_TIME_SKIN_GOLD.text = "" + DataBaseScript.instance.SecondToTime((int)DataStreamManager.instance.TimeBuff[(int)BuffMark.SkinGold]);
        LABEL_TIME_SKIN_GOLD_11X.text = "" + DataBaseScript.instance.SecondToTime_3((int)DataStreamManager.instance.TimeBuff[(int)BuffMark.SkinGold_11x]);
        LABEL_TIME_FREE_0.text = "" + DataBaseScript.instance.SecondToTime((int)DataStreamManager.instance.TimeBuff[(int)BuffMark.Free_Buy_0]);
        LABEL_TIME_FREE_3.text = "" + DataBaseScript.instance.SecondToTime((int)DataStreamManager.instance.TimeBuff[(int)BuffMark.Free_Buy_3]);
        LABEL_TIME_FREE_4.text = "" + DataBaseScript.instance.SecondToTime((int)DataStreamManager.instance.TimeBuff[(int)BuffMark.Free_Buy_4]);

        LABEL_TIME_MAGICSHOP_RESET.text = "" + DataBaseScript.instance.SecondToTime_3((int)DataStreamManager.instance.TimeBuff[(int)BuffMark.Magic_Shop_Reset]);
    }

    /// <summary>
    /// Grants nothing itself. It starts a 120-second cooldown and saves, and the following
    /// Check_Time_Btn hides the chest because BuffBool is now true.
    /// </summary>
    public void Clicked_Chest()
    {
        DataStreamManager.instance.TimeBuff[(int)BuffMark.Free_Chest] = 120;
        DataStreamManager.instance.BuffBool[(int)BuffMark.Free_Chest] = true;
        GameScript_Lobby_MMS.instance.PlayerData_Save();
        Check_Time_Btn();
    }

    /// <summary>
    /// Passes the product index both as a number and as its decimal string; BuySuccess(string)
    /// parses a string of exactly that form back into the index.
    /// </summary>
    private void purchase_inapp(int i)
    {
        Debug.Log("+++purchase_inapp: "+i);
        Adunion4Unity.Instance.Pay(i,i+"");
    }

    private void FakeInApp()
    {
        EffectManager.instance.SystemMessage("ERROR 707", 1);
    }

    /// <summary>
    /// gemset collects the gem part of each product and is added once after the switch. Cases 4 and
    /// 7 leave it at 0, so they add no gems, while packs 8 to 16 grant gems on top of their items.
    /// Example: itemnum 9 adds 2,000,000 gold inside the switch and then 2000 gems through
    /// Plus_Gem.
    /// </summary>
    public void BuySuccess(int itemnum)
    {
        int gemset = 0;
        switch (itemnum)
        {
            case 0:
                gemset = 220;
                EffectManager.instance.SystemMessage_Gem("+" + gemset + "", 1);
                break;
            case 1:
                gemset = 600;
                EffectManager.instance.SystemMessage_Gem("+" + gemset + "", 1);
                break;
            case 2:
                gemset = 2600;
                EffectManager.instance.SystemMessage_Gem("+" + gemset + "", 1);

                break;
            case 3:
                gemset = 7500;
                EffectManager.instance.SystemMessage_Gem("+" + gemset + "", 1);
                break;
            case 4:
                // The ad-free flag goes to PlayerPrefs and the banner closes at once. AUTOSKILL is
                // turned on only when its stored value is 0, and PlayerPrefs.GetInt also returns 0
                // for a missing key.
                PlayerPrefs.SetInt("IS_ADS_FREE", 1);
                Adunion4Unity.Instance.CloseBanner();
                EffectManager.instance.SystemMessage(DataTableManager.Instance.GetLanguageData(269) + " " + DataTableManager.Instance.GetLanguageData(268), 3);

                if (PlayerPrefs.GetInt("AUTOSKILL") == 0)
                {
                    PlayerPrefs.SetInt("AUTOSKILL", 1);
                }
                break;
            case 5:
                gemset = 1000;
                EffectManager.instance.SystemMessage_Gem("+" + gemset + "", 1);
                break;
            case 6:
                gemset = 6000;
                EffectManager.instance.SystemMessage_Gem("+" + gemset + "", 1);
                break;
            case 7:

                EffectManager.instance.SystemMessage("" + DataTableManager.Instance.GetLanguageData(268), 3);
                break;
            case 8:
                gemset = 100;
                GameScript_Lobby_MMS.instance.Plus_Rareegg(0, 1);
                // Trainer entry 11: the first copy sets its owned flag and any later copy raises
                // its duplicate count in Trainer_Have.
                if (DataManager.Instance.gameData.Trainer_Bool[11] == false)
                {
                    DataManager.Instance.gameData.Trainer_Bool[11] = true;
                }
                else
                {
                    DataManager.Instance.gameData.Trainer_Have[11]++;
                }
                EffectManager.instance.SystemMessage_GET_SHOP_PACK(8);

                break;
            case 9:
                gemset = 2000;
                GameScript_Lobby_MMS.instance.Plus_Gold(2000000);
                EffectManager.instance.SystemMessage_GET_SHOP_PACK(9);
                break;
            case 10:
                gemset = 2000;
                GameScript_Lobby_MMS.instance.Plus_Ruby(1000);
                EffectManager.instance.SystemMessage_GET_SHOP_PACK(10);
                break;
            case 11:
                gemset = 2000;
                GameScript_Lobby_MMS.instance.Plus_Gift(0, 10);
                // Same first-copy or duplicate rule as case 8, applied to trainer entry 38.
                if (DataManager.Instance.gameData.Trainer_Bool[38] == false)
                {
                    DataManager.Instance.gameData.Trainer_Bool[38] = true;
                }
                else
                {
                    DataManager.Instance.gameData.Trainer_Have[38]++;
                }
                EffectManager.instance.SystemMessage_GET_SHOP_PACK(11);
                break;
            case 12:
                gemset = 2000;
                GameScript_Lobby_MMS.instance.Plus_Rareegg(4, 2);
                GameScript_Lobby_MMS.instance.Plus_Rareegg(5, 2);
                EffectManager.instance.SystemMessage_GET_SHOP_PACK(12);
                break;
            case 13:
                gemset = 2000;
                GameScript_Lobby_MMS.instance.Plus_Rareegg(1, 10);
                EffectManager.instance.SystemMessage_GET_SHOP_PACK(13);
                break;
            case 14:
                gemset = 2000;
                GameScript_Lobby_MMS.instance.Plus_Rareegg(2, 10);
                EffectManager.instance.SystemMessage_GET_SHOP_PACK(14);
                break;
            case 15:
                gemset = 2000;
                GameScript_Lobby_MMS.instance.Plus_Rareegg(3, 10);
                EffectManager.instance.SystemMessage_GET_SHOP_PACK(15);
                break;
            case 16:
                gemset = 2000;
                GameScript_Lobby_MMS.instance.Plus_Cristal(3, 200);
                GameScript_Lobby_MMS.instance.Plus_Cristal(4, 50);
                GameScript_Lobby_MMS.instance.Plus_Cristal(5, 30);

                EffectManager.instance.SystemMessage_GET_SHOP_PACK(16);
                break;
        }

        // An itemnum with no matching case still reaches this point: it adds 0 gems and still
        // increments INAPP at that index.
        GameScript_Lobby_MMS.instance.Plus_Gem(gemset);
        // This count drives CheckInAppBtn, Set_TopUI_Pos, Check_AutoSkill and the goal-pack gate
        // on INAPP[7], so it must be incremented before the refresh calls below run.
        DataManager.Instance.gameData.INAPP[itemnum]++;
        EffectManager.instance.AudioPlay(1);
        // Because INAPP was incremented above, buying product 4 hides the banner and moves the top
        // UI in this same call; the block also runs again after any later purchase once product 4
        // is owned.
        if(DataManager.Instance.gameData.INAPP[4] > 0)
        {
            FullAD_Ingame.instance.HideBanner();
            Set_TopUI_Pos();
            Check_AutoSkill();
        }
        // The new balances and purchase count are saved before the buttons and goal packs are
        // redrawn and the window closes.
        GameScript_Lobby_MMS.instance.PlayerData_Save();
        CheckInAppBtn();
        Check_GoalPack_UI();
        GameScript_Lobby_MMS.instance.CloseUI();
    }

    /// <summary>
    /// Grants the index 0 free reward directly through tofree_end, without playing a video.
    /// </summary>
    private void tofree_gem()
    {
        tofree_end(0);
    }

    /// <summary>
    /// Only starts the video for the given offer; no reward or cooldown is set in this method.
    /// </summary>
    private void tofree_video(int numb_)
    {
        UnityAds_MMS.instance.ViewViedeo_Free_Video(numb_);
    }

    /// <summary>
    /// Grants a free reward, starts its cooldown and saves. Index 0 gives 5 gems plus gold with a
    /// 900-second cooldown, index 3 gives 15 gems, and index 4 gives 10 rubies, each of those two
    /// with a 600-second cooldown. Any other index grants nothing, but Check_Time_Btn still runs.
    /// </summary>
    public void tofree_end(int index_)
    {
        switch (index_)
        {
            case 0:
                int gem = 5;
                // Random.Range with int arguments excludes its upper bound, so the bonus is 1 to
                // 999. Example: level 12 gives 12,000 plus 1 to 999, that is 12,001 to 12,999
                // gold.
                int gold = GameScript_Lobby_MMS.instance.Now_Lv() * 1000 + UnityEngine.Random.Range(1, 1000);
                EffectManager.instance.SystemMessage_Gem("+" + gem + "", 0);
                EffectManager.instance.SystemMessage_Gold("+" + gold + "", 0);
                GameScript_Lobby_MMS.instance.Plus_Gem(gem);
                GameScript_Lobby_MMS.instance.Plus_Gold(gold);
                DataStreamManager.instance.TimeBuff[(int)BuffMark.Free_Buy_0] = 900;
                DataStreamManager.instance.BuffBool[(int)BuffMark.Free_Buy_0] = true;


                GameScript_Lobby_MMS.instance.PlayerData_Save();
                GameScript_Lobby_MMS.instance.SetUI();
                break;
            case 3:
                int gem2 = 15;
                EffectManager.instance.SystemMessage_Gem("+" + gem2 + "", 0);
                GameScript_Lobby_MMS.instance.Plus_Gem(gem2);
                DataStreamManager.instance.TimeBuff[(int)BuffMark.Free_Buy_3] = 600;
                DataStreamManager.instance.BuffBool[(int)BuffMark.Free_Buy_3] = true;
                GameScript_Lobby_MMS.instance.PlayerData_Save();
                GameScript_Lobby_MMS.instance.SetUI();
                break;
            case 4:
                int ruby2 = 10;
                EffectManager.instance.SystemMessage_Ruby("+" + ruby2 + "", 0);
                GameScript_Lobby_MMS.instance.Plus_Ruby(ruby2);
                DataStreamManager.instance.TimeBuff[(int)BuffMark.Free_Buy_4] = 600;
                DataStreamManager.instance.BuffBool[(int)BuffMark.Free_Buy_4] = true;
                GameScript_Lobby_MMS.instance.PlayerData_Save();
                GameScript_Lobby_MMS.instance.SetUI();
                break;
        }
        Check_Time_Btn();
    }

    /// <summary>
    /// Pays gems for a merge monster at the tier given by mm_index_. With too few gems nothing
    /// happens and no message appears. With enough gems but no room (Can_Possible_Make false) the
    /// window closes and a red notice is shown, and nothing is charged.
    /// </summary>
    private void buy_mat_mergemon(int mm_index_)
    {
        int price = DataBaseScript.instance.Need_Price_Buy_Mergemon_Mat(mm_index_);
        if (GameScript_Lobby_MMS.instance.Now_Gem() >= price)
        {
            if (GameScript_Lobby_MMS.instance.Can_Possible_Make() == true)
            {
                UIEF_W_Script.instance.Make_UI_Effect(0);
                // The monster is created before the gems are deducted and mileage is credited, and
                // the mileage is computed from the gem price just paid.
                GameScript_Lobby_MMS.instance.Make_Merge_Mon_Direct_Tier(mm_index_);
                GameScript_Lobby_MMS.instance.Minus_Gem(price);
                GameScript_Lobby_MMS.instance.Plus_Mileage(DataBaseScript.instance.Get_Mileage_by_use_gem(price));
                GameScript_Lobby_MMS.instance.PlayerData_Save();
                GameScript_Lobby_MMS.instance.CloseUI();
                // The popup prefab receives the monster index and a count of 1 through its
                // GetMergemonData message.
                Instantiate(EffectManager.instance.OB_GET_Mergemon).SendMessage("GetMergemonData", new int[2] { mm_index_, 1 }, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameScript_Lobby_MMS.instance.CloseUI();
                string mess = DataTableManager.Instance.GetLanguageData(214) + " (" + DataTableManager.Instance.GetLanguageData(215) + ")";
                UIEF_W_Script.instance.TextUP(mess, Color.red);
            }
        }
    }

    /// <summary>
    /// Same flow as buy_mat_mergemon with the same price, but it is paid from mileage and earns no
    /// mileage back.
    /// </summary>
    private void buy_mat_mergemon_mileage(int mm_index_)
    {
        int price = DataBaseScript.instance.Need_Price_Buy_Mergemon_Mat(mm_index_);
        if (GameScript_Lobby_MMS.instance.Now_Mileage() >= price)
        {
            if (GameScript_Lobby_MMS.instance.Can_Possible_Make() == true)
            {
                UIEF_W_Script.instance.Make_UI_Effect(0);
                GameScript_Lobby_MMS.instance.Make_Merge_Mon_Direct_Tier(mm_index_);
                GameScript_Lobby_MMS.instance.Minus_Mileage(price);
                GameScript_Lobby_MMS.instance.PlayerData_Save();
                GameScript_Lobby_MMS.instance.CloseUI();
                Instantiate(EffectManager.instance.OB_GET_Mergemon).SendMessage("GetMergemonData", new int[2] { mm_index_, 1 }, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                GameScript_Lobby_MMS.instance.CloseUI();
                string mess = DataTableManager.Instance.GetLanguageData(214) + " (" + DataTableManager.Instance.GetLanguageData(215) + ")";
                UIEF_W_Script.instance.TextUP(mess, Color.red);
            }
        }
    }

    /// <summary>
    /// The price depends only on the monster's MM_RARE grade. There is no room check here, because
    /// the monster is added to the collection arrays instead of being created on the board.
    /// </summary>
    private void buy_rare_mergemon_mileage(int mm_index_)
    {
        int rare_grade = DataTableManager.Instance.refMergemon[mm_index_].MM_RARE;
        int price = DataBaseScript.instance.Need_Price_Buy_Mergemon_Rare_Mileage(rare_grade);
        if (GameScript_Lobby_MMS.instance.Now_Mileage() >= price)
        {
            UIEF_W_Script.instance.Make_UI_Effect(0);
            EffectManager.instance.AudioPlay(8);
            // The first copy sets the owned flag and starts the monster at grade 1; every later
            // copy only raises the duplicate count in MergeMon_Have.
            if (DataManager.Instance.gameData.MergeMon_Bool[mm_index_] == true)
            {
                DataManager.Instance.gameData.MergeMon_Have[mm_index_]++;
            }
            else
            {
                DataManager.Instance.gameData.MergeMon_Bool[mm_index_] = true;
                DataManager.Instance.gameData.MergeMon_Grade[mm_index_] = 1;
            }
            Instantiate(EffectManager.instance.OB_GET_Mergemon).SendMessage("GetMergemonData", new int[2] { mm_index_, 1 }, SendMessageOptions.DontRequireReceiver);
            GameScript_Lobby_MMS.instance.Minus_Mileage(price);
            GameScript_Lobby_MMS.instance.PlayerData_Save();
            GameScript_Lobby_MMS.instance.CloseUI();
        }
    }

    /// <summary>
    /// The crystal type paid with equals the rarity grade. Example: MM_RARE 2 checks Now_Cristal(2)
    /// against the price and then deducts it with Minus_Cristal(2, price).
    /// </summary>
    private void buy_rare_mergemon(int mm_index_)
    {
        int rare_grade = DataTableManager.Instance.refMergemon[mm_index_].MM_RARE;
        int price = DataBaseScript.instance.Need_Price_Buy_Mergemon_Rare_Cristal(rare_grade);
        int cribase_index = rare_grade;
        if(GameScript_Lobby_MMS.instance.Now_Cristal(cribase_index) >= price)
        {
            UIEF_W_Script.instance.Make_UI_Effect(0);
            EffectManager.instance.AudioPlay(8);
            if (DataManager.Instance.gameData.MergeMon_Bool[mm_index_] == true)
            {
                DataManager.Instance.gameData.MergeMon_Have[mm_index_]++;
            }
            else
            {
                DataManager.Instance.gameData.MergeMon_Bool[mm_index_] = true;
                DataManager.Instance.gameData.MergeMon_Grade[mm_index_] = 1;
            }
            Instantiate(EffectManager.instance.OB_GET_Mergemon).SendMessage("GetMergemonData", new int[2] { mm_index_, 1 }, SendMessageOptions.DontRequireReceiver);
            GameScript_Lobby_MMS.instance.Minus_Cristal(cribase_index, price);
            GameScript_Lobby_MMS.instance.PlayerData_Save();
            GameScript_Lobby_MMS.instance.CloseUI();
        }
    }

    private void tobuy_skin_video()
    {
        UnityAds_MMS.instance.ViewViedeo_Skin_Video();
    }

    /// <summary>
    /// Rewarded-video skin draw: the star tier comes from the normal pool and a skin index is then
    /// picked within that tier. A newly owned skin gets its red "new" icon, and a duplicate only
    /// raises Trainer_Have. It then starts a 600-second cooldown.
    /// </summary>
    public void tobuy_skin_video_end()
    {
        int Star_pool = DataBaseScript.instance.Get_Star_Draw_Skin_Normal();
        int skin_index = DataBaseScript.instance.Get_Index_Skin_By_Star(Star_pool);

        if (DataManager.Instance.gameData.Trainer_Bool[skin_index] == true)
        {
            DataManager.Instance.gameData.Trainer_Have[skin_index]++;
        }
        else
        {
            DataManager.Instance.gameData.Trainer_Bool[skin_index] = true;
            DataBaseScript.instance.Set_RedIcon_Skin(Star_pool,skin_index);
        }
        DataStreamManager.instance.TimeBuff[(int)BuffMark.SkinVideo] = 600;
        DataStreamManager.instance.BuffBool[(int)BuffMark.SkinVideo] = true;

        GameScript_Lobby_MMS.instance.PlayerData_Save();
        GameScript_Lobby_MMS.instance.CloseUI();

        EffectManager.instance.SystemMessage_Skin(skin_index);
        Check_Time_Btn();
    }

    /// <summary>
    /// Draws from the normal pool like the video draw and starts its own 600-second SkinGold
    /// cooldown.
    /// </summary>
    private void tobuy_skin_gold()
    {
        int price = 0;
        if (GameScript_Lobby_MMS.instance.Now_Gold() >= price)
        {
            UIEF_W_Script.instance.Make_UI_Effect(0);
            GameScript_Lobby_MMS.instance.Minus_Gold(price);

            int Star_pool = DataBaseScript.instance.Get_Star_Draw_Skin_Normal();
            int skin_index = DataBaseScript.instance.Get_Index_Skin_By_Star(Star_pool);

            if (DataManager.Instance.gameData.Trainer_Bool[skin_index] == true)
            {
                DataManager.Instance.gameData.Trainer_Have[skin_index]++;
            }
            else
            {
                DataManager.Instance.gameData.Trainer_Bool[skin_index] = true;
                DataBaseScript.instance.Set_RedIcon_Skin(Star_pool, skin_index);
            }
            DataStreamManager.instance.TimeBuff[(int)BuffMark.SkinGold] = 600;
            DataStreamManager.instance.BuffBool[(int)BuffMark.SkinGold] = true;

            GameScript_Lobby_MMS.instance.PlayerData_Save();
            GameScript_Lobby_MMS.instance.CloseUI();
            EffectManager.instance.SystemMessage_Skin(skin_index);
            Check_Time_Btn();
        }
    }

    /// <summary>
    /// Costs one gift of type 0 and draws from the rare pool. It starts no cooldown.
    /// </summary>
    private void tobuy_skin_gift()
    {
        if (GameScript_Lobby_MMS.instance.Now_Gift(0) >= 1)
        {
            UIEF_W_Script.instance.Make_UI_Effect(0);
            GameScript_Lobby_MMS.instance.Minus_Gift(0, 1);

            int Star_pool = DataBaseScript.instance.Get_Star_Draw_Skin_Rare();
            int skin_index = DataBaseScript.instance.Get_Index_Skin_By_Star(Star_pool);

            if (DataManager.Instance.gameData.Trainer_Bool[skin_index] == true)
            {
                DataManager.Instance.gameData.Trainer_Have[skin_index]++;
            }
            else
            {
                DataManager.Instance.gameData.Trainer_Bool[skin_index] = true;
                DataBaseScript.instance.Set_RedIcon_Skin(Star_pool, skin_index);
            }

            GameScript_Lobby_MMS.instance.PlayerData_Save();
            GameScript_Lobby_MMS.instance.CloseUI();
            EffectManager.instance.SystemMessage_Skin(skin_index);
            Check_Time_Btn();
        }
    }

    /// <summary>
    /// Rare-pool single draw paid in gems, which also earns mileage for the gems spent. It has no
    /// cooldown, so the timer buttons are not refreshed.
    /// </summary>
    private void tobuy_skin_gem()
    {
        int price = DataBaseScript.instance.Get_Price_Skin_1x_gem();
        if (GameScript_Lobby_MMS.instance.Now_Gem() >= price)
        {
            UIEF_W_Script.instance.Make_UI_Effect(0);
            GameScript_Lobby_MMS.instance.Minus_Gem(price);
            GameScript_Lobby_MMS.instance.Plus_Mileage(DataBaseScript.instance.Get_Mileage_by_use_gem(price));

            int Star_pool = DataBaseScript.instance.Get_Star_Draw_Skin_Rare();
            int skin_index = DataBaseScript.instance.Get_Index_Skin_By_Star(Star_pool);

            if (DataManager.Instance.gameData.Trainer_Bool[skin_index] == true)
            {
                DataManager.Instance.gameData.Trainer_Have[skin_index]++;
            }
            else
            {
                DataManager.Instance.gameData.Trainer_Bool[skin_index] = true;
                DataBaseScript.instance.Set_RedIcon_Skin(Star_pool, skin_index);
            }

            GameScript_Lobby_MMS.instance.PlayerData_Save();
            GameScript_Lobby_MMS.instance.CloseUI();
            EffectManager.instance.SystemMessage_Skin(skin_index);
        }
    }

    /// <summary>
    /// The 11-draw price is charged once, then each of the 11 draws is applied to the collection at
    /// once. If the same skin comes up twice in one batch, the first copy unlocks it and the second
    /// raises Trainer_Have, and skin_Array keeps both entries for the result display.
    /// </summary>
    private void tobuy_skin_gem_11x()
    {
        int price = DataBaseScript.instance.Get_Price_Skin_11x_gem();
        if (GameScript_Lobby_MMS.instance.Now_Gem() >= price)
        {

            UIEF_W_Script.instance.Make_UI_Effect(0);
            GameScript_Lobby_MMS.instance.Minus_Gem(price);
            GameScript_Lobby_MMS.instance.Plus_Mileage(DataBaseScript.instance.Get_Mileage_by_use_gem(price));

            int[] skin_Array = new int[11];

            for (int i = 0; i < 11; i++)
            {
                int Star_pool = DataBaseScript.instance.Get_Star_Draw_Skin_Rare();
                int skin_index = DataBaseScript.instance.Get_Index_Skin_By_Star(Star_pool);
                skin_Array[i] = skin_index;
                if (DataManager.Instance.gameData.Trainer_Bool[skin_index] == true)
                {
                    DataManager.Instance.gameData.Trainer_Have[skin_index]++;
                }
                else
                {
                    DataManager.Instance.gameData.Trainer_Bool[skin_index] = true;
                    DataBaseScript.instance.Set_RedIcon_Skin(Star_pool, skin_index);
                }
            }
            GameScript_Lobby_MMS.instance.PlayerData_Save();
            GameScript_Lobby_MMS.instance.CloseUI();
            EffectManager.instance.SystemMessage_Skin_11x(skin_Array);
        }
    }

    /// <summary>
    /// Same batch logic as the gem 11-draw but from the normal pool and paid in gold. It earns no
    /// mileage and starts a 3600-second cooldown.
    /// </summary>
    private void tobuy_skin_gold_11x()
    {
        int price = DataBaseScript.instance.Get_Price_Skin_11x_gold();
        if (GameScript_Lobby_MMS.instance.Now_Gold() >= price)
        {
            UIEF_W_Script.instance.Make_UI_Effect(0);
            GameScript_Lobby_MMS.instance.Minus_Gold(price);

            int[] skin_Array = new int[11];

            for (int i = 0; i < 11; i++)
            {
                int Star_pool = DataBaseScript.instance.Get_Star_Draw_Skin_Normal();
                int skin_index = DataBaseScript.instance.Get_Index_Skin_By_Star(Star_pool);
                skin_Array[i] = skin_index;
                if (DataManager.Instance.gameData.Trainer_Bool[skin_index] == true)
                {
                    DataManager.Instance.gameData.Trainer_Have[skin_index]++;
                }
                else
                {
                    DataManager.Instance.gameData.Trainer_Bool[skin_index] = true;
                    DataBaseScript.instance.Set_RedIcon_Skin(Star_pool, skin_index);
                }
            }

            DataStreamManager.instance.TimeBuff[(int)BuffMark.SkinGold_11x] = 3600;
            DataStreamManager.instance.BuffBool[(int)BuffMark.SkinGold_11x] = true;

            GameScript_Lobby_MMS.instance.PlayerData_Save();
            GameScript_Lobby_MMS.instance.CloseUI();
            EffectManager.instance.SystemMessage_Skin_11x(skin_Array);
            Check_Time_Btn();
        }
    }

    /// <summary>
    /// index_ is 1-based: values 1 to 4 add to Ticket[0] to Ticket[3] and 5 adds to Ticket_Tower.
    /// The price comes from Get_Price_Ticket and is paid in gems, which earns mileage.
    /// </summary>
    private void tobuy_ticket(int index_)
    {

        int price = DataBaseScript.instance.Get_Price_Ticket(index_);
        if (GameScript_Lobby_MMS.instance.Now_Gem() >= price)
        {
            UIEF_W_Script.instance.Make_UI_Effect(0);
            GameScript_Lobby_MMS.instance.Minus_Gem(price);
            GameScript_Lobby_MMS.instance.Plus_Mileage(DataBaseScript.instance.Get_Mileage_by_use_gem(price));
            switch (index_)
            {
                case 1:
                    GameScript_Lobby_MMS.instance.Ticket[0]++;
                    break;
                case 2:
                    GameScript_Lobby_MMS.instance.Ticket[1]++;
                    break;
                case 3:
                    GameScript_Lobby_MMS.instance.Ticket[2]++;
                    break;
                case 4:
                    GameScript_Lobby_MMS.instance.Ticket[3]++;
                    break;
                case 5:
                    GameScript_Lobby_MMS.instance.Ticket_Tower++;
                    break;
            }
            GameScript_Lobby_MMS.instance.PlayerData_Save();
            GameScript_Lobby_MMS.instance.SetUI();
            EffectManager.instance.AudioPlay_Success(0);
        }
    }

    /// <summary>
    /// Grants its fixed coupon rewards, saves and refreshes the lobby UI.
    /// </summary>
    public void Coupon_Zzi()
    {
        GameScript_Lobby_MMS.instance.Plus_Rareegg(0, 3); //가챠권 3장
        GameScript_Lobby_MMS.instance.Plus_Gift(0, 5); //선물 5장

        GameScript_Lobby_MMS.instance.PlayerData_Save();
        GameScript_Lobby_MMS.instance.SetUI();
        EffectManager.instance.AudioPlay_Success(0);
        EffectManager.instance.SystemMessage("Success", 3);
    }

    /// <summary>
    /// Besides the gacha tickets it grants trainer entry 28, which unlocks it the first time and
    /// raises Trainer_Have on later uses.
    /// </summary>
    public void Coupon_ziro()
    {
        int index_ = 28;
        GameScript_Lobby_MMS.instance.Plus_Rareegg(0, 3); //가챠권 3장
        if (DataManager.Instance.gameData.Trainer_Bool[index_] == false)
        {
            DataManager.Instance.gameData.Trainer_Bool[index_] = true;
        }
        else
        {
            DataManager.Instance.gameData.Trainer_Have[index_]++;
        }

        GameScript_Lobby_MMS.instance.PlayerData_Save();
        GameScript_Lobby_MMS.instance.SetUI();
        EffectManager.instance.AudioPlay_Success(0);
        EffectManager.instance.SystemMessage("Success", 3);
    }


    /// <summary>
    /// Pays the mileage price for one gift of type 0. With too little mileage nothing happens.
    /// </summary>
    private void tobuy_m_skinbox() //마일리지 상자 구매
    {
        int price = DataBaseScript.instance.Get_Mileage_Price_Skinbox();
        if (GameScript_Lobby_MMS.instance.Now_Mileage() >= price)
        {
            GameScript_Lobby_MMS.instance.Minus_Mileage(price);
            GameScript_Lobby_MMS.instance.Plus_Gift(0, 1);
            GameScript_Lobby_MMS.instance.PlayerData_Save();
            GameScript_Lobby_MMS.instance.SetUI();
            UIEF_W_Script.instance.Make_UI_Effect(0);
            EffectManager.instance.AudioPlay_Success(0);
        }
    }

    /// <summary>
    /// Each of the three crystal types grants 10 crystals of that same type, at a mileage price
    /// looked up by numb_.
    /// </summary>
    private void tobuy_m_cristal(int numb_) //마일리지로 결정 구매
    {
        int price = DataBaseScript.instance.Get_Mileage_Price_Cristal(numb_);
        if (GameScript_Lobby_MMS.instance.Now_Mileage() >= price)
        {
            GameScript_Lobby_MMS.instance.Minus_Mileage(price);
            switch (numb_)
            {
                case (int)InfoCristal.Common:
                    GameScript_Lobby_MMS.instance.Plus_Cristal((int)InfoCristal.Common, 10);
                    break;
                case (int)InfoCristal.Rare:
                    GameScript_Lobby_MMS.instance.Plus_Cristal((int)InfoCristal.Rare, 10);
                    break;
                case (int)InfoCristal.Epic:
                    GameScript_Lobby_MMS.instance.Plus_Cristal((int)InfoCristal.Epic, 10);
                    break;
            }
            GameScript_Lobby_MMS.instance.PlayerData_Save();
            GameScript_Lobby_MMS.instance.SetUI();
            UIEF_W_Script.instance.Make_UI_Effect(0);
            EffectManager.instance.AudioPlay_Success(0);
        }
    }


    /// <summary>
    /// Charges nothing here. It starts a 7200-second cooldown, rerolls all five slots, saves, then
    /// redraws both the timer buttons and the magic shop panel.
    /// </summary>
    private void toreset_magicshop()
    {
        UIEF_W_Script.instance.Make_UI_Effect(0);
        DataStreamManager.instance.TimeBuff[(int)BuffMark.Magic_Shop_Reset] = 7200;
        DataStreamManager.instance.BuffBool[(int)BuffMark.Magic_Shop_Reset] = true;
        reset_Magicshop_Data();
        GameScript_Lobby_MMS.instance.PlayerData_Save();
        Check_Time_Btn();
        SetUI_MagicShop_OnOff();
    }

    /// <summary>
    /// Every slot 0 to 4 gets the same reset: not bought, a newly drawn item index, and a quantity
    /// of 1. The three loops differ only in which slots they cover.
    /// </summary>
    private void reset_Magicshop_Data()
    {
        DataManager.Instance.gameData.Magic_Shop_Buyed[0] = false;
        DataManager.Instance.gameData.Magic_Shop_Index[0] = DataBaseScript.instance.Get_Index_Draw_Magicshop();
        DataManager.Instance.gameData.Magic_Shop_Numb[0] = 1;

        for (int i = 1; i < 3; i++)
        {
            DataManager.Instance.gameData.Magic_Shop_Buyed[i] = false;
            DataManager.Instance.gameData.Magic_Shop_Index[i] = DataBaseScript.instance.Get_Index_Draw_Magicshop();
            DataManager.Instance.gameData.Magic_Shop_Numb[i] = 1;
        }

        for (int i = 3; i < 5; i++)
        {
            DataManager.Instance.gameData.Magic_Shop_Buyed[i] = false;
            DataManager.Instance.gameData.Magic_Shop_Index[i] = DataBaseScript.instance.Get_Index_Draw_Magicshop();
            DataManager.Instance.gameData.Magic_Shop_Numb[i] = 1;
        }
        
    }

    /// <summary>
    /// Marks the slot bought and grants its item at no cost; the panel toggle afterwards lets it
    /// redraw with the slot's new bought state.
    /// </summary>
    private void tobuy_ms_free(int numb)
    {
        int index_ = DataManager.Instance.gameData.Magic_Shop_Index[numb];
        DataManager.Instance.gameData.Magic_Shop_Buyed[numb] = true;
        Get_Item_By_MagicShop(index_);
        GameScript_Lobby_MMS.instance.PlayerData_Save();
        SetUI_MagicShop_OnOff();
        EffectManager.instance.SystemMessage("" + DataTableManager.Instance.GetLanguageData(268), 3);
        EffectManager.instance.AudioPlay_Success(0);
        GameScript_Lobby_MMS.instance.SetUI_Material();
    }

    /// <summary>
    /// The gold price comes from the refMagicshop row of the item in this slot, not from the slot
    /// number itself.
    /// </summary>
    private void tobuy_ms_gold(int numb)
    {
        int index_ = DataManager.Instance.gameData.Magic_Shop_Index[numb];
        int price = DataTableManager.Instance.refMagicshop[index_].PRICE_GOLD;
        if (GameScript_Lobby_MMS.instance.Now_Gold() >= price)
        {
            GameScript_Lobby_MMS.instance.Minus_Gold(price);
            DataManager.Instance.gameData.Magic_Shop_Buyed[numb] = true;
            Get_Item_By_MagicShop(index_);
            GameScript_Lobby_MMS.instance.PlayerData_Save();
            SetUI_MagicShop_OnOff();
            EffectManager.instance.SystemMessage("" + DataTableManager.Instance.GetLanguageData(268), 3);
            EffectManager.instance.AudioPlay_Success(0);
            GameScript_Lobby_MMS.instance.SetUI_Material();
        }
    }

    /// <summary>
    /// Same flow as tobuy_ms_gold, paid in gems from the row's PRICE_GEM. Unlike the other gem
    /// purchases it earns no mileage.
    /// </summary>
    private void tobuy_ms_gem(int numb)
    {
        int index_ = DataManager.Instance.gameData.Magic_Shop_Index[numb];
        int price = DataTableManager.Instance.refMagicshop[index_].PRICE_GEM;
        if (GameScript_Lobby_MMS.instance.Now_Gem() >= price)
        {
            GameScript_Lobby_MMS.instance.Minus_Gem(price);
            DataManager.Instance.gameData.Magic_Shop_Buyed[numb] = true;
            Get_Item_By_MagicShop(index_);
            GameScript_Lobby_MMS.instance.PlayerData_Save();
            SetUI_MagicShop_OnOff();
            EffectManager.instance.SystemMessage("" + DataTableManager.Instance.GetLanguageData(268), 3);
            EffectManager.instance.AudioPlay_Success(0);
            GameScript_Lobby_MMS.instance.SetUI_Material();
        }
    }


    /// <summary>
    /// Grants the reward for one of seven check-in days, indexed 0 to 6. Any other index grants
    /// nothing but still saves, shows the message and refreshes the check-in UI.
    /// </summary>
    public void Get_Day_7(int index_)
    {
        switch (index_)
        {
            case 0:
                GameScript_Lobby_MMS.instance.Plus_Gem(200);
                break;
            case 1:
                GameScript_Lobby_MMS.instance.Plus_Rareegg(1, 1);
                break;
            case 2:
                GameScript_Lobby_MMS.instance.Plus_Rareegg(2, 1);
                break;
            case 3:
                GameScript_Lobby_MMS.instance.Plus_Rareegg(3, 1);
                break;
            case 4:
                GameScript_Lobby_MMS.instance.Plus_Rareegg(0, 3);
                break;
            case 5:
                GameScript_Lobby_MMS.instance.Plus_Rareegg(4, 1);
                break;
            case 6:
                GameScript_Lobby_MMS.instance.Plus_Rareegg(5, 1);
                break;
        }
        GameScript_Lobby_MMS.instance.PlayerData_Save();
        GameScript_Lobby_MMS.instance.SetUI_Material();
        EffectManager.instance.SystemMessage("" + DataTableManager.Instance.GetLanguageData(285), 3);
        EffectManager.instance.AudioPlay_Success(0);
        Check_7.instance.SetUI_CheckIn();
    }

    /// <summary>
    /// Switching the panel off and then on makes Unity run OnDisable and OnEnable on its scripts,
    /// so they can rebuild their display from the current magic shop data. If the panel was already
    /// inactive, only the activation takes effect.
    /// </summary>
    public void SetUI_MagicShop_OnOff() //UI갱신
    {
        UI_ONOFF_MAGICSHOP.SetActive(false);
        UI_ONOFF_MAGICSHOP.SetActive(true);
    }

    /// <summary>
    /// MGS_NUMB is read before the switch, so index_ must be a valid refMagicshop row even when the
    /// default case returns without a reward. Rows come in blocks of five per reward type. Example:
    /// index 18 falls in the 17 to 21 block and adds that row's MGS_NUMB of Rare crystals.
    /// </summary>
    public void Get_Item_By_MagicShop(int index_)
    {
        int get_numb = DataTableManager.Instance.refMagicshop[index_].MGS_NUMB;
        switch (index_)
        {
            default:
                return;
            case 1:  //가챠권
                GameScript_Lobby_MMS.instance.Plus_Rareegg((int)InfoItems.RareEgg_Common, get_numb);
                break;
            case 2:
                GameScript_Lobby_MMS.instance.Plus_Rareegg((int)InfoItems.RareEgg_Rare, get_numb);
                break;
            case 3:
                GameScript_Lobby_MMS.instance.Plus_Rareegg((int)InfoItems.RareEgg_Hero, get_numb);
                break;
            case 4:
                GameScript_Lobby_MMS.instance.Plus_Rareegg((int)InfoItems.RareEgg_Epic, get_numb);
                break;
            case 5:
                GameScript_Lobby_MMS.instance.Plus_Rareegg((int)InfoItems.RareEgg_Unique, get_numb);
                break;
            case 6:
                GameScript_Lobby_MMS.instance.Plus_Rareegg((int)InfoItems.RareEgg_Legend, get_numb);
                break;

            case 7: //챠지스톤
            case 8:
            case 9:
            case 10:
            case 11:
                GameScript_Lobby_MMS.instance.Plus_Soulstone(get_numb);
                break;

            case 12: //결정
            case 13:
            case 14:
            case 15:
            case 16:
                GameScript_Lobby_MMS.instance.Plus_Cristal((int)InfoCristal.Common, get_numb);
                break;
            case 17:
            case 18:
            case 19:
            case 20:
            case 21:
                GameScript_Lobby_MMS.instance.Plus_Cristal((int)InfoCristal.Rare, get_numb);
                break;
            case 22:
            case 23:
            case 24:
            case 25:
            case 26:
                GameScript_Lobby_MMS.instance.Plus_Cristal((int)InfoCristal.Epic, get_numb);
                break;
            case 27:
            case 28:
            case 29:
            case 30:
            case 31:
                GameScript_Lobby_MMS.instance.Plus_Ruby(get_numb);
                break;
            case 32:
            case 33:
            case 34:
            case 35:
            case 36:
                GameScript_Lobby_MMS.instance.Plus_Gift(0, get_numb);
                break;
            case 37:
            case 38:
            case 39:
            case 40:
            case 41:
                GameScript_Lobby_MMS.instance.Plus_Mileage(get_numb);
                break;
        }
    }

    private void torestore()
    {
        
    }
    
    /// <summary>
    /// Maps a finished video to its reward: 1 is the video skin draw, and 3 and 4 are the free gem
    /// and ruby rewards. Index 2 and any unlisted index grant nothing.
    /// </summary>
    public void Video_End_Admob(int index_)
    {
        switch (index_)
        {
            default: break;
            case 1:
                tobuy_skin_video_end();
                break;
            case 2:
                break;
            case 3:
                tofree_end(3);
                break;
            case 4:
                tofree_end(4);
                break;
        }
    }

    /// <summary>
    /// int.Parse throws a FormatException for a string that is not a plain integer, so the product
    /// id must arrive as the decimal index produced by purchase_inapp.
    /// </summary>
    public void BuySuccess(string sku)
    {
        BuySuccess(int.Parse(sku));
    }
}
