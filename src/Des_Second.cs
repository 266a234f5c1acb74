using UnityEngine;

/// <summary>
/// Destroys its own GameObject DesTime seconds after Start, 1.5 by default.
/// </summary>
public class Des_Second : MonoBehaviour 
{
	public float DesTime = 1.5f;
	// Use this for initialization
	void Start () 
	{
		Destroy (gameObject, DesTime);
	}
}
