/*
 * Resets time scale to 1 so the timer advances, marks the player as in the lobby and stops the
 * music, then fills a bar over Time_Next seconds and loads NextScene once.
 */
using UnityEngine;

public class loading_tolobby : MonoBehaviour {
	//게임 도중 나가기
	private float streamtime;
	
	public float Time_Next;
	
	public string NextScene;
	
	bool boolscene;
	
	public UISlider persent_bar;
	
	// Use this for initialization
	void Start () {
		
		Time.timeScale = 1;

		DataStreamManager.instance.InLobby = true;

		BGM_MANAGER.instance.Bgm_Off();
		
		streamtime = 0;
		boolscene = true;
	}
	
	// Update is called once per frame
	void Update () {
		streamtime += Time.deltaTime;
		
		if(streamtime >= Time_Next && boolscene == true)
		{
			SetSceneName();
			boolscene = false;
			
		}
		
		persent_bar.value = streamtime/Time_Next;
	}
	
	void SetSceneName(){
		Application.LoadLevel(NextScene);
	}
}
