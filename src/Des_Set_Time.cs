/*
 * Destroys its object after the delay passed to SetTime.
 */
using UnityEngine;

public class Des_Set_Time : MonoBehaviour {
	
	void Start () {
	
	}
	
	void SetTime ( float Des_time_set_) {		
		Destroy(gameObject,Des_time_set_);		
	}
	
}
