/*
 * Dims the buy button when the current gold is below NeedGold and shows it fully otherwise. It
 * refreshes in Start, on later enables, and about once a second from Update.
 */
using UnityEngine;
using DataTableClass_Chapter;

public class Btn_Check_Gold : MonoBehaviour 
{
    public int NeedGold;

    public bool Bool_Repeat;
    private bool StartBool;

    public UISprite Sprite_Btn_Buy;

    private float Time_Repeat = 1f;
    private float Stream_Time;

    /// <summary>
    /// Held as double because Now_Gold returns a value stored as double, and the int NeedGold is
    /// widened to match.
    /// </summary>
    private double Value_Need;
    private double Value_Now;

    void Start()
    {
        if (!StartBool)
        {
            SetUI();
            StartBool = true;
        }
    }

    void OnEnable()
    {
        if (StartBool)
        {
            SetUI();
        }
    }

    void SetUI()
    {
        Value_Need = NeedGold;
        Value_Now = GameScript_Lobby_MMS.instance.Now_Gold();

        CheckBtn();
    }

    void Update()
    {
        // Polls once more than a second has accumulated, then restarts the timer from 0.
        if (Time_Repeat < Stream_Time)
        {
            SetUI();
            Stream_Time = 0f;
        }
        else
        {
            Stream_Time += Time.deltaTime;
        }

    }

    void CheckBtn()
    {
        // Equal amounts count as enough gold, giving full alpha. Anything less dims the button to
        // 0.4.
        if (Value_Need <= Value_Now)
        {
            Sprite_Btn_Buy.alpha = 1f;
        }
        else
        {
            Sprite_Btn_Buy.alpha = 0.4f;
        }
    }
}
