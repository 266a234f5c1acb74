/*
 * Rune drop flung up and to the left at spawn. Three seconds later it freezes in place as
 * kinematic with its collider off, which ends physics and trigger contact.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Item_Rune : MonoBehaviour {
	
	public Rigidbody2D RIGI;
	public Collider2D COLLIDER;
	
	void Start () 
	{
		Vector2 plus =new Vector2(Random.Range(-200,-100),Random.Range(0,250));
		GetComponent<Rigidbody2D>().AddForce(plus);
		
		StartCoroutine("WaitColliderOff");
		
	}
	
	IEnumerator WaitColliderOff ()
	{		
		yield return new WaitForSeconds(3);
		RIGI.isKinematic = true; 
		COLLIDER.enabled = false;
		
	}
	
	
	
}
