/*
 * Swaps between a buy button and a "full" button depending on whether at least one ticket of
 * Type_Ticket is held. The check runs in Start, on later enables, and about once a second from
 * Update.
 */
using UnityEngine;
using DataTableClass_Chapter;

public class Btn_Check_Ticket_Btn : MonoBehaviour
{
    /// <summary>
    /// Used directly as the index into the saved Ticket array.
    /// </summary>
    public int Type_Ticket;
    public bool Bool_Repeat;
    private bool StartBool;

    public GameObject UI_BTN_BUY;
    public GameObject UI_BTN_FULL;

    private float Time_Repeat = 1f;
    private float Stream_Time;

    private int Value_Need;
    private int Value_Now;

    void Start()
    {
        if (!StartBool)
        {
            SetUI();
            StartBool = true;
        }
    }

    /// <summary>
    /// StartBool is false on the first enable, before Start runs, so only re-enables refresh here.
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
        // Only types 1 and 2 are handled. Any other value leaves both counts unchanged, which are
        // 0 on first use, so 0 <= 0 shows the full button.
        switch (Type_Ticket)
        {
            case 1:
                Value_Need = 1;
                Value_Now = Singleton<DataManager>.Instance.gameData.Ticket[Type_Ticket];
                break;
            case 2:
                Value_Need = 1;
                Value_Now = Singleton<DataManager>.Instance.gameData.Ticket[Type_Ticket];
                break;
        }

        CheckBtn();
    }

    void Update()
    {
        // Polls the ticket count once more than a second has accumulated.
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
        // Holding one or more tickets hides the buy button and shows the full one. With none, the
        // reverse.
        if (Value_Need <= Value_Now)
        {
            UI_BTN_BUY.SetActive(false);
            UI_BTN_FULL.SetActive(true);
        }
        else
        {
            UI_BTN_BUY.SetActive(true);
            UI_BTN_FULL.SetActive(false);
        }
    }
}
