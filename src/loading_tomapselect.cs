using UnityEngine;

/// <summary>
/// Loading screen after a win or loss. Unlike the others it leaves InLobby and the BGM unchanged.
/// </summary>
public class loading_tomapselect : MonoBehaviour {
	//게임오버 혹은 승리
	private float streamtime;
	
	public float Time_Next;
	
	public string NextScene;
	
	bool boolscene;
	
	public UISlider persent_bar;
	
	// Use this for initialization
	void Start () {
		
		Time.timeScale = 1;
		
		streamtime = 0;
		boolscene = true;
		
	}
	
	// Update is called once per frame
	void Update () {
		streamtime += Time.deltaTime;
		
		// The flag makes sure the scene load runs only once.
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
