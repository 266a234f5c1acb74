/*
 * Pickup that, three seconds after spawning, turns kinematic and glides each frame toward the
 * object named GoldFormPos. It destroys itself on touching an Itembox trigger. Setgold stores
 * twice the amount it receives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Gold_mag2 : MonoBehaviour {
	private float timer;		
	public bool magnet;
	private GameObject playerob;	
	public int GoldNum;
	public bool Gem_true;
	
	public int Type_This;
	
	Vector3 pos = new Vector3(0,0,0) ;
		
		
	void Start () 
	{
		playerob = GameObject.Find("GoldFormPos");
		StartCoroutine ("WaitGetItme");
	}
	
	IEnumerator WaitGetItme ()
	{
		yield return new WaitForSeconds (3f);
		if(!magnet)
		{
			MagActive();
		}	
	}
	
	void Setgold (int goldnumber_) 
	{
		
		int doubledGold = goldnumber_ * 2;
		GoldNum = doubledGold;
	}
	
	
		
	// Update is called once per frame
	void Update () 
	{
		if(magnet)
		{
			pos = playerob.transform.position;
			timer += Time.deltaTime;	
			// Covers a quarter of the remaining distance per frame: 8 units away becomes 6, then
			// 4.5.
			transform.position = Vector3.Lerp(gameObject.transform.position,pos,0.25f);			
		}
	}	
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == "Itembox")
		{
			Destroy(gameObject);
		}
	}
	
	public void MagActive()
	{
		GetComponent<Rigidbody2D>().isKinematic = true;
		magnet = true;		
	}
}
