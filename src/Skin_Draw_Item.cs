/*
 * Displays one drawn skin with its number, sprite, star-coloured glow and up to five stars, plus
 * an electric effect. When used alone it blocks lobby UI until DesThis restores it and destroys
 * the object. When bool_10x is set, the multi-draw screen handles the blocking and sends
 * SetUI_Skin and SetElect to it.
 */
using UnityEngine;
using DataTableClass_Chapter;

public class Skin_Draw_Item : MonoBehaviour
{
    /// <summary>
    /// True when this item is part of the 11-item draw screen, which blocks lobby UI itself.
    /// </summary>
    public bool bool_10x;
    public UILabel Label_No;
    public UISprite Sprite_Weapon;
    public UISprite[] Sprite_Glow;
    public UISprite[] Sprite_Star;
    public GameObject EF_ELECT;

    public void SetElect(int success_)
    {
        // Hidden first, then shown for any non-zero value.
        EF_ELECT.SetActive(false);

        if (success_ == 0)
        {
        }
        else
        {
            EF_ELECT.SetActive(true);
        }
    }

    public void Awake()
    {
        // Only a standalone draw blocks lobby UI here.
        if (!bool_10x)
            GameScript_Lobby_MMS.instance.UI_ACTIVE = false;
    }

    public void SetUI_Skin(int w_num)
    {
        Label_No.text = "no." + w_num;
        int getstar_num = DataTableManager.Instance.refSkin[w_num].S_STAR;
        int getname_num = DataTableManager.Instance.refSkin[w_num].S_NAME;
        // Name text is fetched from the table but not shown by this method.
        string getname_str = DataTableManager.Instance.GetData_Name(getname_num);

        EF_ELECT.SetActive(false);
        // Skins of 3 stars or more get the electric effect. Lower stars keep it hidden even if
        // SetElect turned it on earlier.
        if (getstar_num >= 3)
        {
            EF_ELECT.SetActive(true);
        }

        SetStar(getstar_num);
        // Example: skin 7 uses sprite "c_7".
        Sprite_Weapon.spriteName = "c_" + w_num;

        // All three glows share the star colour, and the third is then made 20% opaque.
        Sprite_Glow[0].color = DataBaseScript.instance.Get_Color_By_Star(getstar_num);
        Sprite_Glow[1].color = DataBaseScript.instance.Get_Color_By_Star(getstar_num);
        Sprite_Glow[2].color = DataBaseScript.instance.Get_Color_By_Star(getstar_num);
        Sprite_Glow[2].alpha = 0.2f;
    }

    void SetStar(int starnum)
    {
        // All five stars are cleared, then the first starnum are filled. 3 stars gives three full
        // and two empty.
        for (int i = 0; i < 5; i++)
        {
            Sprite_Star[i].spriteName = "star_empty";
        }

        for (int i = 0; i < starnum; i++)
        {
            Sprite_Star[i].spriteName = "star_full";
        }
    }

    void DesThis()
    {
        GameScript_Lobby_MMS.instance.UI_ACTIVE = true;
        Destroy(this.gameObject);
    }
}
