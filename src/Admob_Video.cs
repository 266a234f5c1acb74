/*
 * Keeps a static handle to itself and, on wake, copies its rewarded-ad unit IDs from
 * FullAD_Ingame.instance before issuing a load request.
 */
using UnityEngine;

public class Admob_Video : MonoBehaviour
{

    public static Admob_Video instance;

    private string Video_ADMOB_android = "YOUR_ANDROID_REWARDED_AD_UNIT_ID"; //앱 아이디 android
    private string Video_ADMOB_ios = "YOUR_IOS_REWARDED_AD_UNIT_ID"; //앱아이디 ios
    ////////////비디오 광고
    
    void Awake()
    {
        
        instance = this;
        // FullAD_Ingame's Awake must already have run, or instance is still null here.
        Video_ADMOB_android = FullAD_Ingame.instance.Reward_Admob_Android;
        Video_ADMOB_ios = FullAD_Ingame.instance.Reward_Admob_ios;
        Requset_Video_Ads();

    }

    void Start()
    {
        
    }

    
    public void Requset_Video_Ads()
    {
        
    }
    public void Show_Video_Ads()
    {

    }

}
