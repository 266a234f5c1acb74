/*
 * Applies the same one-time localization as the other label scripts: Language indexes Font_UI and
 * CSVNUM selects the text, so the FontManager and DataTableManager instances must exist before
 * Start.
 */
using UnityEngine;

public class Language_Set_Csv_InGame : MonoBehaviour {

	public int CSVNUM;

	void Start () {

		int LanguageTable = PlayerPrefs.GetInt("Language");
		GetComponent<UILabel>().trueTypeFont = FontManager.Instance.Font_UI[LanguageTable];
		GetComponent<UILabel>().text = string.Empty + DataTableManager.Instance.GetLanguageData(CSVNUM);
	}
}
