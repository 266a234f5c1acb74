/*
 * Flings the crystal up and leftward once with a random push.
 */
using UnityEngine;

public class Item_Cristal : MonoBehaviour {	
	
	void Start () 
	{
		Vector2 plus =new Vector2(Random.Range(-200,-100),Random.Range(0,250));
		GetComponent<Rigidbody2D>().AddForce(plus);
	}	
}
