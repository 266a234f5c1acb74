/*
 * Drives one NGUI rune slot button. SETUI reads the rune for slot Rune_numb of category Rune_Type
 * from the saved game data. Slot 0 is the rune equipped on the mergemon the lobby has selected,
 * and any other slot is an index into that category's inventory arrays. It then looks up star,
 * grade, ability and element in the rune table and updates the sprite, level label, frame colours,
 * star display, lock icon and selection marker. Start runs SETUI once, and later re-enables
 * refresh it. The NGUI event handlers call Send when the configured trigger matches, and Send
 * delivers Rune_numb to functionName on the target.
 */
using UnityEngine;
using DataTableClass_Chapter;

[AddComponentMenu("NGUI/Interaction/Button Message")]
public class BTN_Rune_Inven : MonoBehaviour
{
    /// <summary>
    /// Slot number. 0 means the equipped rune of the selected mergemon, and other values index the
    /// inventory arrays. It is also the argument every message from Send carries.
    /// </summary>
    public int Rune_numb;
    /// <summary>
    /// Picks which of the four array sets SETUI reads (1 to 4). Any other value matches no case, so
    /// Rune_Index and Rune_Lv_ keep whatever they held before.
    /// </summary>
    public int Rune_Type;
    /// <summary>
    /// Type taken from the rune table's R_TYPE. It builds the sprite name and picks the elemental
    /// frame colour.
    /// </summary>
    private int Rune_Type_Csv;
    /// <summary>
    /// Star count for the current rune, reset to 1 when the slot is empty.
    /// </summary>
    private int Rune_Star = 1;
    private int Rune_Grade = 1;

    public GameObject StarOb;
    public UISprite Sprite_Rune;
    public UISprite[] Sprite_Flame;
	public UILabel Label_Lv;

    public GameObject UIOB_LOCK;
    public GameObject UI_SELECT;
    public GameObject UI_EQUIPED;

    /// <summary>
    /// False while the slot is empty, and OnClick sends only while it is true.
    /// </summary>
    private bool ACTIVE_BUTTON;

    /// <summary>
    /// Set only after Start's first SETUI. On first activation OnEnable runs before Start, so it
    /// skips refreshing then and refreshes only on later re-enables.
    /// </summary>
    private bool FirstRun;

    /// <summary>
    /// Rune table key read from save data, where 0 means the slot is empty.
    /// </summary>
    private int Rune_Index;
    private int Rune_Lv_;
    private bool Rune_Locked;
    private int Rune_Ab;

	void SETUI()
	{
        // Reset before the lookup so a slot that turned empty since the last call is caught by the
        // Rune_Index check below.
        ACTIVE_BUTTON = true;
        Rune_Locked = false;
        switch (Rune_Type)
        {
            case 1:
                //equiped rune
                if (Rune_numb == 0)
                {
                    // Equipped arrays are indexed by the lobby's selected mergemon number, not by
                    // Rune_numb.
                    Rune_Index = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_1[GameScript_Lobby_MMS.instance.State_Mergemon_T_Select_Numb];
                    Rune_Lv_ = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_1[GameScript_Lobby_MMS.instance.State_Mergemon_T_Select_Numb];
                    Rune_Locked = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_1[GameScript_Lobby_MMS.instance.State_Mergemon_T_Select_Numb];
                }
                //inventory rune
                else
                {
                    // Inventory arrays are indexed directly by Rune_numb, so Rune_numb must be
                    // within the array length.
                    Rune_Index = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[Rune_numb];
                    Rune_Lv_ = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_1[Rune_numb];
                    Rune_Locked = Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_1[Rune_numb];
                }
                break;
            case 2:
                //equiped rune
                if (Rune_numb == 0)
                {
                    Rune_Index = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_2[GameScript_Lobby_MMS.instance.State_Mergemon_T_Select_Numb];
                    Rune_Lv_ = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_2[GameScript_Lobby_MMS.instance.State_Mergemon_T_Select_Numb];
                    Rune_Locked = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_2[GameScript_Lobby_MMS.instance.State_Mergemon_T_Select_Numb];
                }
                //inventory rune
                else
                {
                    Rune_Index = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[Rune_numb];
                    Rune_Lv_ = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_2[Rune_numb];
                    Rune_Locked = Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_2[Rune_numb];
                }
                break;
            case 3:
                //equiped rune
                if (Rune_numb == 0)
                {
                    Rune_Index = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_3[GameScript_Lobby_MMS.instance.State_Mergemon_T_Select_Numb];
                    Rune_Lv_ = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_3[GameScript_Lobby_MMS.instance.State_Mergemon_T_Select_Numb];
                    Rune_Locked = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_3[GameScript_Lobby_MMS.instance.State_Mergemon_T_Select_Numb];
                }
                //inventory rune
                else
                {
                    Rune_Index = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[Rune_numb];
                    Rune_Lv_ = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_3[Rune_numb];
                    Rune_Locked = Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_3[Rune_numb];
                }
                break;
            case 4:
                //equiped rune
                if (Rune_numb == 0)
                {
                    Rune_Index = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_4[GameScript_Lobby_MMS.instance.State_Mergemon_T_Select_Numb];
                    Rune_Lv_ = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_4[GameScript_Lobby_MMS.instance.State_Mergemon_T_Select_Numb];
                    Rune_Locked = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_4[GameScript_Lobby_MMS.instance.State_Mergemon_T_Select_Numb];
                }
                //inventory rune
                else
                {
                    Rune_Index = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[Rune_numb];
                    Rune_Lv_ = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_4[Rune_numb];
                    Rune_Locked = Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_4[Rune_numb];
                }
                break;
        }

        // Empty slot: grey, half-transparent frame, no sprite, no level, no stars, and clicks are
        // disabled.
        if (Rune_Index == 0)
        {
            Rune_Star = 1;
            Rune_Grade = 1;

            Sprite_Rune.enabled = false;
            Label_Lv.text = string.Empty;
            Sprite_Flame[0].color = Color.gray;
            Sprite_Flame[1].color = Color.gray;
            Sprite_Flame[0].alpha = 0.5f;

            StarOb.SetActive(false);
            ACTIVE_BUTTON = false;

			// An empty equipped slot (0) is drawn with a white opaque frame and the "Null" sprite
			// instead of the greyed inventory look.
			if(Rune_numb == 0)
			{
				Sprite_Flame[0].color = Color.white;
				Sprite_Flame[1].color = Color.white;
				Sprite_Flame[0].alpha = 1f;

                Sprite_Rune.enabled = true;
                Sprite_Rune.spriteName = "Null";
			}

            // An empty slot never shows the lock icon, whatever the saved lock flag says.
            UIOB_LOCK.SetActive(false);
        }
        else
        {
            Rune_Star = DataTableManager.Instance.refRune[Rune_Index].R_STAR;
            Rune_Grade = DataTableManager.Instance.refRune[Rune_Index].R_GRADE;
            Rune_Ab = DataTableManager.Instance.refRune[Rune_Index].R_AB_INDEX;
            Rune_Type_Csv = DataTableManager.Instance.refRune[Rune_Index].R_TYPE;

            // Sprite name is "r_<type>_<ability>", so R_TYPE 2 with R_AB_INDEX 5 gives "r_2_5".
            string nametexture = "r_" + Rune_Type_Csv + "_" + Rune_Ab;

            Sprite_Rune.enabled = true;
            Sprite_Rune.spriteName = nametexture;

            Label_Lv.text = "+" + Rune_Lv_;

            // Both frame sprites get the same elemental colour, and only the first one's alpha is
            // restored to 1 after an empty-slot greying.
            Sprite_Flame[0].color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(Rune_Type_Csv);
            Sprite_Flame[1].color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(Rune_Type_Csv);
            Sprite_Flame[0].alpha = 1f;

            // A level below 1 shows no label instead of "+0".
            if (Rune_Lv_ < 1)
            {
                Label_Lv.text = string.Empty;
            }

            StarOb.SetActive(true);
            // The star object draws Rune_Star stars. DontRequireReceiver avoids an error if it has
            // no SetStar handler.
            StarOb.SendMessage("SetStar", Rune_Star, SendMessageOptions.DontRequireReceiver);

            if (!Rune_Locked)
            {
                UIOB_LOCK.SetActive(false);
            }
            else
            {
                UIOB_LOCK.SetActive(true);
            }
        }


        //show select
        if (GameScript_Lobby_MMS.instance.State_Rune_T_Select_Numb == Rune_numb)
        {
            // The selection marker follows the lobby's selected rune slot number, and it also
            // shows on empty slots.
            UI_SELECT.SetActive(true);
        }
        else
        {
            UI_SELECT.SetActive(false);
        }
	}

	void Start ()
	{
        // Set before the first SETUI so OnEnable can replay the hover state on later enables.
        mStarted = true;
		SETUI();
        FirstRun = true;
    }

    void OnEnable()
    {
        if (FirstRun)
        {
            SETUI();
        }

        // After re-enabling, the current highlight state is re-evaluated so hover-based triggers
        // fire if the pointer is already over or away from the button.
        if (mStarted) OnHover(UICamera.IsHighlighted(gameObject));
    }

    void OnHover (bool isOver)
    {
	    if (enabled)
        {
		    // && binds tighter than ||, so this sends on hover-in with OnMouseOver or on hover-out
		    // with OnMouseOut.
		    if (isOver && trigger == Trigger.OnMouseOver ||
		       !isOver && trigger == Trigger.OnMouseOut)
                Send();
	    }
    }

    void OnPress (bool isPressed) 
    {
	    if (enabled)
        {
		    // Sends on press-down with OnPress or on release with OnRelease.
		    if (isPressed && trigger == Trigger.OnPress ||
		       !isPressed && trigger == Trigger.OnRelease)
                Send();
	    }
    }
	
	void OnSelect (bool isSelected)
	{
		// Deselection is always treated as hover-out. Selection counts as hover-in only under the
		// controller scheme.
		if (enabled && (!isSelected || UICamera.currentScheme == UICamera.ControlScheme.Controller))
			OnHover(isSelected);
	}

	void OnClick ()
    {
        // Unlike the other triggers, clicks also require a filled slot (ACTIVE_BUTTON).
        if (enabled && trigger == Trigger.OnClick && ACTIVE_BUTTON)
        {
            Send();
        }
    }

	void OnDoubleClick ()
    {
        if (enabled && trigger == Trigger.OnDoubleClick)
        {
            Send();
        }
    }

	void Send ()
    {
        // Without a function name nothing is sent.
        if (string.IsNullOrEmpty(functionName))
        {
            return;
        }

        if (target == null)
        {
            // Defaults to this object, and the assignment persists for later sends.
            target = gameObject;
        }

        if (includeChildren)
        {
            // GetComponentsInChildren includes the target's own Transform and only active
            // descendants, so the target itself also receives the message.
            Transform[] ts = target.GetComponentsInChildren<Transform>();

            for (int i = 0, imax = ts.Length; i < imax; ++i)
            {
                Transform tr = ts[i];
                // DontRequireReceiver lets objects without the method be skipped silently.
                tr.gameObject.SendMessage(functionName, Rune_numb, SendMessageOptions.DontRequireReceiver);
            }
        }
        else
        {
            target.SendMessage(functionName, Rune_numb, SendMessageOptions.DontRequireReceiver);
        }
    }

    // Whether this script has executed its Start() function yet
    bool mStarted = false;

    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
        OnDoubleClick,
    }

    // Target game object to send the message to
    public GameObject target;

    // Name of the function to call on the target
    public string functionName;

    // Trigger condition -- when to send the message
    public Trigger trigger = Trigger.OnClick;

    // Whether the message will be sent to the target's children
    public bool includeChildren = false;
}
