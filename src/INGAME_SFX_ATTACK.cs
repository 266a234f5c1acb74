/*
 * Plays attack sound ATTACK_SOUND_NUM once, when the object starts.
 */
using UnityEngine;

public  class INGAME_SFX_ATTACK : MonoBehaviour
{
	public int ATTACK_SOUND_NUM;
	
	void Start()
	{
		FxManager_GamePlay.instance.AudioPlay_ATTACK (ATTACK_SOUND_NUM);
	}
}
