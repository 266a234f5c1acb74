/*
 * A thrown ball launched by forces along its right and up axes. When it hits a Taming-tagged
 * collider, it spawns effects and the next egg, then destroys both itself and the target.
 */
using UnityEngine;
using System.Collections;

public class Trainer_Taming_Ball : MonoBehaviour {
	public GameObject FX_HIT;
	public GameObject FX_OTHER;
	public GameObject FX_NEXT_EGG;
	public float Speed;
	public float Speed_Up;
	public float Bomb_Time;
	public Rigidbody2D rg;
	float Send_Data;

	void Start () {

		GetComponent<Rigidbody2D>().AddForce(transform.right * Speed);
		GetComponent<Rigidbody2D>().AddForce(transform.up * Speed_Up);

	}
	
	void Set_Skill_Data(float getdata_){
		// Stores the value that BOMB_WAIT forwards to its hit effect.
		Send_Data = getdata_;
	}
	IEnumerator WaitBomb(){		
		yield return new WaitForSeconds (Bomb_Time);
		BOMB_WAIT ();
	}

	void BOMB_WAIT(){
		GameObject Hit_Effect = Instantiate(FX_HIT,transform.position,FX_HIT.transform.rotation) as GameObject;
		// DontRequireReceiver lets effects without Set_Skill_Data ignore the message.
		Hit_Effect.gameObject.SendMessage("Set_Skill_Data",Send_Data,SendMessageOptions.DontRequireReceiver);
		Destroy (gameObject);
	}


	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Taming") {
			Transform hit = other.transform;
			// The hit and other effects appear only when effect2d_on is 0, but the next egg is
			// spawned either way.
			if(FX_HIT && PlayerPrefs.GetInt("effect2d_on")==0){
				Instantiate(FX_HIT,transform.position,transform.rotation);
			}
			if(PlayerPrefs.GetInt("effect2d_on")==0){
				Instantiate(FX_OTHER,other.gameObject.transform.position,transform.rotation);
			}
			Instantiate(FX_NEXT_EGG,transform.position,transform.rotation);
			Destroy(other.gameObject);
			Destroy(gameObject);
		}
	}
}
