/*
 * Shows an integer with sprite digits. Each NumberRender slot gets the Sprite entry whose index
 * equals one decimal digit, and slot 0 holds the ones digit. Numbers of up to six digits appear in
 * full. Numbers of seven to nine digits drop their last three digits and turn on OB_K. Longer
 * numbers show nines.
 */
using UnityEngine;

public class Img_Text : MonoBehaviour
{
    public SpriteRenderer[] NumberRender;
    public Sprite[] Sprite;
    public GameObject OB_K;

    public void SetTextData(int GetNumber)
    {
        for (int i = 0; i < NumberRender.Length; i++)
        {
            NumberRender[i].gameObject.SetActive(false);
        }
        OB_K.SetActive(false);

        // NUM_n is the digit for 10^(n-1). For example, 4,521,376 gives NUM_1 = 6, NUM_4 = 1 and
        // NUM_7 = 4.
        int NUM_1 = (GetNumber / 1) % 10;
        int NUM_2 = (GetNumber / 10) % 10;
        int NUM_3 = (GetNumber / 100) % 10;
        int NUM_4 = (GetNumber / 1000) % 10;
        int NUM_5 = (GetNumber / 10000) % 10;
        int NUM_6 = (GetNumber / 100000) % 10;

        int NUM_7 = (GetNumber / 1000000) % 10;
        int NUM_8 = (GetNumber / 10000000) % 10;
        int NUM_9 = (GetNumber / 100000000) % 10;

        int LEN = GetNumber.ToString().Length;

        // All six sprites are set, but only LEN slots are visible. For example, 42 gives LEN 2, so
        // slot 0 shows 2 and slot 1 shows 4.
        if (LEN <= 6)
        {
            for (int i = 0; i < LEN; i++)
            {
                NumberRender[i].gameObject.SetActive(true);
            }

            // These writes need at least six slots in NumberRender and Sprite entries 0 through 9.
            NumberRender[0].sprite = Sprite[NUM_1];
            NumberRender[1].sprite = Sprite[NUM_2];
            NumberRender[2].sprite = Sprite[NUM_3];
            NumberRender[3].sprite = Sprite[NUM_4];
            NumberRender[4].sprite = Sprite[NUM_5];
            NumberRender[5].sprite = Sprite[NUM_6];
        }
        else if (6 < LEN && LEN <= 9)
        {
            // For example, 4,521,376 has LEN 7, so slots 0 to 3 show 1, 2, 5 and 4, the digits of
            // 4521 from the ones up, followed by OB_K.
            for (int i = 0; i < LEN - 3; i++)
            {
                NumberRender[i].gameObject.SetActive(true);
            }

            NumberRender[0].sprite = Sprite[NUM_4];
            NumberRender[1].sprite = Sprite[NUM_5];
            NumberRender[2].sprite = Sprite[NUM_6];

            NumberRender[3].sprite = Sprite[NUM_7];

            NumberRender[4].sprite = Sprite[NUM_8];
            NumberRender[5].sprite = Sprite[NUM_9];

            OB_K.SetActive(true);
        }
        else
        {
            // Ten or more characters: every slot is turned on and shows Sprite entry 9.
            for (int i = 0; i < NumberRender.Length; i++)
            {
                NumberRender[i].gameObject.SetActive(true);
            }

            NumberRender[0].sprite = Sprite[9];
            NumberRender[1].sprite = Sprite[9];
            NumberRender[2].sprite = Sprite[9];
            NumberRender[3].sprite = Sprite[9];
            NumberRender[4].sprite = Sprite[9];
            NumberRender[5].sprite = Sprite[9];
        }
    }
}
