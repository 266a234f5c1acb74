using UnityEngine;

public class EffectSound_Game : MonoBehaviour {
	
	public static EffectSound_Game instance;
	
	public AudioClip[] AudioSound_;
	
	void Awake(){
		instance = this;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Plays the clip only while the "effectoff" pref is 0. AN has to be a valid index into
	/// AudioSound_.
	/// </summary>
	public void AudioPlay (int AN)
	{
		if (PlayerPrefs.GetInt("effectoff") == 0)
		{
			AudioSource Audio_ = GetComponent<AudioSource>();
			Audio_.PlayOneShot(AudioSound_[AN]);
		}
	}
}
