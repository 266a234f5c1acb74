/*
 * Plays sound effects by index on this object's AudioSource, picking from AudioSound_ or
 * SFX_ATTACK; both methods stay silent whenever the "effectoff" preference is nonzero.
 */
using UnityEngine;

public class FxManager_GamePlay : MonoBehaviour {
	
	public static FxManager_GamePlay instance;
	
	public AudioClip[] AudioSound_;

	public AudioClip[] SFX_ATTACK;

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

	public void AudioPlay_ATTACK (int AN)
	{
		if (PlayerPrefs.GetInt("effectoff") == 0)
		{
			AudioSource Audio_ = GetComponent<AudioSource>();
			Audio_.PlayOneShot(SFX_ATTACK[AN]);
		}
	}


}
