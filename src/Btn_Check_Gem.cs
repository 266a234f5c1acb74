/*
 * Dims the buy button when the current gem balance is below NeedGem and shows it fully otherwise.
 * The check runs in Start, on every later OnEnable, and about once a second from Update.
 */
using UnityEngine;
using DataTableClass_Chapter;

public class Btn_Check_Gem : MonoBehaviour
{
    public int NeedGem;

    public bool Bool_Repeat;
    private bool StartBool;

    public UISprite Sprite_Btn_Buy;

    private float Time_Repeat = 1f;
    private float Stream_Time;

    private int Value_Need;
    private int Value_Now;
    int index_need;

    void Start()
    {
        if (!StartBool)
        {
            SetUI();
            StartBool = true;
        }
    }

    /// <summary>
    /// StartBool is false on the first enable, which precedes Start, so only re-enables refresh
    /// here.
    /// </summary>
    void OnEnable()
    {
        if (StartBool)
        {
            SetUI();
        }
    }

    void SetUI()
    {
        // NeedGem is re-read each refresh, so changing it at runtime takes effect within a second.
        Value_Need = NeedGem;
        Value_Now = GameScript_Lobby_MMS.instance.Now_Gem();

        CheckBtn();
    }

    void Update()
    {
        // Refreshes once more than Time_Repeat seconds have accumulated, then resets the timer to
        // 0.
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
        // Equal counts as affordable. Needing 100 with 100 gems gives alpha 1, and with 99 gives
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
