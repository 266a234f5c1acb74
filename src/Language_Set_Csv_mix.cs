/*
 * Builds one localized label from two language entries with fixed text placed before, between and
 * after them.
 */
using UnityEngine;

public class Language_Set_Csv_mix : MonoBehaviour {

	public string F_STRING;
	public int F_CSV;

	public string M_STRING;
	public int B_CSV;

	public string B_STRING;

	void Start () {
		
		int LanguageTable = PlayerPrefs.GetInt("Language");
		GetComponent<UILabel>().trueTypeFont = FontManager.Instance.Font_UI[LanguageTable];

		// The order is fixed: F_STRING, entry F_CSV, M_STRING, entry B_CSV, then B_STRING.
		GetComponent<UILabel>().text = F_STRING + DataTableManager.Instance.GetLanguageData(F_CSV) + M_STRING + DataTableManager.Instance.GetLanguageData(B_CSV) + B_STRING;

	}
}
