/*
 * Counts scene starts in saved preferences and, unless INAPP[4] is above zero, asks the shared
 * FullAD_Ingame object for an interstitial on every third start.
 */
using UnityEngine;

public class Admob_Full : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
        ///////////// 전면 배너 -----------
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] > 0)
        {
        }
        else
        {
            Check_Ads_View();
        }

    }
    void Check_Ads_View()
    {
        int ads_num = PlayerPrefs.GetInt("ads_num");
        int current_num = ads_num + 1;
        // A stored count of 0 becomes 1 and 1 becomes 2, while 2 shows the ad and resets to 0; a
        // missing key reads as 0.
        if (ads_num == 2)
        {
            FullAD_Ingame.instance.ShowAds_Full();
            current_num = 0;
        }
        PlayerPrefs.SetInt("ads_num", current_num);
    }
}
