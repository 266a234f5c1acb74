/*
 * Localizes a UILabel at start. It picks the font for the saved Language index (0 if unset), then
 * wraps table text CSVNUM between FOR and BAC.
 */
using UnityEngine;

public class Set_Csv_Added : MonoBehaviour
{
    public string FOR;
    public string BAC;
    public int CSVNUM;

    void Start()
    {
        int LanguageTable = PlayerPrefs.GetInt("Language");
        GetComponent<UILabel>().trueTypeFont = FontManager.Instance.Font_UI[LanguageTable];
        GetComponent<UILabel>().text = FOR + DataTableManager.Instance.GetLanguageData(CSVNUM) + BAC;
    }
}
