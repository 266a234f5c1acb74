/*
 * An egg thrown like the ball that settles the taming result after Wait_Time. Premium eggs always
 * succeed; other eggs roll against Taming_Catch_Persent. A failure spawns fail effects, makes a
 * catchable mergemon again and sets UI state 11, and the egg is destroyed in every case.
 */
using UnityEngine;
using System.Collections;

public class Trainer_Taming_Wait : MonoBehaviour {
	public bool Primium_Egg;
	public GameObject FX_SUCCESS;
	public GameObject FX_FAIL;
	public GameObject FX_FAIL_DUST;
	public float Speed;
	public float Speed_Up;
	public float Wait_Time;
	public Rigidbody2D rg;
	float Send_Data;

	void Start () {
		
		GetComponent<Rigidbody2D>().AddForce(transform.right * Speed);
		GetComponent<Rigidbody2D>().AddForce(transform.up * Speed_Up);
		StartCoroutine("WaitStart");
	}
	
	void Set_Skill_Data(float getdata_){
		Send_Data = getdata_;
	}
	IEnumerator WaitStart(){		
		yield return new WaitForSeconds (Wait_Time);
		RESULT_WAIT ();
	}

	void RESULT_WAIT(){
		if (Primium_Egg) {
			Instantiate (FX_SUCCESS, transform.position, transform.rotation);			
		} else {
			// Integer Random.Range excludes its maximum, so the roll is 1 to 100. A chance of 30
			// succeeds on rolls 1 to 30, and 100 or more always succeeds.
			int Random_ = Random.Range(1,101);
			if(GameScript_Adv_MMS.instance.Taming_Catch_Persent >=Random_){
				Instantiate (FX_SUCCESS, transform.position, transform.rotation);
			}else{
				Instantiate (FX_FAIL, transform.position, transform.rotation);		
				Instantiate (FX_FAIL_DUST, GameScript_Adv_Battle.instance.TAMING_POS.position, transform.rotation);
				GameScript_Adv_MMS.instance.Make_Catchble_Mergemon();
				GameScript_Adv_MMS.instance.Check_UI_Taming();
				GameScript_Adv_MMS.instance.State_UI = 11;
			}			
		}



		// Runs after every branch, so the egg never stays in the scene after its result.
		Destroy (gameObject);	
	}
}
