/*
 * Every OnOff_Time seconds, switches the collider off and straight back on within one frame,
 * re-registering it with physics.
 */
using UnityEngine;

public class OnOff_Set_Collider : MonoBehaviour {
	private float OnOff_Time_Stream;
	public	float OnOff_Time = 1;
	
	public Collider2D OnOff_Ob;
	
	void Update () 
	{		
		OnOff_Time_Stream += Time.deltaTime;
		if (OnOff_Time <= OnOff_Time_Stream ) 
		{			
			OnOff_Ob.enabled = false;			
			OnOff_Ob.enabled = true;		
			OnOff_Time_Stream = 0;
		}				
	}	
}
