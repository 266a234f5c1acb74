/*
 * Draws one trainer-skin inventory slot for Skin_Index and forwards pointer events as a message
 * that carries that index. SETUI reads the owned count, unlock flag and equipped skin from the
 * saved data and the star count from the skin table. It then fills the sprite, count label, frame
 * colours, star row, lock overlay and the equipped and selection markers. SETUI runs in Start and
 * on each later OnEnable; the handlers filter events by Trigger and pass them to Send.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BTN_Skin_Inven : MonoBehaviour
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
    public int Skin_Index;
    bool ACTIVE_BUTTON;

    public GameObject StarOb;
    public UISprite Sprite_Skin;
    public UISprite[] Sprite_Flame;
    public UILabel Label_Have;
    public GameObject UIOB_LOCK;
    public GameObject UI_SELECT;
    public GameObject UI_EQUIPED;

    int Skin_Rare = 1;
    bool FirstRun;
    int Skin_Have_;
    void SETUI()
    {
        ACTIVE_BUTTON = true;
        Skin_Have_ = Singleton<DataManager>.Instance.gameData.Trainer_Have[Skin_Index];
        // The table's star count drives both the frame colour and the number of stars shown.
        Skin_Rare = DataTableManager.Instance.refSkin[Skin_Index].S_STAR;

        // The sprite name is c_ plus the index; it has no grade variants.
        string Sprite_Name = "c_" + Skin_Index;
        Sprite_Skin.spriteName = Sprite_Name;

        Label_Have.text = string.Empty + Skin_Have_;

        Sprite_Flame[0].color = DataBaseScript.instance.Get_Color_By_Star(Skin_Rare);
        Sprite_Flame[1].color = DataBaseScript.instance.Get_Color_By_Star(Skin_Rare);
        Sprite_Flame[0].alpha = 1.0f;
        // A count below 1 blanks the label, overwriting the number written above.
        if (Skin_Have_ < 1)
        {
            Label_Have.text = string.Empty;
        }

        // Stars are shown whether or not the skin is unlocked, and the plain SetStar message is
        // used every time.
        StarOb.SetActive(true);
        StarOb.SendMessage("SetStar", Skin_Rare, SendMessageOptions.DontRequireReceiver);

        // For a locked skin this greys the second frame, sets the first frame to 0.4 alpha,
        // darkens the sprite and shows the lock. It comes after the star colours are assigned, so
        // it takes precedence over them.
        if (Singleton<DataManager>.Instance.gameData.Trainer_Bool[Skin_Index])
        {
            Sprite_Skin.color = Color.white;
            UIOB_LOCK.SetActive(false);
        }
        else
        {
            Sprite_Flame[1].color = Color.gray;
            Sprite_Flame[0].alpha = 0.4f;

            Sprite_Skin.color = Color.black;
            UIOB_LOCK.SetActive(true);
        }

        // The equipped marker follows the saved Selected_Trainer, while the select marker below
        // follows the lobby's current pick.
        if (Singleton<DataManager>.Instance.gameData.Selected_Trainer == Skin_Index)
        {
            UI_EQUIPED.SetActive(true);
           
        }
        else
        {
            UI_EQUIPED.SetActive(false);
        }
        if (GameScript_Lobby_MMS.instance.State_Skin_T_Select_Numb == Skin_Index)
        {
            UI_SELECT.SetActive(true);
        }
        else
        {
            UI_SELECT.SetActive(false);
        }
    }
    void Start()
    {
        mStarted = true;
        SETUI();

        FirstRun = true;
    }

    /// <summary>
    /// FirstRun stays false during the enable that comes before Start, so the first draw happens
    /// only in Start.
    /// </summary>
    void OnEnable()
    {
        if (FirstRun)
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
            if (ACTIVE_BUTTON)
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
    /// The payload is Skin_Index. With includeChildren, the target's own transform is in the list,
    /// so the target receives the message too.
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
                t.gameObject.SendMessage(functionName, Skin_Index, SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            target.SendMessage(functionName, Skin_Index, SendMessageOptions.DontRequireReceiver);
        }
    }
}
