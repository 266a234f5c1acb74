/*
 * When TestMode is ticked, overwrites the saved Language preference with the Options.kLanguages
 * value for the chosen enum member. It runs in Awake so Start-time label scripts read the forced
 * value.
 */
using UnityEngine;

public class Language_Test : MonoBehaviour {

	public enum TestMode_Language{

		English,
		Korean,
		Janpan,
		Chianese,

	};

	public bool TestMode;

	public TestMode_Language Language_;

	void Awake () {
	
		// Without TestMode the stored preference is left untouched.
		if(TestMode == true){
			if(Language_ == TestMode_Language.English)
				PlayerPrefs.SetInt("Language",(int)Options.kLanguages.en);
			if(Language_ == TestMode_Language.Korean)
				PlayerPrefs.SetInt("Language",(int)Options.kLanguages.ko);
			if(Language_ == TestMode_Language.Janpan)
				PlayerPrefs.SetInt("Language",(int)Options.kLanguages.cjk);
			if(Language_ == TestMode_Language.Chianese)
				PlayerPrefs.SetInt("Language",(int)Options.kLanguages.zh);
		}
	}
}
