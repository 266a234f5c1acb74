/*
 * Saves the device language, then fetches a JSON list for the platform, picks one of six image and
 * link pairs at random and shows the image. A 15-second timer moves on to the next scene
 * regardless, and any download error moves on at once.
 */
using UnityEngine;
using System.Collections;

public class opernurl : MonoBehaviour {
	
	int lang;
	
	public bool Android_Game;					//TRUE = ANDROID / FALSE = IOS

	public string server_get;
	public string server_get_ios;	

	string uuid_img;
	string url_game;

	string url_list;
	
	public UITexture uitexture;
	
	public string NEXTSCENE;
	
	/// <summary>
	/// Japanese maps to cjk, all three Chinese variants map to zh, and any unlisted language falls
	/// back to en before being saved under Language.
	/// </summary>
	void CheckLanguage()
	{
		string language;
		
		language = Application.systemLanguage.ToString();
		
		if(language == "English")
		{
			lang = (int)Options.kLanguages.en;
		}
		else if(language == "Korean")
		{
			lang = (int)Options.kLanguages.ko;
		}
		else if(language == "Japanese")
		{
			lang = (int)Options.kLanguages.cjk;
		}
		else if(language == "Chinese" || language == "ChineseSimplified" || language == "ChineseTraditional")
		{
			lang = (int)Options.kLanguages.zh;
		}
		else
		{
			lang = (int)Options.kLanguages.en;
		}
		
		PlayerPrefs.SetInt("Language", lang);
		
	}
	
	IEnumerator Start(){
		print(Application.systemLanguage);
		CheckLanguage();
		// Started before the downloads so the 15-second fallback runs even if a request stalls.
		StartCoroutine("AUTO_NEXT");
		
		if (Android_Game == true) {	
			url_list = "https://api.baas.io/YOUR_ORG_ID/YOUR_APP_ID/file/"+server_get;
		} else {
			url_list = "https://api.baas.io/YOUR_ORG_ID/YOUR_APP_ID/file/"+server_get_ios;
		}
		WWW www = new WWW(url_list);
		yield return www;
		
		if (www.error == null) {
			var N = SimpleJSON.JSON.Parse (www.text);
			int randchoice;
			// The int overload excludes the upper bound, so the result is 0 to 5, and 2, for
			// example, reads UUID_IMG_3 and URL_3.
			randchoice = Random.Range(0, 6); // 0 ~5
			switch (randchoice) {
			case 0:
				uuid_img = N["entities"][0]["UUID_IMG_1"];
				url_game = N["entities"][0]["URL_1"];
				break;
			case 1:
				uuid_img = N["entities"][0]["UUID_IMG_2"];
				url_game = N["entities"][0]["URL_2"];
				break;
			case 2:
				uuid_img = N["entities"][0]["UUID_IMG_3"];
				url_game = N["entities"][0]["URL_3"];
				break;
			case 3:
				uuid_img = N["entities"][0]["UUID_IMG_4"];
				url_game = N["entities"][0]["URL_4"];
				break;
			case 4:
				uuid_img = N["entities"][0]["UUID_IMG_5"];
				url_game = N["entities"][0]["URL_5"];
				break;
			case 5:
				uuid_img = N["entities"][0]["UUID_IMG_6"];
				url_game = N["entities"][0]["URL_6"];
				break;
			}
			// The chosen image id is fetched as raw data; only the link is kept for intoad.
			WWW www_tx = new WWW("https://api.baas.io/YOUR_ORG_ID/YOUR_APP_ID/file/"+uuid_img+"/data");
			yield return www_tx;
			
			if(www_tx.error == null)
			{
				uitexture.mainTexture = www_tx.texture;
			}
			else
			{
				Application.LoadLevel(NEXTSCENE);
			}
		} else {
			Application.LoadLevel(NEXTSCENE);

		}
		
	}
	
	IEnumerator AUTO_NEXT(){
		yield return new WaitForSeconds(15.0f);
		Application.LoadLevel(NEXTSCENE);
		Debug.Log("go next");
	}
		
	/// <summary>
	/// Opens the link paired with the randomly chosen image.
	/// </summary>
	void intoad() {
		Application.OpenURL(url_game);
	}
	
	void exitbtn() {
		Application.LoadLevel(NEXTSCENE);
	}

}
