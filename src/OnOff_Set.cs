/*
 * Every OnOff_Time seconds, deactivates and reactivates OnOff_Ob within one frame, which reruns
 * its disable and enable callbacks.
 */
using UnityEngine;

public class OnOff_Set : MonoBehaviour {
	private float OnOff_Time_Stream;
	public	float OnOff_Time = 1;
	public GameObject OnOff_Ob;
	
	void Update () 
	{		
		OnOff_Time_Stream += Time.deltaTime;
		if (OnOff_Time <= OnOff_Time_Stream ) 
		{			
			OnOff_Ob.SetActive(false);			
			OnOff_Ob.SetActive(true);				
			OnOff_Time_Stream = 0;
		}				
	}	
}
