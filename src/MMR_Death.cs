/*
 * After Make_Time seconds from Start, spawns one Ef_Ob at this object's position and rotation,
 * while the object itself remains.
 */
using UnityEngine;
using System.Collections;

public class MMR_Death : MonoBehaviour 
{
	public GameObject Ef_Ob;


	public float Make_Time = 1.0f;

	// Use this for initialization
	void Start () 
	{
		StartCoroutine ("Wait_Des");
	}


	IEnumerator Wait_Des()
	{
		yield return new WaitForSeconds(Make_Time);
		
		Instantiate(Ef_Ob,transform.position,transform.rotation);
	}
}
