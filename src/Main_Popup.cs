/*
 * Start launches ShowPopup by name; the coroutine waits two seconds and then ends without further
 * action.
 */
using UnityEngine;
using System.Collections;

public class Main_Popup : MonoBehaviour {

	public string SpaceKey;
	void Start () {
	

		StartCoroutine ("ShowPopup");
	}

	IEnumerator ShowPopup()
	{	

		
		yield return new WaitForSeconds (2f);
		

	}
	

}
