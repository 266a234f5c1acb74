/*
 * A pickup worth GoldNum that, if not collected within three seconds of Start, turns kinematic and
 * eases toward the GoldFormPos object every frame. Touching a collider tagged Itembox sends
 * GETGOLD, GETGEM or GETPUPPLE with GoldNum, chosen by Type_This 0, 1 or 2, then destroys the
 * pickup.
 */
using UnityEngine;
using System.Collections;

public class Gold_mag : MonoBehaviour
{
	private float timer = 0;
	private Vector3 pos = new Vector3(0,0,0);
	public bool magnet = false;

	private GameObject playerob;
	public int GoldNum=0;
	public bool Gem_true = false;

	public int Type_This = 0;

	//0 : 골드
	//1 : 젬
	//2 : 자수정


	//찾는 시점 조정 시작해서 3초안에 먹지 못하면 자석 모드 시작..
	
	void Start () 
	{
		playerob = GameObject.Find ("GoldFormPos");
		StartCoroutine ("WaitGetItme");
	}
	
	IEnumerator WaitGetItme()
	{
		yield return new WaitForSeconds (3.0f);
		if (magnet == false) 
		{
			MagActive ();
		}
	}

	void Setgold(int goldnumber_)
	{
		int doubledGold = goldnumber_ * 2;

		GoldNum = doubledGold;
	}

	void Update () 
	{
		if(magnet == true)
		{
			pos = playerob.transform.position;
			timer += Time.deltaTime;
			// Lerp by 0.25 each frame closes a quarter of the remaining gap, so the pull speed
			// depends on frame rate; e.g. 8 units away leaves 6 after one frame.
			transform.position =  Vector3.Lerp(gameObject.transform.position, pos,0.25f);
		}
	}

	
	void OnTriggerEnter2D(Collider2D other)
	{
		// A Type_This outside 0 to 2 sends no message, yet the pickup is still destroyed below.
		if (other.tag == "Itembox") 
		{
			//기본
			switch(Type_This)
			{

			case 0 :
				other.gameObject.SendMessage("GETGOLD",GoldNum,SendMessageOptions.DontRequireReceiver);
				break;
				//젬..
			case 1 :
				other.gameObject.SendMessage("GETGEM",GoldNum,SendMessageOptions.DontRequireReceiver);
				break;
				//자수정
			case 2 :
				other.gameObject.SendMessage("GETPUPPLE",GoldNum,SendMessageOptions.DontRequireReceiver);
				break;
			}
	
			Destroy (gameObject);
		}
	}

	public void MagActive()
	{
		GetComponent<Rigidbody2D> ().isKinematic = true;
		magnet = true;
	}

}
