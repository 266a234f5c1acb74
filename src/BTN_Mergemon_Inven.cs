/*
 * Draws one creature inventory slot for Mon_Index and forwards pointer events as a message that
 * carries that index. SETUI reads the level, grade, unlock flag and owned count from the saved
 * game data and the rarity from the reference table. It then sets the sprite, labels, lock
 * overlay, star row, frame colours and the team and selection markers. SETUI runs in Start and
 * again on each later OnEnable, so reopening the inventory redraws the slot from current data. The
 * pointer handlers filter events by the chosen Trigger, and every event that passes goes through
 * Send.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BTN_Mergemon_Inven : MonoBehaviour
{
    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
        OnDoubleClick,
    }
    public int Mon_Index;
    /// <summary>
    /// Gates OnClick. It is false until SETUI sets it, so clicks that arrive before the first draw
    /// are dropped.
    /// </summary>
    bool ACTIVE_BUTTON;

    public GameObject StarOb;
    public UISprite Sprite_Mergemon;
    public UISprite[] Sprite_Flame;
    public UILabel Label_Lv;
    public UILabel Label_Plus;
    public GameObject UIOB_LOCK;
    public GameObject UI_SELECT;
    public GameObject UI_EQUIP_TEAM;
    public GameObject UI_EQUIP_OTHER_TEAM;

    int Mergemon_Rare = 1;
    bool FirstRun;
    int Mergemon_Lv_;
    int Mergemon_Plus_;
    int Mergemon_Star_;
    bool Mergemon_UnLock_;

    int Mergemon_Have_;
    void SETUI()
    {
        ACTIVE_BUTTON = true;
        Mergemon_Lv_ = 0;
        Mergemon_Plus_ = 0;
        Mergemon_Star_ = 0;
        Mergemon_UnLock_ = false;

        // Each lookup is indexed by Mon_Index, so Mon_Index must be a valid index for every one of
        // these tables, or SETUI throws before it draws anything.
        Mergemon_Lv_ = Singleton<DataManager>.Instance.gameData.MergeMon_Lv[Mon_Index];
        Mergemon_Plus_ = DataBaseScript.instance.Get_Plus_All(Mon_Index);
        Mergemon_Star_ = Singleton<DataManager>.Instance.gameData.MergeMon_Grade[Mon_Index];
        Mergemon_UnLock_ = Singleton<DataManager>.Instance.gameData.MergeMon_Bool[Mon_Index];
        Mergemon_Have_ = Singleton<DataManager>.Instance.gameData.MergeMon_Have[Mon_Index];

        Mergemon_Rare = DataTableManager.Instance.refMergemon[Mon_Index].MM_RARE;

        string Sprite_Base_Name = "mm_" + Mon_Index;
        Sprite_Mergemon.spriteName = Sprite_Base_Name + string.Empty;

        // The grade picks the sprite variant. Grade 0 or 1 keeps the base name, 2 or 3 appends the
        // grade, and anything above 3 is clamped to _3. For example, Mon_Index 7 at grade 5 shows
        // mm_7_3.
        if (Mergemon_Star_ > 1)
        {
            Sprite_Mergemon.spriteName = Sprite_Base_Name + "_" + Mergemon_Star_;

            if(Mergemon_Star_ > 3)
            {
                Sprite_Mergemon.spriteName = Sprite_Base_Name + "_" + 3;
            }
        }

        // A locked creature is drawn as a black silhouette.
        if (Singleton<DataManager>.Instance.gameData.MergeMon_Bool[Mon_Index])
        {
            Sprite_Mergemon.color = Color.white;
        }
        else
        {
            Sprite_Mergemon.color = Color.black;
        }

        // A zero owned count leaves the label blank instead of showing 0.
        if (Mergemon_Have_ != 0)
        {

            Label_Plus.text = string.Empty + Mergemon_Have_;
        }
        else
        {

            Label_Plus.text = string.Empty;
        }
        Label_Lv.text = "Lv." + Mergemon_Lv_;
        // Get_String_Star_Send chooses the star message name from the rarity, and the grade is
        // passed as its argument. Because of DontRequireReceiver, a name that no component handles
        // is ignored. A locked slot hides the stars and clears both labels, overwriting the text
        // set above.
        if (Mergemon_UnLock_)
        {
            UIOB_LOCK.SetActive(false);
            StarOb.SetActive(true);
            string Send = DataBaseScript.instance.Get_String_Star_Send(Mergemon_Rare);
            StarOb.SendMessage(Send, Mergemon_Star_, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            UIOB_LOCK.SetActive(true);
            StarOb.SetActive(false);
            Label_Lv.text = string.Empty;
            Label_Plus.text = string.Empty;
        }

        int MM_Rare = DataTableManager.Instance.refMergemon[Mon_Index].MM_RARE;
        // Both frames take the elemental colour here; the lock check at the end of SETUI then
        // greys the second frame for locked slots.
        Sprite_Flame[0].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(Mon_Index);
        Sprite_Flame[1].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(Mon_Index);

        Sprite_Flame[0].alpha = 1.0f;

        // Both equip markers are cleared first so that a redraw drops stale state. Then each of
        // the six team entries is scanned. Any match shows the other-team marker, and if the entry
        // for the team being viewed also holds this creature, the team marker replaces it.
        UI_EQUIP_TEAM.SetActive(false);
        UI_EQUIP_OTHER_TEAM.SetActive(false);
        for (int i = 0; i < 6; i++)
        {
            if (Singleton<DataManager>.Instance.gameData.Index_MM_Rare[i] == Mon_Index)
            {
                UI_EQUIP_OTHER_TEAM.SetActive(true);

                if (Singleton<DataManager>.Instance.gameData.Index_MM_Rare[GameScript_Lobby_MMS.instance.State_Mergemon_T_Team] == Mon_Index)
                {
                    UI_EQUIP_TEAM.SetActive(true);
                    UI_EQUIP_OTHER_TEAM.SetActive(false);
                }
            }
        }

        if(GameScript_Lobby_MMS.instance.State_Mergemon_T_Select_Numb == Mon_Index)
        {
            UI_SELECT.SetActive(true);
        }
        else
        {
            UI_SELECT.SetActive(false);
        }
        // This must run after the elemental colours are assigned, or those colours would overwrite
        // the grey and the 0.4 alpha.
        if (Mergemon_UnLock_)
        {
            Sprite_Flame[0].alpha = 1.0f;
        }
        else
        {
            Sprite_Flame[1].color = Color.gray;
            Sprite_Flame[0].alpha = 0.4f;
        }
    }
    void Start()
    {
        mStarted = true;
        SETUI();

        FirstRun = true;
    }

    /// <summary>
    /// FirstRun is still false during the enable that comes before Start, so the first draw happens
    /// only once. Re-checking the highlight lets a slot that is enabled under the pointer still
    /// fire a hover trigger.
    /// </summary>
    void OnEnable()
    {
        if(FirstRun)
            SETUI();

        if (mStarted) OnHover(UICamera.IsHighlighted(gameObject));
    }

    void OnHover(bool isOver)
    {
        if (enabled)
        {
            if ((isOver && trigger == Trigger.OnMouseOver) ||
                (!isOver && trigger == Trigger.OnMouseOut))
            {
                    Send();
            }
        }
    }

    void OnPress(bool isPressed)
    {
        if (enabled)
        {
            if ((isPressed && trigger == Trigger.OnPress) ||
                (!isPressed && trigger == Trigger.OnRelease))
            {
                    Send();
            }
        }
    }

    /// <summary>
    /// Selection counts as hover only under the controller scheme; deselection always passes on as
    /// a hover-out.
    /// </summary>
    void OnSelect(bool isSelected)
    {
        if (enabled &&
            (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller))
            OnHover(isSelected);
    }

    void OnClick()
    {
        if (enabled && trigger == Trigger.OnClick)
        {
            if(ACTIVE_BUTTON)
                Send();
        }
    }

    void OnDoubleClick()
    {
        if (enabled && trigger == Trigger.OnDoubleClick)
            Send();
    }


    bool mStarted = false;
    public GameObject target;
    public string functionName;
    public Trigger trigger;
    public bool includeChildren = false;

    /// <summary>
    /// An empty functionName sends nothing. A null target falls back to this object and keeps it.
    /// GetComponentsInChildren includes the target's own transform, so with includeChildren the
    /// target also receives the message.
    /// </summary>
    void Send()
    {
        if (string.IsNullOrEmpty(functionName)) return;
        if (target == null) target = gameObject;

        if (includeChildren)
        {
            Transform[] transforms = target.GetComponentsInChildren<Transform>();

            for (int i = 0, imax = transforms.Length; i < imax; ++i)
            {
                Transform t = transforms[i];
                t.gameObject.SendMessage(functionName, Mon_Index, SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            target.SendMessage(functionName, Mon_Index, SendMessageOptions.DontRequireReceiver);
        }
    }
}
