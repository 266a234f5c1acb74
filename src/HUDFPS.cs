using UnityEngine;
public class HUDFPS : MonoBehaviour {
	public float updateInterval = 0.5F;
	public UILabel Label_Fps;

	private float accum = 0; // FPS accumulated over the interval
	private int frames = 0; // Frames drawn over the interval
	private float timeleft = 0; // Left time for current interval

	void  Awake (){
		Application.targetFrameRate = 60;
	}

	void  Start ()
	{
		// Without a GUIText timeleft stays 0, so the first frame refreshes the label at once.
		if( !GetComponent<GUIText>()) {
			return;
		}
		timeleft = updateInterval;
	}
	
	void  Update ()
	{
		timeleft -= Time.deltaTime;
		// Adds this frame's rate scaled by timeScale, e.g. deltaTime 0.02 at timeScale 1 adds 50.
		accum += Time.timeScale/Time.deltaTime;
		++frames;
		
		// Interval ended - update label text and start new interval
		if( timeleft <= 0f) {
			// display two fractional digits (f2 format)
			float fps = accum/frames;
			string format = System.String.Format("{0:F2} FPS",fps);
			Label_Fps.text = format;
		
			if(fps < 10) {
				Label_Fps.color = Color.red;
			}else
			if(fps < 30) {
				Label_Fps.color = Color.yellow;
			}else {
				Label_Fps.color = Color.green;
			}
			timeleft = updateInterval;
			accum = 0.0f;
			frames = 0;
		}
	}
}
