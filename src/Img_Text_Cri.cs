/*
 * Works like Img_Text, showing an integer as sprite digits with slot 0 as the ones digit, a
 * thousands cut plus OB_K for seven to nine digits, and nines beyond that. It also shifts
 * CRI_TEXT_POS left as the number of digits grows.
 */
using UnityEngine;

public class Img_Text_Cri : MonoBehaviour
{
    public SpriteRenderer[] NumberRender;
    public Sprite[] Sprite;
    public GameObject CRI_TEXT_POS;
    public GameObject OB_K;

    public void SetTextData(int GetNumber)
    {
        for (int i = 0; i < NumberRender.Length; i++)
        {
            NumberRender[i].gameObject.SetActive(false);
        }
        OB_K.SetActive(false);

        // NUM_n is the digit for 10^(n-1); for example, 123 gives NUM_1 = 3, NUM_2 = 2 and NUM_3 =
        // 1.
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

        // Starts at x = 0.225 and moves 0.037 left per extra character. For example, LEN 3 gives
        // 0.225 - 2 * 0.037 = 0.151 at y 0.108. LEN counts every digit, even those dropped for
        // seven to nine digits.
        CRI_TEXT_POS.transform.localPosition = new Vector3(0.225f - ((LEN - 1) * 0.037f), 0.108f, 0);

        if (LEN <= 6)
        {
            // All six sprites are set, but only the first LEN slots are visible.
            for (int i = 0; i < LEN; i++)
            {
                NumberRender[i].gameObject.SetActive(true);
            }

            NumberRender[0].sprite = Sprite[NUM_1];
            NumberRender[1].sprite = Sprite[NUM_2];
            NumberRender[2].sprite = Sprite[NUM_3];
            NumberRender[3].sprite = Sprite[NUM_4];
            NumberRender[4].sprite = Sprite[NUM_5];
            NumberRender[5].sprite = Sprite[NUM_6];
        }
        else if (6 < LEN && LEN <= 9)
        {
            // Seven to nine digits drop the last three digits; for example, 1,234,567 shows 1234
            // plus OB_K in four slots.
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
