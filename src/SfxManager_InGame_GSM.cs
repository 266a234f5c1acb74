/*
 * Plays a sound effect clip by index unless the PlayerPrefs key "effectoff" is nonzero; a missing
 * key reads as 0, so effects play by default.
 */
using UnityEngine;

public class SfxManager_InGame_GSM : MonoBehaviour {
	
 	//Instance Var

	public static SfxManager_InGame_GSM instance; 
	
	//EX Var
	
	public AudioClip[] AudioSound_;

		//func
		
	void Awake () 
	{
		instance = this;
	}
	
	public void AudioPlay (int AN) {
		if(PlayerPrefs.GetInt("effectoff") == 0){
			GetComponent<AudioSource>().PlayOneShot(AudioSound_[AN]);
		}
	}
}
