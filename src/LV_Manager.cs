using UnityEngine;

public class LV_Manager : MonoBehaviour
{
    public static LV_Manager instance;

    void Awake()
    {
        instance = this;
    }

    //레벨 계산 (경험치)
    public int lv_Cal(double exp)
    {
        // Level is floor(sqrt((exp + 100) / 100)), capped at 30; e.g. exp 0 gives 1, 300 gives 2,
        // 800 gives 3.
        float raw_level = Mathf.Sqrt(((float)exp + 100) * 0.01f);
        int returndata = (int)raw_level;
        if (returndata > 30)
        {
            returndata = 30;

        }
        return returndata;


    }
    //다음 레벨로 넘어가기 필요한 경험치
    //lv : 레벨
    public double now_max_exp_cal(int lv)
    {
        return 100 + 200 * lv;
    }
    //현재 레벨에서 쌓은 경험치
    //exp : 경험치 lv:레벨
    public double now_exp_cal(double exp, int lv)
    {
        // Level lv starts at 100 * (lv² − 1) exp; e.g. lv 3 starts at 800.
        return exp - 100 * (lv * lv - 1);
    }
	
	
}
