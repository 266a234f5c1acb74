using UnityEngine;

/// <summary>
/// Attack and skill projectile of the fighters. The attacker sends SET_DAMAGE with its payload
/// (element, damage, crit chance, crit bonus percent, true damage); the first object with the
/// target tag that it touches gets it as GetDam_Array, or GetDam_Array_Magic for a skill.
/// </summary>
public class Bim_Trigger : MonoBehaviour {
	public string Target_Tag = "ENEMYMM";
	public bool MAGIC;
	public GameObject FX_HIT;
	public float Des_Time = 3;
	public float Speed;

	float[] send_bim_data = new float [5];
	bool Hit;

	void Start () 
	{
		GetComponent<Rigidbody2D>().AddForce(transform.right * Speed );
		Destroy(gameObject,Des_Time);
	}

	public void SET_DAMAGE ( float [] getdam_ ) 
	{
		getdam_.CopyTo(send_bim_data, 0);
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.tag == Target_Tag && !Hit)
		{
			other.gameObject.SendMessage(MAGIC ? "GetDam_Array_Magic" : "GetDam_Array", send_bim_data, SendMessageOptions.DontRequireReceiver);
			if (FX_HIT && PlayerPrefs.GetInt("effect2d_on") == 0) 
			{
				Instantiate (FX_HIT, transform.position, transform.rotation);
			}
			Hit = true;
			Destroy(gameObject);
		}
	}
}
