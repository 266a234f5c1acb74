/*
 * On click, stores the chosen shop tab as an integer under the "SHOP" player preference, plays
 * sound effect 0, then loads the "4_Shop" scene.
 */
using UnityEngine;

public class Button_ToShop : MonoBehaviour
{
    public enum State_Toshop
    {
        GOLD,
        GEM,
        FREE,
        SPEACIAL
    }

    public State_Toshop STATE_IGAWDA;

    void OnClick()
    {
        // The stored value follows the enum's declaration order: GOLD 0, GEM 1, FREE 2, SPEACIAL
        // 3.
        switch (STATE_IGAWDA)
        {
            case State_Toshop.GOLD:
                PlayerPrefs.SetInt("SHOP", 0);
                break;
            case State_Toshop.GEM:
                PlayerPrefs.SetInt("SHOP", 1);
                break;
            case State_Toshop.FREE:
                PlayerPrefs.SetInt("SHOP", 2);
                break;
            case State_Toshop.SPEACIAL:
                PlayerPrefs.SetInt("SHOP", 3);
                break;
        }

        EffectManager.instance.AudioPlay(0);

        Application.LoadLevel("4_Shop");
    }
}
