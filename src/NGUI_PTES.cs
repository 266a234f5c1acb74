using UnityEngine;

public class NGUI_PTES : MonoBehaviour {
	public GameObject OB_OBB;
	
	public Camera Worldcam;
	public Camera UIcam;
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		// Maps the world object into the UI camera through viewport coordinates, so the two
		// cameras may differ in projection and size.
		Vector3 pos = Worldcam.WorldToViewportPoint(OB_OBB.transform.position);
		transform.position = UIcam.ViewportToWorldPoint(pos);
		// Logs every frame.
		Debug.Log("position 3d: " + OB_OBB.transform.position);
		Debug.Log("position ui: " + pos);
	}
}
