/*
 * Applies the inspector FrameRate; vSyncCount must be 0 first, or Unity ignores targetFrameRate.
 */
using UnityEngine;

public class FPS60 : MonoBehaviour {

	public int FrameRate;
	void Start () {

		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = FrameRate;
	}
}
