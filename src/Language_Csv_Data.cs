/*
 * Localizes the label on this object in Start: its font comes from Font_UI at the saved Language
 * index, and its text from language entry CSVNUM.
 */
using UnityEngine;

public class Language_Csv_Data : MonoBehaviour {

	public int CSVNUM;

	void Start () {

		int LanguageTable = PlayerPrefs.GetInt("Language");
		GetComponent<UILabel>().trueTypeFont = FontManager.Instance.Font_UI[LanguageTable];
		GetComponent<UILabel>().text = string.Empty + DataTableManager.Instance.GetLanguageData(CSVNUM);
	}

}
