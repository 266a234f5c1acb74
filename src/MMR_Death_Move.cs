/*
 * Tosses the object with a random force, then after half a second makes it kinematic and pulls it
 * toward a hand object each frame. It spawns EF_HIT and destroys itself on touching a
 * HandCollider-tagged collider. Enemys_Egg picks both the target (Hand_player or
 * Hand_player_Enemy) and the sideways direction of the toss.
 */
using UnityEngine;
using System.Collections;

public class MMR_Death_Move : MonoBehaviour 
{
	private float timer = 0;
	private Vector3 pos = new Vector3(0,0,0);
	public bool magnet = false;

	public GameObject playerob;
	public GameObject EF_HIT;
	public bool Enemys_Egg = false;
	//찾는 시점 조정 시작해서 0.5초 후 자석 모드 시작..

	void Start () 
	{
		if(Enemys_Egg == false)
		{
		playerob = GameObject.Find ("Hand_player");
		}
		else
		{
			playerob = GameObject.Find ("Hand_player_Enemy");
		}
		StartCoroutine ("WaitGetItme");
	}
	
	IEnumerator WaitGetItme()
	{
		// The integer overloads give whole-number force components; the vertical part is 200 to
		// 249, since the max is exclusive.
		Vector2 Toss_Force =  new Vector2(Random.Range(-100,-150), Random.Range(200,250));

		if(Enemys_Egg == false)
		{
			Toss_Force =  new Vector2(Random.Range(-100,-150), Random.Range(200,250));
		}
		else
		{
			Toss_Force =  new Vector2(Random.Range(100,150), Random.Range(200,250));
		}

		GetComponent<Rigidbody2D>().AddForce(Toss_Force);
		// The toss acts under physics for 0.5 s before MagActive makes the body kinematic and the
		// Lerp in Update takes over.
		yield return new WaitForSeconds (0.5f);

		if (magnet == false) 
		{
			MagActive ();
		}
	}
	
	
	void Update () 
	{
		if(magnet == true)
		{
			pos = playerob.transform.position;
			timer += Time.deltaTime;
			transform.position =  Vector3.Lerp(gameObject.transform.position, pos,0.25f);
		}
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "HandCollider") 
		{				
			Instantiate(EF_HIT,transform.position,transform.rotation);
			Destroy (gameObject);
		}
	}
	
	public void MagActive()
	{
		GetComponent<Rigidbody2D> ().isKinematic = true;
		magnet = true;
	}
	
}
