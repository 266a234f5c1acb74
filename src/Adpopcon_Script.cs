/*
 * Handles GetGold messages by crediting gems in the lobby, and in test mode draws a button that
 * opens the free shop.
 */
using UnityEngine;

public class Adpopcon_Script : MonoBehaviour
{
    public bool TestMode = false;

    // Start is called before the first frame update
    void Start()
    {

    }

    void OnGUI()
    {

        if (TestMode == true)
        {
            if (GUI.Button(new Rect(0, 0, 100, 100), "AD"))
            {
                ViewFreeShop();
            }
        }

    }

    void ViewFreeShop()
    {

    }

    void GetGold(int getgoldint)
    {

        // Zero is ignored. Otherwise gems are added and saved before the UI closes and a message
        // shows, so 50 displays "+50".
        if (getgoldint != 0)
        {
            GameScript_Lobby_MMS.instance.Plus_Gem(getgoldint);
            GameScript_Lobby_MMS.instance.PlayerData_Save();
            GameScript_Lobby_MMS.instance.CloseUI();
            EffectManager.instance.SystemMessage_Gem("+" + getgoldint, 1);
        }

    }

}
