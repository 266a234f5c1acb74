/*
 * Central ad holder that exposes itself through a static field and keeps the Android and iOS unit
 * IDs that other ad scripts read. It turns banners off on devices whose model starts with LGE and
 * requests an ad on Start. Fullscreen display and banner handling first check the INAPP[4]
 * purchase flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FullAD_Ingame : MonoBehaviour
{
    public static FullAD_Ingame instance;
    ////////////배너 광고
    //구글
    public string InterstitalADMOB;// ca-app-pub-xxxxxxxxxxxxxxxx/zzzzzzzzzz
    public string InterstitalADMOB_ios; // ca-app-pub-xxxxxxxxxxxxxxxx/zzzzzzzzzz
    
    public string Banner_Admob_Android;
    public string Banner_Admob_ios;
    public string Reward_Admob_Android;
    public string Reward_Admob_ios;

    private string AdsUrl;

    private bool ActiveAds;

    public   bool Banner_Disable = false;
    public string String_Device_Name;
    public string String_Full;

    void Check_Device()
    {
        String_Full = SystemInfo.deviceModel;
        // Takes the first three characters of the model, and Substring throws if the model string
        // is shorter than that.
        String_Device_Name = String_Full.Substring(0, 3);
        if (String_Device_Name == "LGE")
        {
            Banner_Disable = true;
        }
    }
    
    void Awake()
    {
        // Set in Awake so that Admob_Video's Awake and other scripts' Start methods can read the
        // IDs.
        instance = this;
        AdsUrl = InterstitalADMOB;
        Check_Device();

    }

    // Start is called before the first frame update
    void Start()
    {
        RequsetAds();
    }

    //광고로드 실패시
    IEnumerator Wait_Request()
    {
        // Waits one second before requesting again, for retrying after a failed load.
        yield return new WaitForSeconds(1f);
        RequsetAds();
    }
    


    public void RequsetAds()
    {
        
    }


    public  void ShowAds_Full()
    {
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] > 0) //광고 무료 구매시 비활성화
        {
        }
        else
        {

        }

    }

    IEnumerator ReceiveAD()
    {
        yield break;
    }
    
    ////////////////// 배너 광고
    public void HideBanner()
    {
        
    }
    public void DesBanner()
    {
    }

    public void OutBanner()
    {
    }

    public void BannerMake()
    {
    }
    
    public void BannerMake_Destory()
    {

        // Acts only when INAPP[4] is zero and Check_Device did not flag the device.
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] == 0 && Banner_Disable == false)
        {
        }
    }

}
