/*
 * Dims the buy button when the mileage balance is below NeedGem and shows it fully otherwise. The
 * check runs in Start, on later enables, and about once a second from Update.
 */
using UnityEngine;
using DataTableClass_Chapter;

public class Btn_Check_Mileage : MonoBehaviour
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
    /// The first enable happens before Start with StartBool still false, so only re-enables refresh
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
        // NeedGem is the requirement compared against the mileage balance in this class.
        Value_Need = NeedGem;
        Value_Now = GameScript_Lobby_MMS.instance.Now_Mileage();

        CheckBtn();
    }

    void Update()
    {
        // Refreshes once accumulated time passes Time_Repeat (1 second), then resets the timer to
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
        // A balance equal to the requirement counts as enough and gives full alpha.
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
