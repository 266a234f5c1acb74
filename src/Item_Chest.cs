using UnityEngine;

public class Item_Chest : MonoBehaviour {	
	
	void Start () 
	{
		// Random knock toward the left and upward when spawned.
		Vector2 plus =new Vector2(Random.Range(-200,-100),Random.Range(0,250));
		GetComponent<Rigidbody2D>().AddForce(plus);
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}	
	
}
