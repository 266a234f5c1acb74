/*
 * Result screen for an 11-item skin draw that forwards each result to one child display and blocks
 * lobby UI input until DesThis restores it and destroys the screen.
 */
using UnityEngine;

public class Draw_Skin_10X : MonoBehaviour
{
    public GameObject[] WEAPONOB;

    void Awake()
    {
        // Blocks lobby UI while this screen exists. DesThis is what re-enables it.
        GameScript_Lobby_MMS.instance.UI_ACTIVE = false;
    }

    public void SetSkin_11x(int[] getintarray)
    {
        // Always 11 entries, so both WEAPONOB and the array need at least 11 elements.
        // RequireReceiver logs an error if a child lacks SetUI_Skin.
        for (int i = 0; i < 11; i++)
        {
            WEAPONOB[i].SendMessage("SetUI_Skin", getintarray[i], SendMessageOptions.RequireReceiver);
        }
    }

    public void SetElect(int[] getintarray)
    {
        for (int i = 0; i < 11; i++)
        {
            // Passes each entry's value to the matching child's SetElect, where non-zero turns the
            // electric effect on.
            WEAPONOB[i].SendMessage("SetElect", getintarray[i], SendMessageOptions.RequireReceiver);
        }
    }

    void DesThis()
    {
        GameScript_Lobby_MMS.instance.UI_ACTIVE = true;
        Destroy(this.gameObject);
    }
}
