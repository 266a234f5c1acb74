/*
 * Sets this label's font and text once in Start from the saved Language value and language entry
 * CSVNUM; later language changes are not applied.
 */
using UnityEngine;

public class Language_Set_Csv : MonoBehaviour {

	public int CSVNUM;

	void Start () {

		int LanguageTable = PlayerPrefs.GetInt("Language");
		GetComponent<UILabel>().trueTypeFont = FontManager.Instance.Font_UI[LanguageTable];
		GetComponent<UILabel>().text = string.Empty + DataTableManager.Instance.GetLanguageData(CSVNUM);
	}
}
