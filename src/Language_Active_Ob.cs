/*
 * Shows one object of OB_ACTIVE per language: Start hides every entry, then activates the one at
 * the index GetLanguage_Int returns for the saved Language value.
 */
using UnityEngine;

public class Language_Active_Ob : MonoBehaviour {

	
	public GameObject[] OB_ACTIVE;

	void Start () {
		SetOb ();
	}
	
	void SetOb () {

		int LanguageTable = PlayerPrefs.GetInt("Language");

		for(int i=0; i<OB_ACTIVE.Length ; i++){
			OB_ACTIVE[i].SetActive(false);
		}

		OB_ACTIVE[DataTableManager.Instance.GetLanguage_Int(LanguageTable)].SetActive(true);
		
	}
}
