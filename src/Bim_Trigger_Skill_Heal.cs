/*
 * Heal projectile. Start pushes it once along its facing with force Speed, destroys it after
 * Des_Time seconds, and can keep its collider off for Wait_Collider seconds. When it overlaps an
 * object tagged PLAYERMM, it sends that object GetHeal with SP_PERSENT and may spawn a hit effect.
 * The hit does not destroy it, so it can heal several targets while alive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Bim_Trigger_Skill_Heal : MonoBehaviour {
	public bool PASS;
	public bool EXPLOSION;
	public bool Skill_Not_move_Bool;
	public bool Wait_Collider_On;
	public float Wait_Collider = 0;
	public Collider2D Collider_This;
	public GameObject FX_HIT;
	public int Type_This;
	
	public float Des_Time = 3;
	int Pass_Number;
	private int Critical_Bool;
	
	
	int Damage;
	public float Speed;	
	
	public Rigidbody2D rg;

	float[] outfloat = new float [6];
	float[] SP_SEND = new float [2];
	
	
	
	public float SP_INDEX;
	public float SP_TIME;
	public int SP_PERSENT = 0;
	
	void Start () 
	{
		GetComponent<Rigidbody2D>().AddForce(transform.right * Speed );
		Destroy(gameObject,Des_Time);
		if(Wait_Collider_On)
		{
			StartCoroutine ("Wait_Collider_Active");
		}		
	}
	
	IEnumerator Wait_Collider_Active ()
	{
		Collider_This.enabled = false;
		yield return new WaitForSeconds (Wait_Collider);
		Collider_This.enabled = true;
	}
	
	float [] send_bim_data = new float [5];
	public void  SET_DAMAGE ( float [] getdam_int_ ) 
	{
		send_bim_data[0] = getdam_int_[0];
		send_bim_data[1] = getdam_int_[1];
		send_bim_data[2] = getdam_int_[2];
		send_bim_data[3] = getdam_int_[3];
		send_bim_data[4] = getdam_int_[4];
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{		
		if(other.tag == "PLAYERMM")
		{				
			Transform Pos_Hit ;
			
			// A moving projectile shows the effect where the projectile is, and a stationary one
			// shows it on the healed target.
			if(!Skill_Not_move_Bool)
			{
				Pos_Hit = transform;			
			}else{
				Pos_Hit = other.transform;	
			}
			
			other.gameObject.SendMessage("GetHeal", SP_PERSENT ,SendMessageOptions.DontRequireReceiver);			
			// GetInt returns 0 for a missing key, so effects show unless the setting is stored as
			// nonzero.
			if (FX_HIT && PlayerPrefs.GetInt("effect2d_on") == 0) 
			{
				Instantiate (FX_HIT, Pos_Hit.position, transform.rotation);
			}				
		}
	}
	
}
