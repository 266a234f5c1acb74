/*
 * Drives a dropped pickup. It is flung up and left, then after half a second it is pulled toward
 * Hand_player. Touching the hand collider reports the catch, sets UI state 9 and stops the music.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class MMR_T_Success_Move : MonoBehaviour {
	float timer = 0;
	public bool magnet;
	GameObject playerob;
	public GameObject EF_HIT;
	Vector3 pos = new Vector3(0,0,0);
	// Use this for initialization
	void Start () {
		playerob = GameObject.Find("Hand_player");
		StartCoroutine("WaitGetItme");
	}
	
	IEnumerator WaitGetItme(){
		GetComponent<Rigidbody2D> ().AddForce (
			new Vector2(Random.Range(-100,-150),Random.Range(200,250)));
		yield return new WaitForSeconds (0.5f);
		// If magnet is already on, MagActive is skipped because pulling has begun.
		if (!magnet) {
			MagActive();
		}
	}
	// Update is called once per frame
	void Update () {
		if(magnet){
			pos = playerob.transform.position;
			timer += Time.deltaTime;
			// Moving a quarter of the remaining gap each frame slows the pickup as it nears, at a
			// frame-rate-dependent speed.
			transform.position = Vector3.Lerp (gameObject.transform.position, pos, 0.25f);		
		}
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "HandCollider") {
			Instantiate(EF_HIT, transform.position, transform.rotation);
			GameScript_Adv_MMS.instance.Catch_Mergemon();
			GameScript_Adv_MMS.instance.State_UI = 9;
			BGM_MANAGER.instance.Bgm_Off();		
			Destroy(gameObject);
		}
	}

	public void MagActive(){
		// Kinematic keeps physics from fighting the position set in Update.
		GetComponent<Rigidbody2D>().isKinematic = true;
		magnet = true;
	}
}
