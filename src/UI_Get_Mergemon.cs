/*
 * Popup shown when a mergemon is obtained, either by hatching or by evolving. GetMergemonData
 * takes an index and star level, reads rarity, element and name from the mergemon table, and SetUI
 * draws the sprite, name, rarity, glow, stars and optional egg or previous-form images. While open
 * it blocks lobby UI. DesThis plays a click and restores input, optionally switches the lobby to
 * the mergemon view or opens a quest, and then destroys the popup. The set_* methods must be
 * called before DesThis to take effect.
 */
using UnityEngine;
using DataTableClass_Chapter;

public class UI_Get_Mergemon : MonoBehaviour 
{
    /// <summary>
    /// Mergemon table key. Indexes below 12 make DesThis ask the lobby to check for changed
    /// monsters.
    /// </summary>
    [HideInInspector]
    public int Index_Mergemon;
    /// <summary>
    /// Star level used for the sprite and star display. With With_Evol, the star below it gives the
    /// previous form.
    /// </summary>
    [HideInInspector]
    public int Star_Mergemon;
    private int Rare_Mergemon;
    private int Elemental_Mergemon;

    public UISprite Sprite_Mergemon;
    public UISprite[] Sprite_Glow_Color;
    public UILabel Label_Name;
    public UILabel Label_Rare;
    public GameObject Star_Ob;

    private string String_Mergemon_Img_Name;
    /// <summary>
    /// Sprite of the form before evolution, filled only when With_Evol is set.
    /// </summary>
    private string String_Mergemon_Img_Nmae_Past;
    private int NameInt_Mergemon;

    /// <summary>
    /// Shows egg sprites coloured by element and a white overlay tinted by rarity.
    /// </summary>
    public bool With_Egg;
    public UISprite[] Sprite_Egg;
    public UISprite Sprite_White;
    /// <summary>
    /// Shows the previous form in the egg sprites. If With_Egg is also set, these sprites replace
    /// the egg ones.
    /// </summary>
    public bool With_Evol;

    private bool bool_new;
    public GameObject ob_new;

    /// <summary>
    /// Set by set_open_first_quest. It takes precedence over bool_open_quest_tap in DesThis.
    /// </summary>
    private bool bool_open_first_quset;
    private bool bool_open_quest_tap;

    public GameObject FX_ELECT;

    void Start()
    {
        // Blocks lobby UI until DesThis sets it back.
        GameScript_Lobby_MMS.instance.UI_ACTIVE = false;
    }

    public void set_open_first_quest()
    {
        bool_open_first_quset = true;
    }

    public void set_open_tap_quest()
    {
        bool_open_quest_tap = true;
    }

    /// <summary>
    /// Marks a first-time hatch. DesThis then moves the lobby to the mergemon view.
    /// </summary>
    public void set_new()
    {
        ob_new.SetActive(true);
        bool_new = true;
    }

    /// <summary>
    /// Expects at least two entries: [0] the mergemon index and [1] its star level.
    /// </summary>
    public void GetMergemonData(int[] getdata_)
    {
        Index_Mergemon = getdata_[0];
        Star_Mergemon = getdata_[1];

        Rare_Mergemon = DataTableManager.Instance.refMergemon[Index_Mergemon].MM_RARE;
        Elemental_Mergemon = DataTableManager.Instance.refMergemon[Index_Mergemon].MM_ELEMENTAL;
        NameInt_Mergemon = DataTableManager.Instance.refMergemon[Index_Mergemon].MM_NAME_INT;

        String_Mergemon_Img_Name = string.Empty + DataBaseScript.instance.Get_String_Mergemon_Sprite_Name(Index_Mergemon, Star_Mergemon); 

        if( With_Evol )
        {
            // Star level minus one gives the previous form. Star 3 loads the star-2 sprite.
            String_Mergemon_Img_Nmae_Past = string.Empty + DataBaseScript.instance.Get_String_Mergemon_Sprite_Name(Index_Mergemon, Star_Mergemon - 1);
        }

        SetUI();
    }

    void SetUI()
    {
        Sprite_Mergemon.spriteName = String_Mergemon_Img_Name;
        Label_Name.text = string.Empty + DataTableManager.Instance.GetData_Name(NameInt_Mergemon);
        Label_Name.color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(Index_Mergemon);
        Label_Rare.text = string.Empty + DataBaseScript.instance.Get_Name_Rare(Rare_Mergemon);
        // Rarity colour reuses the star colour table, so rarity 4 gets the same colour as 4 stars.
        Label_Rare.color = DataBaseScript.instance.Get_Color_By_Star(Rare_Mergemon);

        for (int i = 0; i < Sprite_Glow_Color.Length; i++)
        {
            Sprite_Glow_Color[i].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(Index_Mergemon);
        }

        // All glows share the elemental colour, and only the first is made 30% opaque.
        Sprite_Glow_Color[0].alpha = 0.3f;

        // The message name is chosen by rarity, and the star level is passed as its value.
        Star_Ob.SendMessage(DataBaseScript.instance.Get_String_Star_Send(Rare_Mergemon), Star_Mergemon, SendMessageOptions.DontRequireReceiver);

        if (With_Egg)
        {
            Sprite_Egg[0].spriteName = "Egg_" + Elemental_Mergemon;
            Sprite_Egg[1].spriteName = "Egg_" + Elemental_Mergemon;
            Sprite_White.color = Color.white;
            // Overlay tint by rarity: 4 red, 5 magenta, any other value white.
            switch (Rare_Mergemon)
            {
                case 3:
                    Sprite_White.color = Color.white;
                    break;
                case 4:
                    Sprite_White.color = Color.red;
                    break;
                case 5:
                    Sprite_White.color = Color.magenta;
                    break;
            }

            // The overlay starts fully transparent.
            Sprite_White.alpha = 0f;
        }

        if (With_Evol)
        {
            Sprite_Egg[0].spriteName = String_Mergemon_Img_Nmae_Past;
            Sprite_Egg[1].spriteName = String_Mergemon_Img_Nmae_Past;
            Sprite_White.color = Color.white;
            Sprite_White.alpha = 0f;
        }

        // The effect is only switched on for rarity 4 or higher and is never switched off here.
        if( Rare_Mergemon >= 4 && FX_ELECT != null )
        {
            FX_ELECT.SetActive(true);
        }
    }

    public void DesThis()
    {
        EffectManager_Click.instance.AudioPlay_Click(0);
        GameScript_Lobby_MMS.instance.UI_ACTIVE = true;
        //when first hatch
        if (bool_new)
        {
            // A first hatch switches the lobby to the inventory's mergemon view and refreshes it.
            GameScript_Lobby_MMS.instance.State_All = (int)UI_TYPE.IG_UI;
            GameScript_Lobby_MMS.instance.State_UI = (int)INVEN_TYPE.IG_MERGEMON;
            GameScript_Lobby_MMS.instance.State_Mergemon_T_Top = (int)MergemonTeamMiddle.MM_VIEW;

            GameScript_Lobby_MMS.instance.SetUI();
        }

        if (bool_open_first_quset)
        {
            // Only one quest action runs, and the first-quest flag wins if both are set.
            GameScript_Lobby_MMS.instance.First_Hatch_7tier();
        }
        else if (bool_open_quest_tap)
        {
            GameScript_Lobby_MMS.instance.Open_Quest_Discovery();
        }

        if (Index_Mergemon < 12)
        {
            GameScript_Lobby_MMS.instance.Check_Changed_Monster();
        }
        // Destroyed last, after every lobby call has run.
        Destroy(this.gameObject);
    }
}
