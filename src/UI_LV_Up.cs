/*
 * Level-up popup showing "LV.n -> LV.n+1", the features unlocked at the new level, and an extra
 * label from a threshold level on. Start closes other lobby UI, blocks input and schedules
 * auto-closing after 7 seconds. GetNum_ must be called to fill the texts. DesThis, reached by
 * timer, Escape key or external call, restores input, tells the lobby about the new level and
 * destroys the popup.
 */
using UnityEngine;
using System.Collections;

public class UI_LV_Up : MonoBehaviour
{
    private int Numb_now;
    private int Numb_next;

    public UILabel Label_value;
    public UILabel Label_Map_All_Charge;
    public UILabel[] Label_Unlock_Data = new UILabel[3];

    /// <summary>
    /// Holds the three unlock texts for the next level.
    /// </summary>
    private string[] getstring_ = new string[3];

    void Start()
    {
        GameScript_Lobby_MMS.instance.CloseUI();
        GameScript_Lobby_MMS.instance.UI_ACTIVE = false;

        // Auto-closes after 7 seconds unless closed earlier by Escape or an external call.
        StartCoroutine("WaitDelete");
    }

    IEnumerator WaitDelete()
    {
        yield return new WaitForSeconds(7f);
        DesThis();
    }

    public void GetNum_(int lv_ins_)
    {
        // Example: 4 shows "LV.4 ->  LV.5", with the new level drawn in NGUI colour [99ff00].
        Numb_now = lv_ins_;
        Numb_next = lv_ins_ + 1;

        SetUI();
    }

    void SetUI()
    {
        Label_value.text = "LV." + Numb_now + " ->  [99ff00]LV." + Numb_next;

        Label_Map_All_Charge.gameObject.SetActive(false);

        // The extra label shows once the new level reaches the lobby's LV_8_BATTLE_BTN threshold,
        // and it stays hidden below it.
        if (Numb_next >= Unlock_Lv_Manager.instance.LV_8_BATTLE_BTN)
        {
            Label_Map_All_Charge.gameObject.SetActive(true);
        }

        // The returned array needs at least three entries, one per label.
        getstring_ = Unlock_Lv_Manager.instance.Get_Unlock_String_By_Level(Numb_next);

        Label_Unlock_Data[0].text = string.Empty + getstring_[0];
        Label_Unlock_Data[1].text = string.Empty + getstring_[1];
        Label_Unlock_Data[2].text = string.Empty + getstring_[2];
    }

    public void DesThis()
    {
        EffectManager_Click.instance.AudioPlay_Click(0);
        GameScript_Lobby_MMS.instance.UI_ACTIVE = true;
        // The lobby is told the new level, not the old one.
        Check_New_Tap(Numb_next);
        Destroy(this.gameObject);
    }

    public void Check_New_Tap(int nowlv_)
    {
        GameScript_Lobby_MMS.instance.Open_New_Lv(nowlv_);
    }

    public void Unlock_NguiEF()
    {
        int lv_ = Numb_next;
    }

    void Update()
    {
        // Pressing Escape closes the popup immediately.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            DesThis();
        }
    }
}
