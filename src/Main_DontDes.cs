/*
 * Keeps its object across scene loads from Start onward.
 */
using UnityEngine;

public class Main_DontDes : MonoBehaviour {

	void Start () {
		DontDestroyOnLoad(this);
	}
}
