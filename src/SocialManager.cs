/*
 * Keeps a static instance, set in Start, four string arrays, and entry points for rankings,
 * achievements, leaderboards and IGAWORKS event reports. Every method returns without doing
 * anything, so calls made to them, such as IGAWORKS_First from UnityAds_MMS, have no effect.
 */
using UnityEngine;

public class SocialManager : MonoBehaviour
{
    public static SocialManager instance;

    public string[] A_Rank;
    public string[] I_Rank;
    public string[] A_Achieve;
    public string[] I_Achieve;

    void Start()
    {
        instance = this;
    }

    public void RankEnd(int RankNum, int RankScore)  //순위표
    {
    }

    public void AchieveEnd(int AchieveNum)   //업적
    {
    }

    public void Show_Leaderboard()
    {
    }

    public void Show_Leaderboard_Select(int numb_)
    {
    }

    public void Show_Achievement()
    {
    }

    public void IGAWORKS_First(string DataString)
    {
    }

    public void IGAWORKS_Retention(string DataString)
    {
    }

    public void IGAWORKS_Buy(string DataString)
    {
    }
}
