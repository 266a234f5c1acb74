/*
 * Shows rewarded video ads through Adunion4Unity and registers with AdVedioCallBack the reward to
 * run for each one. Every ViewViedeo method passes a placement string to ShowVideoAd and then sets
 * a callback. Most callbacks add 1 to gameData.Infor_ViewVideo and hand the reward to
 * Quest_Script, Shop_Script or GameScript_Adv_MMS, along with the caller's number. Show_FullAds
 * and Show_Just do nothing.
 */
using UnityEngine;

using UnityEngine.UI;

public class UnityAds_MMS : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so it is null until this component's Start has run.
    /// </summary>
    public static UnityAds_MMS instance;
    public string AD_ID;
    public string AD_ID_IOS;

    void Start()
    {
        instance = this;
    }

    public void Show_FullAds()
    {
    }

    public void Show_Just()
    {
    }

    public void ViewViedeo_1()
    {
        // ViewViedeo_1, _2, _3, buff1 and buff2 all use placement "24" and only count the view.
        Adunion4Unity.Instance.ShowVideoAd("24");

        AdVedioCallBack.Instance.SetCallback(() =>
        {
            Singleton<DataManager>.Instance.gameData.Infor_ViewVideo += 1;
        });
    }

    public void ViewViedeo_2()
    {
        Adunion4Unity.Instance.ShowVideoAd("24");

        AdVedioCallBack.Instance.SetCallback(() =>
        {
            Singleton<DataManager>.Instance.gameData.Infor_ViewVideo += 1;
        });
    }

    public void ViewViedeo_3()
    {
        Adunion4Unity.Instance.ShowVideoAd("24");

        AdVedioCallBack.Instance.SetCallback(() =>
        {
            Singleton<DataManager>.Instance.gameData.Infor_ViewVideo += 1;
        });
    }

    public void ViewViedeo_gold()
    {
        Adunion4Unity.Instance.ShowVideoAd("24");

        // This callback plays sound effect 1 and reports "UNITYADS_GOLD" through SocialManager; it
        // does not increment Infor_ViewVideo.
        AdVedioCallBack.Instance.SetCallback(() =>
        {
            EffectManager.instance.AudioPlay(1);
            SocialManager.instance.IGAWORKS_First("UNITYADS_GOLD");
        });
    }

    public void ViewViedeo_buff1()
    {
        Adunion4Unity.Instance.ShowVideoAd("24");

        AdVedioCallBack.Instance.SetCallback(() =>
        {
            Singleton<DataManager>.Instance.gameData.Infor_ViewVideo += 1;
        });
    }

    public void ViewViedeo_buff2()
    {
        Adunion4Unity.Instance.ShowVideoAd("24");

        AdVedioCallBack.Instance.SetCallback(() =>
        {
            Singleton<DataManager>.Instance.gameData.Infor_ViewVideo += 1;
        });
    }

    /// <summary>
    /// The quest methods use placement "23". The lambda captures q_nuber, so the quest index given
    /// here reaches Quest_Script when the callback runs.
    /// </summary>
    public void ViewViedeo_Quest(int q_nuber) 
    {
        Debug.Log("+++ ViewViedeo_Quest");
        Adunion4Unity.Instance.ShowVideoAd("23");

        AdVedioCallBack.Instance.SetCallback(() =>
        {
            Singleton<DataManager>.Instance.gameData.Infor_ViewVideo += 1;
            Quest_Script.instance.Quest_End_VideoView(q_nuber);
        });
    }

    public void ViewViedeo_Quest_Normal(int q_nuber) 
    {
        Debug.Log("+++ ViewViedeo_Quest_Normal");
        Adunion4Unity.Instance.ShowVideoAd("23");

        AdVedioCallBack.Instance.SetCallback(() =>
        {
            Singleton<DataManager>.Instance.gameData.Infor_ViewVideo += 1;
            Quest_Script.instance.Quest_End_Normal_VideoView(q_nuber);
        });
    }

    public void ViewViedeo_Quest_Normal_Gem(int q_nuber) 
    {
        Debug.Log("+++ ViewViedeo_Quest_Normal_Gem");
        Adunion4Unity.Instance.ShowVideoAd("23");

        AdVedioCallBack.Instance.SetCallback(() =>
        {
            Singleton<DataManager>.Instance.gameData.Infor_ViewVideo += 1;
            Quest_Script.instance.Quest_End_Normal_VideoView_Gem(q_nuber);
        });
    }

    public void ViewViedeo_Skin_Video() 
    {
        Debug.Log("+++ ViewViedeo_Skin_Video");
        // The skin reward uses placement "21" and ends in Shop_Script's tobuy_skin_video_end.
        Adunion4Unity.Instance.ShowVideoAd("21");

        AdVedioCallBack.Instance.SetCallback(() =>
        {
            Singleton<DataManager>.Instance.gameData.Infor_ViewVideo += 1;
            Shop_Script.instance.tobuy_skin_video_end();
        });
    }

    public void ViewViedeo_Free_Video(int numb_) 
    {
        Debug.Log("+++ ViewViedeo_Free_Video");
        // The free reward uses placement "20", and the lambda captures numb_ for tofree_end.
        Adunion4Unity.Instance.ShowVideoAd("20");

        AdVedioCallBack.Instance.SetCallback(() =>
        {
            Singleton<DataManager>.Instance.gameData.Infor_ViewVideo += 1;
            Shop_Script.instance.tofree_end(numb_);
        });
    }

    public void ViewViedeo_Taming_Plus() 
    {
        Debug.Log("+++ ViewViedeo_Taming_Plus");
        // The taming reward uses placement "22" and, unlike the others, does not count the view.
        Adunion4Unity.Instance.ShowVideoAd("22");

        AdVedioCallBack.Instance.SetCallback(() =>
        {
            GameScript_Adv_MMS.instance.End_Video_Taming_Plus();
        });
    }
}
