/*
 * Receives reward callbacks by method name and adds each granted quantity to a counter that is
 * drawn on screen in test mode. Each reward key is forwarded once to the GetGold handler of a
 * linked object.
 */
using UnityEngine;

public class Adpopcon_Listener : MonoBehaviour
{
    public GameObject SENDGETGOLDOB;

    int GetGoldTest = 0;

    public bool TestMode = false;

    void OnGUI()
    {
        if (TestMode == true)
        {
            GUI.Label(new Rect(100, 200, 100, 100), GetGoldTest.ToString());
        }

    }


    void Awake()
    {
        GetGoldTest = 0;
        Debug.Log(":::::: AWAKE ::::::");
    }


    void mOnGetRewardInfo(string campaignkey, string campaignname, string quantity, string cv, string rewardkey)
    {
        Debug.Log(":::::: mOnGetRewardInfo :::::: RewardInfo >>>>> " + campaignname + " // " + quantity);

        // int.Parse throws on a non-numeric quantity, so the payout below never runs. The test
        // counter also grows on repeated keys.
        GetGoldTest = GetGoldTest + int.Parse(quantity);
        int GetGold_Int = int.Parse(quantity);

        // A key pays out only while its saved flag is 0. Setting the flag to 1 stops a repeated
        // callback with the same key from granting twice.
        if (PlayerPrefs.GetInt(rewardkey) == 0)
        {
            SENDGETGOLDOB.SendMessage("GetGold", GetGold_Int);
            PlayerPrefs.SetInt(rewardkey, 1);
        }


    }

    // 리워드 수령 요청 결과 CallBack
    void mOnDidGiveRewardItemRequestResult(bool isSuccess, string rewardkey)
    {
        Debug.Log(":::::: mOnDidGiveRewardItemRequestResult :::::: ");
        Debug.Log(":::::: isSuccess >>>>> " + isSuccess);
        Debug.Log(":::::: rewardkey >>>>> " + rewardkey);
    }

    void mOnClosedOfferwallPage()
    {

    }
}
