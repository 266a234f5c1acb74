/*
 * Fades a sprite's alpha each frame and loads scene NextScne when done. FadeIn raises alpha from 0
 * to 1 and loads at once, while FadeOut lowers it from 1 to 0 and then waits WaitTime before
 * loading.
 */
using UnityEngine;
using System.Collections;

public class NextScene_Alpha : MonoBehaviour {

	public enum TYPE
	{
		FadeIn,
		FadeOut,
		R3,	
		R4,	
	};
	UISprite ThisSprite;
	public float TransTime;
	public float WaitTime;
	public string NextScne;
	public NextScene_Alpha.TYPE ThisType = NextScene_Alpha.TYPE.FadeIn;
	Color ThisColor;
	float AlphaFloat;
	/// <summary>
	/// Set once a fade finishes, so the load is triggered a single time.
	/// </summary>
	bool UseIt;
	void Start () {

		ThisSprite = GetComponent<UISprite>();
		ThisColor = ThisSprite.color;

		UseIt = false;
		switch (ThisType)
		{

		case NextScene_Alpha.TYPE.FadeIn : 
			AlphaFloat = 0.0f;
			break;	
		case NextScene_Alpha.TYPE.FadeOut : 
			AlphaFloat = 1.0f;
			break;	
		}
	}
	
	IEnumerator GOnext () {
		// Switching to R3 stops Update from calling FadeOut_Funtion while the wait runs.
		ThisType = NextScene_Alpha.TYPE.R3;
		yield return new WaitForSeconds(WaitTime);
		Application.LoadLevel(NextScne);
	}
	
	void Update () {


		switch (ThisType)
		{
		case NextScene_Alpha.TYPE.FadeIn : 
			FadeIn_Funtion();		
			break;		
		case NextScene_Alpha.TYPE.FadeOut : 
			FadeOut_Funtion();	
			break;		
		case NextScene_Alpha.TYPE.R3 : 

			break;
		}
		ThisColor.a = AlphaFloat;
		ThisSprite.color = ThisColor;

	}

	void FadeIn_Funtion()
	{
		if(UseIt == false)
		{
			// With TransTime 2 and a 0.016 s frame, alpha gains 0.008 per frame and reaches 1
			// after about 125 frames.
			AlphaFloat += Time.deltaTime/TransTime;
			if(AlphaFloat >= 1.0f){
				Debug.Log("페이드인 끝.");
				Application.LoadLevel(NextScne);
				UseIt = true;
			}

		}
	}
	
	void FadeOut_Funtion()
	{
		if(UseIt == false)
		{
			AlphaFloat -= Time.deltaTime/TransTime;
			if(AlphaFloat <= 0.0f){
				Debug.Log("페이드아웃 끝.");
				StartCoroutine ("GOnext");
				UseIt = true;
			}
			
		}
	}

}
