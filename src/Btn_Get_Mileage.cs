/*
 * On each enable, shows the mileage that spending NeedGem gems would earn, formatted as a "+"
 * gold-style number.
 */
using UnityEngine;
using DataTableClass_Chapter;

public class Btn_Get_Mileage : MonoBehaviour
{
    public int NeedGem;
    public UILabel Label_Mile;

    void OnEnable()
    {
        SetUI();
    }

    void SetUI()
    {
        // Conversion and formatting are both done by DataBaseScript, and only the result is shown.
        int getmile = DataBaseScript.instance.Get_Mileage_by_use_gem(NeedGem);
        Label_Mile.text = "+" + DataBaseScript.instance.Get_String_Number_Gold(getmile);
    }

}
