/*
 * Thrown ball pushed forward by Speed and upward by Speed_Up at start. After Bomb_Time seconds it
 * spawns FX_HIT, forwards the value from Set_Skill_Data to it, and destroys itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Trainer_Skill_Ball : MonoBehaviour {

	public GameObject FX_HIT;
	public float Speed;
	public float Speed_Up;
	public float Bomb_Time;
	public Rigidbody2D rg;
	private float Send_Data;
	
	
	
	void Start () 
	{		
		GetComponent<Rigidbody2D>().AddForce(transform.right * Speed );
		GetComponent<Rigidbody2D>().AddForce(transform.up * Speed_Up);
		StartCoroutine ("WaitBomb");
	}
	
	void Set_Skill_Data (float getdata_) 
	{
		Send_Data = getdata_;
	}
	
	IEnumerator WaitBomb ()
	{
		yield return new WaitForSeconds (Bomb_Time);
		BOMB_WAIT();
	}
	void BOMB_WAIT () 
	{
		GameObject Hit_Effect = Instantiate(FX_HIT,transform.position,FX_HIT.transform.rotation) as GameObject; 	
		// If Set_Skill_Data has not arrived before Bomb_Time, 0 is forwarded.
		Hit_Effect.gameObject.SendMessage("Set_Skill_Data",Send_Data,SendMessageOptions.DontRequireReceiver);
		Destroy(gameObject);	
		
	}
	
	
}
