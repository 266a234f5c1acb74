/*
 * Holds three inspector-filled effect prefab arrays and publishes itself in the static instance on
 * Awake.
 */
using UnityEngine;

public class EffectManager_Game : MonoBehaviour {
	
	public static EffectManager_Game instance = null;
	
	public GameObject [] Effect_1;

	public GameObject [] Effect_UI;

	public GameObject [] Effect_UI_ALPHA;
	
	// Use this for initialization
	void Awake () 
	{
		instance = this;
	}
}
