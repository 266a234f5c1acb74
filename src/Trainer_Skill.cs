/*
 * Skill area that applies effects to touching objects and is destroyed once Set_Skill_Data sets
 * its lifetime. Buff areas act on PLAYERMM: heal areas send GetHeal plus a fixed condition, and
 * other buff areas roll for the SP_INDEX condition. Non-buff areas roll for that condition on
 * ENEMYMM. Without Set_Skill_Data, the area never destroys itself.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Trainer_Skill : MonoBehaviour {
	
	public bool Buff;
	public bool Heal;
	
	public bool Wait_Collider_On;
	public float Wait_Collider = 0;
	public Collider2D Collider_This;
	public GameObject FX_HIT;
	public Rigidbody2D rg;
	public float SP_INDEX;
	
	public float SP_TIME = 3;
	[HideInInspector]
	private int SP_PERSENT = 100;
	float[] SP_SEND = new float [2];
	
	void Start () 
	{	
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
	
	
	
	void Set_Skill_Data ( float getdata_) 
	{
		// For heals, the value is the heal amount and the lifetime is fixed at 8 seconds;
		// otherwise the value is both the lifetime and the condition duration.
		if(Heal)
		{
			SP_PERSENT = (int)getdata_;
			SP_TIME = 8;
			
		}else{
			SP_TIME = getdata_;
		}
		
		Destroy(gameObject,SP_TIME);
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		Transform Pos_Hit = other.transform;	
		
		if(other.tag == "PLAYERMM")
		{	
			if(Buff)
			{
				if(Heal)
				{
			
					other.gameObject.SendMessage("GetHeal", SP_PERSENT ,SendMessageOptions.DontRequireReceiver);			
					
					SP_SEND[0] = 24;
					SP_SEND[1] = 1;
					other.gameObject.SendMessage("Condition_Hit",SP_SEND,SendMessageOptions.DontRequireReceiver);
					
				}else{
				
					
					// An SP_INDEX of 0 means there is no condition to send.
					if(SP_INDEX != 0)
					{
						// Range(1,101) yields 1 to 100; SP_PERSENT stays 100 outside heal areas,
						// so this roll always passes there.
						int random = Random.Range(1,101);
						if(random <= SP_PERSENT )
						{
							SP_SEND[0] = SP_INDEX;
							SP_SEND[1] = SP_TIME;
							other.gameObject.SendMessage("Condition_Hit",SP_SEND,SendMessageOptions.DontRequireReceiver);
						}	
						
					}	
				}
				
				if (FX_HIT && PlayerPrefs.GetInt("effect2d_on") == 0) 
				{
					Instantiate (FX_HIT, Pos_Hit.position, transform.rotation);
				}			
			}	
		}else if (other.tag == "ENEMYMM")
		{
			if(!Buff)
			{			
				if(SP_INDEX != 0)
				{
					int random = Random.Range(1,101);
					if(random <= SP_PERSENT )
					{
						SP_SEND[0] = SP_INDEX;
						SP_SEND[1] = SP_TIME;
						other.gameObject.SendMessage("Condition_Hit",SP_SEND,SendMessageOptions.DontRequireReceiver);
					}	
					
				}				
				
				if (FX_HIT && PlayerPrefs.GetInt("effect2d_on") == 0) 
				{
					Instantiate (FX_HIT, Pos_Hit.position, transform.rotation);
				}
			}
		}
		
	}
	

}
