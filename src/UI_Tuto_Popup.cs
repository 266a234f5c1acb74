/*
 * Shows a tutorial popup that blocks lobby UI while open, then closes itself after 13 seconds or
 * on DesThis, reporting Type_This to the lobby.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using JsonFx.Json;

public class UI_Tuto_Popup : MonoBehaviour 
{

	public int Type_This;



	void Start( )
	{
	
		 GameScript_Lobby_MMS.instance.UI_ACTIVE = false;
		StartCoroutine("WaitDelete");
	}


	IEnumerator WaitDelete()
	{
		yield return new WaitForSeconds(13);
		DesThis();
	}

	
	public void DesThis( )
	{
		
		EffectManager.instance.AudioPlay(0);
		GameScript_Lobby_MMS.instance.UI_ACTIVE = true;

		GameScript_Lobby_MMS.instance.ViewTutorial_Set(Type_This);

		Destroy(this.gameObject);	

	}


}
