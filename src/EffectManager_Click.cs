/*
 * Plays button-click, success and fail clips through a persistent static instance. It follows the
 * same rule as EffectManager: each clip plays only while the effectoff preference is 0, from the
 * AudioSource on this object, with AN indexing the matching array.
 */
using UnityEngine;

public class EffectManager_Click : MonoBehaviour {

	public static EffectManager_Click instance;

	public AudioClip[] SFX_Button_Click;
	public AudioClip[] AudioSound_Success;
    public AudioClip[] AudioSound_Fail;

	void Start () {
		DontDestroyOnLoad(this);
		instance = this;
	}

	public void AudioPlay_Click(int AN)
	{
		if(PlayerPrefs.GetInt("effectoff") == 0)
		GetComponent<AudioSource>().PlayOneShot(SFX_Button_Click[AN]);
	}

	public void AudioPlay_Success(int AN)
	{
		if(PlayerPrefs.GetInt("effectoff") == 0)
		GetComponent<AudioSource>().PlayOneShot(AudioSound_Success[AN]);
	}

	public void AudioPlay_Fail(int AN)
	{
		if(PlayerPrefs.GetInt("effectoff") == 0)
		GetComponent<AudioSource>().PlayOneShot(AudioSound_Fail[AN]);
	}
}
