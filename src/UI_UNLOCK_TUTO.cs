/*
 * Shows an unlock popup that closes and blocks the lobby UI, then unblocks it and destroys itself
 * after 20 seconds, on Escape, or when DesThis is called.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using JsonFx.Json;

public class UI_UNLOCK_TUTO : MonoBehaviour 
{	


	int Numb_LV;

	public UILabel Label_Name;
	public UILabel Label_value;
	private string getstring_;


	void Start( )
	{
	

		 
		 GameScript_Lobby_MMS.instance.CloseUI();
		 GameScript_Lobby_MMS.instance.UI_ACTIVE = false;

		StartCoroutine("WaitDelete");
	}


	IEnumerator WaitDelete()
	{
		yield return new WaitForSeconds(20);
		DesThis();
	}
	
	public void GetNum_(int lv_ins_)
	{
		Numb_LV = lv_ins_;

		SetUI ();
	}


	void SetUI( )
	{
		
		getstring_ = string.Empty;

		Label_value.text = string.Empty+getstring_;
	}		


	
	public void DesThis( )
	{
		
		EffectManager_Click.instance.AudioPlay_Click(0);
		 GameScript_Lobby_MMS.instance.UI_ACTIVE = true;
		Destroy(this.gameObject);	

	}

	public void Check_New_Tap(int nowlv_)
	{
 
	}
  

	/// <summary>
	/// Escape closes the popup the same way the timer does, and destroying the object also stops
	/// the pending WaitDelete coroutine.
	/// </summary>
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			
			DesThis ();

		}

	}





}
