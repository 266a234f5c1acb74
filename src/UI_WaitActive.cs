/*
 * Each time the object is enabled, it hides both objects for WaitTime_Start, shows UI_FIRST for
 * WaitTime, then UI_SEC for WaitTime_End. After that it hides both, unless EndNothing leaves
 * UI_SEC visible.
 */
using UnityEngine;
using System.Collections;

public class UI_WaitActive : MonoBehaviour {

	public GameObject UI_FIRST;
	public GameObject UI_SEC;
	public bool EndNothing = false;
	public float WaitTime_Start = 0.1f;
	public float WaitTime = 2.0f;
	public float WaitTime_End = 2.0f;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	void OnEnable() {
		// Deactivating this object stops the coroutine, and re-enabling it starts the sequence
		// over.
		StartCoroutine("WaitActive");
	}

	IEnumerator WaitActive() {
		UI_FIRST.SetActive (false);
		UI_SEC.SetActive (false);
		yield return new WaitForSeconds(WaitTime_Start);
		
		UI_FIRST.SetActive (true);
		UI_SEC.SetActive (false);
		yield return new WaitForSeconds(WaitTime);
		
		UI_FIRST.SetActive (false);
		UI_SEC.SetActive (true);
		yield return new WaitForSeconds(WaitTime_End);
		if (EndNothing == false) {
			UI_FIRST.SetActive (false);
			UI_SEC.SetActive (false);
				}
		
	}

}
