/*
 * On start, pushes its Rigidbody2D once with a random force: horizontal within ±Pow, vertical
 * between 0 and Pow.
 */
using UnityEngine;

public class Bone_Part : MonoBehaviour 
{

	public Rigidbody2D thisrid;

	private Vector2 Bone_Vec2;
	// Use this for initialization

	public float Pow;
	void Start () 
	{
		Added_Bone_Push();
	}
	

	void Added_Bone_Push() 
	{
		Bone_Vec2 = new Vector2(Random.Range(-1.0f * Pow,Pow), Random.Range(0.0f,Pow));
		thisrid.AddForce(Bone_Vec2);
	}
	
}
