/*
 * Spawns popup and reward prefabs and plays one-shot sound effects for the rest of the game
 * through a static instance. Each SystemMessage method instantiates a prefab and then pushes its
 * data into the new copy with SendMessage; for the array-backed variants the prefab is picked by
 * index from an inspector array. Any script on the copy that defines the named method receives the
 * data, and Label_Message is the one that handles SetLabelMessage. The AudioPlay methods share one
 * rule: they play only while the effectoff preference reads 0.
 */
using UnityEngine;

public class EffectManager : MonoBehaviour {

	/// <summary>
	/// Assigned in Start rather than Awake, so code that runs earlier in the first frame sees null
	/// here. Each new EffectManager that starts overwrites it.
	/// </summary>
	public static EffectManager instance;

	public AudioClip[] AudioSound_;
	public AudioClip[] AudioSound_Skill;
	public AudioClip[] AudioSound_Success;
	public AudioClip[] AudioSound_GetItem;
	public AudioClip[] AudioSound_Upgrade;

	public GameObject [] SystemMessageOb;
	public GameObject [] SystemMessageOb_Gem;
	public GameObject [] SystemMessageOb_Ruby;
	public GameObject [] SystemMessageOb_Gold;
	public GameObject [] SystemMessageOb_Soulstone;
	public GameObject [] SystemMessageOb_Cristal;

	public GameObject SystemMessageOb_Lvup;
	public GameObject SystemMessageOb_Clear;
	public GameObject SystemMessageOb_Fail;
	public GameObject SystemMessageOb_BossWarning;

	public GameObject[] SystemMessageOb_Tutorial;

	public GameObject[] SystemMessageOb_ShopPack;

	public GameObject[] SystemMessageOb_GoalPack;

	public GameObject OB_GET_Mergemon;
    public GameObject OB_GET_Mergemon_With_Egg;
    public GameObject OB_GET_Mergemon_With_Evol;

	public GameObject OB_GET_SKIN_DRAW;
	public GameObject OB_GET_SKIN_11X_DRAW;
    
	void Start () {
		// Keeps the manager alive across scene loads, so instance stays usable after
		// Application.LoadLevel.
		DontDestroyOnLoad(this);
		instance = this;
	}

	/// <summary>
	/// colornum must be a valid index into SystemMessageOb, or an IndexOutOfRangeException is
	/// thrown before anything is spawned. DontRequireReceiver makes the message silently ignored
	/// when no component on the copy has SetLabelMessage.
	/// </summary>
	public void SystemMessage(string S_M_String,int colornum)
	{
		GameObject go = Instantiate(SystemMessageOb[colornum]) as GameObject;
		
		go.SendMessage("SetLabelMessage",S_M_String,SendMessageOptions.DontRequireReceiver);
	}

	public void SystemMessage_Gem(string S_M_String,int colornum)
	{
		GameObject go = Instantiate(SystemMessageOb_Gem[colornum]) as GameObject;
		
		go.SendMessage("SetLabelMessage",S_M_String,SendMessageOptions.DontRequireReceiver);
	}
	public void SystemMessage_Ruby(string S_M_String,int colornum)
	{
		GameObject go = Instantiate(SystemMessageOb_Ruby[colornum]) as GameObject;
		
		go.SendMessage("SetLabelMessage",S_M_String,SendMessageOptions.DontRequireReceiver);
	}
	public void SystemMessage_Gold(string S_M_String,int colornum)
	{
		GameObject go = Instantiate(SystemMessageOb_Gold[colornum]) as GameObject;
		
		go.SendMessage("SetLabelMessage",S_M_String,SendMessageOptions.DontRequireReceiver);
	}
	public void SystemMessage_Soulstone(string S_M_String,int colornum)
	{
		GameObject go = Instantiate(SystemMessageOb_Soulstone[colornum]) as GameObject;
		
		go.SendMessage("SetLabelMessage",S_M_String,SendMessageOptions.DontRequireReceiver);
	}
	public void SystemMessage_Cristal(string S_M_String,int colornum)
	{
		GameObject go = Instantiate(SystemMessageOb_Cristal[colornum]) as GameObject;
		
		go.SendMessage("SetLabelMessage",S_M_String,SendMessageOptions.DontRequireReceiver);
	}

	public void SystemMessage_Lvup(int nowlv_)
	{
		GameObject go = Instantiate(SystemMessageOb_Lvup) as GameObject;
		// Passes the level to any GetNum_ method on the new copy.
		go.SendMessage("GetNum_",nowlv_,SendMessageOptions.DontRequireReceiver);
	}

	public void SystemMessage_Skin(int skin_index_)
	{
		GameObject go = Instantiate(OB_GET_SKIN_DRAW) as GameObject;
		go.SendMessage("SetUI_Skin",skin_index_,SendMessageOptions.DontRequireReceiver);
	}
	
	/// <summary>
	/// Sends SetUI_Skin before SetElect, both to the same new copy, so a receiver gets the skin
	/// index before the success value.
	/// </summary>
	public void SystemMessage_Skin_Mix(int skin_index_,int success_)
	{
		GameObject go = Instantiate(OB_GET_SKIN_DRAW) as GameObject;
		go.SendMessage("SetUI_Skin",skin_index_,SendMessageOptions.DontRequireReceiver);
		go.SendMessage("SetElect",success_,SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// The whole array goes as one SendMessage argument, so SetSkin_11x receives it as a single
	/// int[] rather than one index per call.
	/// </summary>
	public void SystemMessage_Skin_11x(int[] skin_index_11)
	{
		GameObject go = Instantiate(OB_GET_SKIN_11X_DRAW) as GameObject;
		go.SendMessage("SetSkin_11x",skin_index_11,SendMessageOptions.DontRequireReceiver);
	}
	
	public void SystemMessage_Skin_11x_Mix(int[] skin_index_11,int[] succes_11)
	{
		GameObject go = Instantiate(OB_GET_SKIN_11X_DRAW) as GameObject;
		go.SendMessage("SetSkin_11x",skin_index_11,SendMessageOptions.DontRequireReceiver);
		go.SendMessage("SetElect",succes_11,SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Instantiated as-is with no data sent, unlike the message variants.
	/// </summary>
	public void SystemMessage_BossWarning()
	{
		Instantiate(SystemMessageOb_BossWarning);
	}

	public void SystemMessage_Fail()
	{
		Instantiate(SystemMessageOb_Fail);
	}

	public void SystemMessage_Clear()
	{
		Instantiate(SystemMessageOb_Clear);
	}

	/// <summary>
	/// numb_ indexes SystemMessageOb_Tutorial directly, so an out-of-range value throws before
	/// anything is spawned.
	/// </summary>
	public void SystemMessage_Tuto_View(int numb_)
	{
		Instantiate(SystemMessageOb_Tutorial[numb_]);
	}

	public void  SystemMessage_GET_GOAL_PACK(int numb_)
	{
	   Instantiate(SystemMessageOb_GoalPack[numb_]);
	}

	public void  SystemMessage_GET_SHOP_PACK(int numb_)
	{
		Instantiate(SystemMessageOb_ShopPack[numb_]);
	}

	public void AudioPlay(int AN)
	{
		// PlayerPrefs.GetInt returns 0 when effectoff was never saved, so effects play by default
		// and any nonzero value mutes them. The AudioSource must sit on this same object, or
		// GetComponent yields null.
		if(PlayerPrefs.GetInt("effectoff") == 0){
		GetComponent<AudioSource>().PlayOneShot(AudioSound_[AN]);
		}
	}

	public void AudioPlay_Skill(int AN)
	{
		if(PlayerPrefs.GetInt("effectoff") == 0)
		GetComponent<AudioSource>().PlayOneShot(AudioSound_Skill[AN]);
	}

	public void AudioPlay_Success(int AN)
	{
		if(PlayerPrefs.GetInt("effectoff") == 0)
		GetComponent<AudioSource>().PlayOneShot(AudioSound_Success[AN]);
	}

	public void AudioPlay_Upgrade(int AN)
	{
		if(PlayerPrefs.GetInt("effectoff") == 0)
		GetComponent<AudioSource>().PlayOneShot(AudioSound_Upgrade[AN]);
	}

	public void AudioPlay_GetItem(int AN)
	{
		if(PlayerPrefs.GetInt("effectoff") == 0)
		GetComponent<AudioSource>().PlayOneShot(AudioSound_GetItem[AN]);
	}
}
