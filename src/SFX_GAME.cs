/*
 * Mutes this object's AudioSource on Awake when the saved "effectoff" preference is non-zero.
 */
using UnityEngine; 
  
  
public class SFX_GAME : MonoBehaviour 
{ 
    private AudioSource thisaudio; 
      
    void Awake () 
    { 
        thisaudio = GetComponent<AudioSource>(); 
        // A missing key reads as 0, so effects stay audible until the preference is set.
        if (PlayerPrefs.GetInt("effectoff") == 0) 
        { 
                thisaudio.mute = false; 
        } 
        else 
        { 
                thisaudio.mute = true; 
        } 
    } 
}
