/*
 * Logs whether the app is being sent to the background or brought back to the foreground.
 */
using UnityEngine;

public class BackGroundManager : MonoBehaviour
{

	void OnApplicationPause(bool pauseStatus)
	{
		if (pauseStatus)
		{
			Debug.Log("go to Background");
		}
		else
		{
			Debug.Log("go to Foreground");
		}
	}
	
}
