/*
 * Shows the count of gift boxes of Box_Type against a fixed need of 1 and highlights the buy
 * button, red icon and label when at least one is available. SetUI runs in Start, on every later
 * OnEnable, and from Update about once a second.
 */
using UnityEngine;
using DataTableClass_Chapter;

public class Btn_Check_Box : MonoBehaviour
{
    public int Needbox;
    public int Box_Type;
    public bool Bool_Repeat;
    /// <summary>
    /// Set after the first SetUI in Start, so OnEnable refreshes only on re-enables and not before
    /// Start.
    /// </summary>
    private bool StartBool;

    public GameObject REDICON;

    public UILabel Label_Now;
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

    void OnEnable()
    {
        if (StartBool)
        {
            SetUI();
        }
    }

    void SetUI()
    {
        // The requirement is fixed at 1 here rather than read from a field.
        Value_Need = 1;
        Value_Now = GameScript_Lobby_MMS.instance.Now_Gift(Box_Type);

        // Example: 3 boxes shows "3/1".
        Label_Now.text = Value_Now + "/" + Value_Need;

        CheckBtn();
    }

    void Update()
    {
        // Time accumulates until it exceeds Time_Repeat (1 second). Then the count is refreshed
        // and the timer restarts from 0, dropping any overshoot.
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
        // Met when the count reaches the requirement. With 1 box the label turns green and the red
        // icon shows, and with 0 it turns red and the button dims to 0.4.
        if (Value_Need <= Value_Now)
        {
            Sprite_Btn_Buy.alpha = 1f;
            REDICON.SetActive(true);
            Label_Now.color = Color.green;
        }
        else
        {
            Sprite_Btn_Buy.alpha = 0.4f;
            REDICON.SetActive(false);
            Label_Now.color = Color.red;
        }
    }
}
