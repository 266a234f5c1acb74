/*
 * Tints every child sprite red when an OnTargeted message arrives or green on OnSelected, fading
 * along blinkCurve over 1/blinkSpeed seconds, then restores white and disables itself.
 */
using UnityEngine;

public class Colorable : MonoBehaviour {
	private SpriteRenderer[] sRens;
	private bool redColor;
	private bool greenColor;
	private float t;
	public AnimationCurve blinkCurve = new AnimationCurve(new Keyframe(0f,0f),new Keyframe(0.25f,0.7f), new Keyframe(0.5f,0f), new Keyframe(0.75f,0.7f), new Keyframe(1f,0f));
	public float blinkSpeed = 1f;

	void Start () {
		sRens = GetComponentsInChildren<SpriteRenderer>();
	}

	void SetColor(Color color){
		foreach(SpriteRenderer sRen in sRens){
			sRen.color = color;
		}
	}

	//if no clicks you can stop updating to save resources
	void Update () {
		t = t + Time.deltaTime * blinkSpeed;
		if( t<1f){
			float a = blinkCurve.Evaluate(t);
			Color mColor = Color.black;
			if(redColor){	
				// Curve value a lowers the other channels; at a peak of 0.7 red becomes (1, 0.3,
				// 0.3).
				mColor = new Color(1.0f,1.0f-a,1.0f-a);
			}
			if(greenColor){
				mColor = new Color(1.0f-a,1.0f,1.0f-a);
			}
			SetColor(mColor);
		}
		else{
			// Disabling stops Update until a message re-enables the component with t reset.
			enabled = false;
			t = 0f;
			SetColor(Color.white);
		}
	}

	void OnTargeted(){
		this.t =0f;
		redColor = true;
		greenColor = false;
		this.enabled = true;
	}

	void OnSelected(){
		this.t =0f;
		redColor = false;
		greenColor = true;
		this.enabled = true;
	}

}
