/*
 * Plays one clip from AudioSound_ by index on this object's AudioSource, unless the "effectoff"
 * preference is nonzero.
 */
using UnityEngine;

public class EffectSound_Game2 : MonoBehaviour {

	public static EffectSound_Game2 instance;

	public AudioClip[] AudioSound_;
	// Use this for initialization
	void Awake(){
		instance = this;
	}

	public void AudioPlay (int AN)
	{
		if (PlayerPrefs.GetInt("effectoff") == 0)
		{
			AudioSource Audio_ = GetComponent<AudioSource>();
			Audio_.PlayOneShot(AudioSound_[AN]);
		}
	}
}
