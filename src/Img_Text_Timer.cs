/*
 * Shows a timer value with digit sprites and plays AniThis on every call. Only slots 0 and 1
 * receive sprites, for the ones and tens digits. The number of visible slots is capped at
 * NumberRender's length. Values of 5 or less color slot 0 red.
 */
using UnityEngine;

public class Img_Text_Timer : MonoBehaviour
{
    public SpriteRenderer[] NumberRender;
    public Sprite[] Sprite;
    public Animation AniThis;

    public void SetTextData(int GetNumber)
    {
        int NUM_1 = (GetNumber / 1) % 10;
        int NUM_2 = (GetNumber / 10) % 10;

        int NUM_3 = (GetNumber / 100) % 10;
        int NUM_4 = (GetNumber / 1000) % 10;
        int NUM_5 = (GetNumber / 10000) % 10;
        int NUM_6 = (GetNumber / 100000) % 10;

        int LEN = GetNumber.ToString().Length;

        // For example, 123 has LEN 3, but with two slots only two are turned on.
        if (LEN > NumberRender.Length)
            LEN = NumberRender.Length;

        for (int i = 0; i < NumberRender.Length; i++)
        {
            NumberRender[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < LEN; i++)
        {
            NumberRender[i].gameObject.SetActive(true);
        }

        NumberRender[0].sprite = Sprite[NUM_1];
        NumberRender[1].sprite = Sprite[NUM_2];

        // Slot 0's color is only ever set to red here.
        if (GetNumber <=5)
        {
            NumberRender[0].color = Color.red;
		}

        AniThis.Play();
    }
}
