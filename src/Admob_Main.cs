using UnityEngine;

public class Admob_Main : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if (Singleton<DataManager>.Instance.gameData.INAPP[4] > 0) //광고 무료 구매시 비활성화
        {
        }
        else
        {
            // The banner is made only while INAPP[4] is zero or below.
            FullAD_Ingame.instance.BannerMake();
        }
        
    }

}
