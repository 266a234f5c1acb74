/*
 * Fills a row of five star sprites from a count that arrives through messages such as SetStar.
 * Each method first enables all five stars. For a count up to 5 it shows that many filled stars
 * and dims the rest as empties, for a larger count it fills all five, and for a count of 0 it
 * hides the whole row. The Rare, Unique and Legend variants differ only in the filled sprite,
 * whose name they fetch from DataBaseScript for rarity 3, 4 or 5.
 */
using UnityEngine;

public class Set_Star_Grade : MonoBehaviour
{
    /// <summary>
    /// This array needs at least five entries, because every method indexes 0 to 4.
    /// </summary>
    public UISprite[] Sprite_Star;

    void SetStar(int numb_)
    {
        for (int i = 0; i < 5; i++)
        {
            Sprite_Star[i].enabled = true;
            Sprite_Star[i].alpha = 1.0f;
        }

        // For example, a count of 3 makes stars 0 to 2 full at alpha 1 and stars 3 and 4 empty at
        // 0.7. A negative count leaves all five empty.
        if (numb_ <= 5)
        {
            for (int i = 0; i < 5; i++)
            {
                Sprite_Star[i].spriteName = "star_empty";
                Sprite_Star[i].alpha = 0.7f;
            }
            for (int i = 0; i < numb_; i++)
            {
                Sprite_Star[i].spriteName = "star_full";
                Sprite_Star[i].alpha = 1.0f;
            }
        }
        else if (numb_ > 5 && numb_ <= 10)
        {
            // Counts 6 to 10 first set all five to star_full, then switch the first numb_ - 5
            // stars to star_full_2. For example, 7 gives two star_full_2 stars followed by three
            // star_full.
            int stars_over_five = numb_ - 5;
            for (int i = 0; i < 5; i++)
            {
                Sprite_Star[i].spriteName = "star_full";
            }
            for (int i = 0; i < stars_over_five; i++)
            {
                Sprite_Star[i].spriteName = "star_full_2";
            }
        }
        else
        {
            // Above 10, every star uses star_full_2.
            for (int i = 0; i < 5; i++)
            {
                Sprite_Star[i].spriteName = "star_full_2";
            }
        }

        // This runs last, so a count of 0 hides the row even though empty sprites were just set.
        if (numb_ == 0)
        {
            for (int i = 0; i < 5; i++)
            {
                Sprite_Star[i].enabled = false;
            }
        }
    }

    void SetStar_Rare(int numb_)
    {
        for (int i = 0; i < 5; i++)
        {
            Sprite_Star[i].enabled = true;
            Sprite_Star[i].alpha = 1.0f;
        }

        if (numb_ <= 5)
        {
            for (int i = 0; i < 5; i++)
            {
                Sprite_Star[i].spriteName = "star_empty";
                Sprite_Star[i].alpha = 0.7f;
            }
            for (int i = 0; i < numb_; i++)
            {
                // Each filled star takes rarity 3's sprite name; a count above 5 fills all five
                // with it.
                Sprite_Star[i].spriteName = DataBaseScript.instance.Get_String_Sprite_Star_Name_By_Rare(3);
                Sprite_Star[i].alpha = 1.0f;
            }
        }

        else
        {
            for (int i = 0; i < 5; i++)
            {
                Sprite_Star[i].spriteName = DataBaseScript.instance.Get_String_Sprite_Star_Name_By_Rare(3);
            }
        }

        if (numb_ == 0)
        {
            for (int i = 0; i < 5; i++)
            {
                Sprite_Star[i].enabled = false;
            }
        }
    }
    /// <summary>
    /// Same layout as SetStar_Rare, with rarity 4's filled sprite.
    /// </summary>
    void SetStar_Unique(int numb_)
    {
        for (int i = 0; i < 5; i++)
        {
            Sprite_Star[i].enabled = true;
        }

        if (numb_ <= 5)
        {
            for (int i = 0; i < 5; i++)
            {
                Sprite_Star[i].spriteName = "star_empty";
                Sprite_Star[i].alpha = 0.7f;
            }
            for (int i = 0; i < numb_; i++)
            {
                Sprite_Star[i].spriteName = DataBaseScript.instance.Get_String_Sprite_Star_Name_By_Rare(4);
                Sprite_Star[i].alpha = 1.0f;
            }
        }

        else
        {
            for (int i = 0; i < 5; i++)
            {
                Sprite_Star[i].spriteName = DataBaseScript.instance.Get_String_Sprite_Star_Name_By_Rare(4);
            }
        }

        if (numb_ == 0)
        {
            for (int i = 0; i < 5; i++)
            {
                Sprite_Star[i].enabled = false;
            }
        }
    }
    /// <summary>
    /// Same layout again, with rarity 5's filled sprite.
    /// </summary>
    void SetStar_Legend(int numb_)
    {
        for (int i = 0; i < 5; i++)
        {
            Sprite_Star[i].enabled = true;
        }

        if (numb_ <= 5)
        {
            for (int i = 0; i < 5; i++)
            {
                Sprite_Star[i].spriteName = "star_empty";
                Sprite_Star[i].alpha = 0.7f;
            }
            for (int i = 0; i < numb_; i++)
            {
                Sprite_Star[i].spriteName = DataBaseScript.instance.Get_String_Sprite_Star_Name_By_Rare(5);
                Sprite_Star[i].alpha = 1.0f;
            }
        }
        else
        {
            for (int i = 0; i < 5; i++)
            {
                Sprite_Star[i].spriteName = DataBaseScript.instance.Get_String_Sprite_Star_Name_By_Rare(5);
            }
        }

        if (numb_ == 0)
        {
            for (int i = 0; i < 5; i++)
            {
                Sprite_Star[i].enabled = false;
            }
        }
    }
}
