/*
 * Holds one music source that survives scene loads through a static instance, swaps clips by array
 * index and mutes or unmutes on request.
 */
using UnityEngine;

public class BGM_MANAGER : MonoBehaviour {

    public AudioSource thisaudio;
    public static BGM_MANAGER instance;
    public AudioClip[] Audio_Bgm;
    public enum BGM_INDEX { LOBBY = 1 }
	
	// Use this for initialization
	void Start () {
		
        DontDestroyOnLoad(this);
		
    	instance = this;

	SetBgm(0);
		
	}
	
    public void SetBgm(int bgm_numb_)
    {
		thisaudio.clip = Audio_Bgm[bgm_numb_];

        // An unset or zero bgmoff preference plays the clip; any other value mutes it without
        // starting playback.
        if (PlayerPrefs.GetInt("bgmoff") == 0)
		{
        	thisaudio.Play();
        	thisaudio.mute = false;
		} 
        else 
		{
        	thisaudio.mute = true;
		}
		
    }

    public void Bgm_Off()
    {
		
        thisaudio.mute = true;
		
    }
    public void Bgm_On()
    {

        thisaudio.mute = false;
        if (!thisaudio.isPlaying)
        {
            thisaudio.Play();
        }

    }

}
