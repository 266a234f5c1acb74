/*
 * Switches OB_ACTIVE on after WaitTime seconds, or off when Active is false, first forcing it into
 * the opposite state at Start.
 */
using UnityEngine;
using System.Collections;

public class Wait_Active : MonoBehaviour {

	public GameObject OB_ACTIVE;
	public bool Active = true;
	public float WaitTime =1.0f;

	void Start () {
		if (Active) {
			StartCoroutine ("WaitActive");
		} else {
			StartCoroutine ("WaitDeActive");
		}
	}
	IEnumerator WaitActive(){
		// Hidden at once, so the object appears only after the delay even if it began active.
		OB_ACTIVE.SetActive (false);
		yield return new WaitForSeconds (WaitTime);
		OB_ACTIVE.SetActive (true);
	}
	IEnumerator WaitDeActive(){
		OB_ACTIVE.SetActive (true);
		yield return new WaitForSeconds (WaitTime);
		OB_ACTIVE.SetActive (false);
	}
}
