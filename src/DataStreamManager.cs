/*
 * Keeps per-frame timers that outlive scene loads: egg production, buff durations, ticket refills
 * and total play time. Start reads saved timer values from DataManager's game data, then intervals
 * and caps from DataBaseScript, then buff times, then reconciles the season; Update advances every
 * timer each frame. Refilled tickets go to GameScript_Lobby_MMS while the "Gameplay" scene is
 * loaded, and straight into the game data elsewhere. Timer values are written back by the two
 * Save_Time_Data methods, of which only one also calls SaveData.
 */
using UnityEngine;
using System;

public class DataStreamManager : MonoBehaviour {

	public static DataStreamManager instance;
	
	/// <summary>
	/// Seconds between eggs; TimeMakeEgg_Stream is the time elapsed toward the next one, restored
	/// from saved data.
	/// </summary>
	public float TimeMakeEgg;
	
	public float TimeMakeEgg_Stream;
	public int MaxEgg;
	public int NowEgg;

	//플레이타임 추가시간
	public float Added_Playtime;

	#region TIME_Buff_Buff_Buff
		
	public float[] TimeBuff = new float[20];
		
	public bool[] BuffBool = new bool[20];
		
	#endregion
		
	#region TIME_Buff_Ticket_Ticket_Ticket
		
		public float Time_TOWER_TICKET_T;
		
		public float[] Time_TICKET_T = new float[4];
		
		private int Time_Max_TOWER_Ticket;
		
		private int[] Time_Max_Ticket = new int[4];
		
		[HideInInspector]
		public int Max_TOWER_Ticket;
		
		[HideInInspector]
		public int[] Max_Ticket = new int[4];
		
	#endregion
		
	#region TIME_Buff_Ticket_MergeMon_MMS
		
		public float Time_FASTMOVE_TICKET_T;
		
		[HideInInspector]
		public int Time_Max_FASTMOVE_Ticket;
		
		[HideInInspector]
		public int Max_FASTMOVE_Ticket;
		
		
		
	#endregion

	#region 실험실

	public float[] Time_LB = new float[10];

	public bool[] LB_Bool = new bool[10];

	public bool[] LB_On = new bool[10];

	private float MAX_AUTO_Egg_Build_time;

	private float MAX_AUTO_Merge_time;

	#endregion

	public bool InBattle;

	public bool InLobby = true;

	System.TimeSpan Time_Diffence;

	// Use this for initialization
	private void Awake(){
		// Survives scene changes, so the timers keep running across lobby, gameplay and loading
		// scenes.
		DontDestroyOnLoad(this);
		instance = this;

		TimeMakeEgg_Stream = 0;
	}

	void Start () {

		Added_Playtime = 0;


		// Saved times are read first, then the limits, because Update compares against MaxEgg and
		// the ticket caps from the first frame on.
		GetFirstData();
		GetDataStream_Change();
		GetBuffData();
		
		Check_Data_Season_Version();
	}
	
	//시즌
	void Check_Data_Season_Version (){
		// A zero, which is also what GetInt returns for a missing key, leaves the season alone;
		// any other value that differs from the saved season replaces it and zeroes the three
		// Max_Tower entries before saving.
		if(PlayerPrefs.GetInt("EVENT3") == 0){
			
		}
		else if(DataManager.Instance.gameData.Season != PlayerPrefs.GetInt("EVENT3")){
			DataManager.Instance.gameData.Season = PlayerPrefs.GetInt("EVENT3");
			DataManager.Instance.gameData.Max_Tower[0] = 0;
			DataManager.Instance.gameData.Max_Tower[1] = 0;
			DataManager.Instance.gameData.Max_Tower[2] = 0;
			DataManager.Instance.SaveData();
		}
		//매직 샵
		if(DataManager.Instance.gameData.Magic_Shop_Index[0] == 0){
			DataManager.Instance.gameData.Magic_Shop_Index[0] = 7;
			DataManager.Instance.gameData.Magic_Shop_Index[1] = 12;
			DataManager.Instance.gameData.Magic_Shop_Index[2] = 27;
			DataManager.Instance.gameData.Magic_Shop_Index[3] = 32;
			DataManager.Instance.gameData.Magic_Shop_Index[4] = 38;
			DataManager.Instance.SaveData();
		}
	}

	void GetFirstData () {
		NowEgg = DataManager.Instance.gameData.Now_Egg;
		TimeMakeEgg_Stream = DataManager.Instance.gameData.Time_Egg;
		for(int I = 0 ; I < 4 ; I++){
			Time_TICKET_T[I] = DataManager.Instance.gameData.Ticket_Time[I];
		}
		Time_TOWER_TICKET_T = DataManager.Instance.gameData.Ticket_Tower_Time;
		Time_FASTMOVE_TICKET_T = DataManager.Instance.gameData.Ticket_FastMove_Time;
	}
	
	//딱한번만 set
	public void GetDataStream_Change () {
		//소환 시간 
		
		TimeMakeEgg = DataBaseScript.instance.Now_Make_Time_Egg();
		
		
		//소환 제한
		MaxEgg  = DataBaseScript.instance.Now_Max_Egg();
		
		
		//실험실
		MAX_AUTO_Egg_Build_time = DataBaseScript.instance.Time_Auto_Build_Egg();
		MAX_AUTO_Merge_time = DataBaseScript.instance.Time_Auto_Merge();
		
		LB_Bool[0] = DataManager.Instance.gameData.Lab_Upgrade_Bool[0];
		LB_Bool[1] = DataManager.Instance.gameData.Lab_Upgrade_Bool[1];
		
		
		//티켓
		Time_Max_Ticket[0] = DataBaseScript.instance.MAX_TIME_TICKET_1();
		Time_Max_Ticket[1] = DataBaseScript.instance.MAX_TIME_TICKET_2();
		Time_Max_Ticket[2] = DataBaseScript.instance.MAX_TIME_TICKET_3();
		Time_Max_Ticket[3] = DataBaseScript.instance.MAX_TIME_TICKET_4();
		
		Max_Ticket[0] = DataBaseScript.instance.MAX_TICKET_1();
		Max_Ticket[1] = DataBaseScript.instance.MAX_TICKET_2();
		Max_Ticket[2] = DataBaseScript.instance.MAX_TICKET_3();
		Max_Ticket[3] = DataBaseScript.instance.MAX_TICKET_4();
		
		//타워 티켓
		Time_Max_TOWER_Ticket = DataBaseScript.instance.MAX_TIME_TOWER();
		Max_TOWER_Ticket = DataBaseScript.instance.MAX_TICKET_TOWER();
		
		//고속이동 티켓
		Time_Max_FASTMOVE_Ticket = DataBaseScript.instance.MAX_TIME_FASTMOVE();
		Max_FASTMOVE_Ticket = DataBaseScript.instance.MAX_FASTMOVE_TICKET();
	}

	//딱한번만 Get
	public void GetBuffData () {
		// Only positive saved times switch a slot on; slots at zero stay off and never tick in
		// StreamTime.
		for(int i = 0; i < 20 ; i ++){
			TimeBuff[i] = DataManager.Instance.gameData.LastTime_Buff[i];
			if(TimeBuff[i]>0){
				BuffBool[i] = true;
			}
		}
	}

	/// <summary>
	/// Copies the same values as Save_Time_Data and then persists them with SaveData; the plain
	/// version only updates the in-memory game data.
	/// </summary>
	public void Save_Time_Data_with_save () {
		DataManager.Instance.gameData.Time_Egg = TimeMakeEgg_Stream;
		for(int i = 0; i < 20 ; i ++){
			DataManager.Instance.gameData.LastTime_Buff[i] = TimeBuff[i];
		}
		for(int I = 0 ; I < 4 ; I++){
			DataManager.Instance.gameData.Ticket_Time[I] = Time_TICKET_T[I];
		}
		DataManager.Instance.gameData.Ticket_Tower_Time = Time_TOWER_TICKET_T;
		DataManager.Instance.gameData.Ticket_FastMove_Time = Time_FASTMOVE_TICKET_T;

		DataManager.Instance.SaveData();
	}

	//그외 평소saveData
	public void Save_Time_Data () {
		DataManager.Instance.gameData.Time_Egg = TimeMakeEgg_Stream;
		for(int i = 0; i < 20 ; i ++){
			DataManager.Instance.gameData.LastTime_Buff[i] = TimeBuff[i];
		}
		for(int I = 0 ; I < 4 ; I++){
			DataManager.Instance.gameData.Ticket_Time[I] = Time_TICKET_T[I];
		}
		DataManager.Instance.gameData.Ticket_Tower_Time = Time_TOWER_TICKET_T;
		DataManager.Instance.gameData.Ticket_FastMove_Time = Time_FASTMOVE_TICKET_T;
	}

	// Update is called once per frame
	void Update () {
		StreamTime();
	}

	private void StreamTime () {
		
		// Time.deltaTime follows Time.timeScale, so time at a scale of zero adds nothing here or
		// to any timer below.
		Added_Playtime += Time.deltaTime;

		//알 생성
		if(MaxEgg > NowEgg){
			TimeMakeEgg_Stream += Time.deltaTime;			

			if(TimeMakeEgg <= TimeMakeEgg_Stream){
				NowEgg ++;
				TimeMakeEgg_Stream = 0;
				
			}
		}
		//실험실
		if ( LB_Bool[0] && LB_On[0] ){
			if ( Time_LB[0] < MAX_AUTO_Egg_Build_time ){
				Time_LB[0] += Time.deltaTime;
			}
			else{
				Time_LB[0] = 0;
				if (Application.loadedLevelName == "Gameplay"){
					

				}
			}
		}
		
		if ( LB_Bool[1] && LB_On[1] ){
			if ( Time_LB[1] < MAX_AUTO_Merge_time ){
				Time_LB[1] += Time.deltaTime;
			}
			else{
				Time_LB[1] = 0;
				if (Application.loadedLevelName == "Gameplay"){
					
					
				}
			}
		}
		
		//버프
		for(int i = 0; i < 20 ; i ++){
			// A buff counts down while positive; on the first frame at or below zero it is cleared
			// and switched off, and in the Gameplay scene the shop's time buttons are rechecked.
			if(BuffBool[i] == true){
				if(TimeBuff[i]>0){
					TimeBuff[i] -= Time.deltaTime;
				}
				else if(BuffBool[i] == true){
					TimeBuff[i] = 0;
					BuffBool[i] = false;
					if (Application.loadedLevelName == "Gameplay"){
						Shop_Script.instance.Check_Time_Btn();
					}
				}
			}
		}
		//티켓
		for(int I = 0; I < 4 ; I ++){
			// The cap is checked against the game data's count. A timer at 0.01 with a 0.02 frame
			// goes to -0.01, and the ticket is granted on the following frame, when the timer is
			// refilled to the full interval.
			if(DataManager.Instance.gameData.Ticket[I]<Max_Ticket[I]){
				if(Time_TICKET_T[I]>0){
					Time_TICKET_T[I] -= Time.deltaTime;
				}
				else{
					Time_TICKET_T[I] = Time_Max_Ticket[I];
					if (Application.loadedLevelName == "Gameplay"){
						// In Gameplay the count is raised on the lobby script and saved through
						// it; elsewhere only the game data field changes.
						GameScript_Lobby_MMS.instance.Ticket[I] ++;
						GameScript_Lobby_MMS.instance.PlayerData_Save();
					}
					else{
						DataManager.Instance.gameData.Ticket[I] ++;
					}
				}
			}
		}
		//타워 티켓
		if(DataManager.Instance.gameData.Ticket_Tower<Max_TOWER_Ticket){
			if(Time_TOWER_TICKET_T > 0){
				Time_TOWER_TICKET_T -= Time.deltaTime;
			}
			else{
				Time_TOWER_TICKET_T = Time_Max_TOWER_Ticket;
				if (Application.loadedLevelName == "Gameplay"){
					GameScript_Lobby_MMS.instance.Ticket_Tower ++;
					GameScript_Lobby_MMS.instance.PlayerData_Save();
				}
				else{
					DataManager.Instance.gameData.Ticket_Tower ++;
				}
			}
		}
		//고속이동 티켓
		if(DataManager.Instance.gameData.Ticket_FastMove<Max_FASTMOVE_Ticket){
			if(Time_FASTMOVE_TICKET_T > 0){
				Time_FASTMOVE_TICKET_T -= Time.deltaTime;
			}
			else{
				Time_FASTMOVE_TICKET_T = Time_Max_FASTMOVE_Ticket;
				if (Application.loadedLevelName == "Gameplay"){
					GameScript_Lobby_MMS.instance.Plus_Ticket_Fast(1);
					GameScript_Lobby_MMS.instance.PlayerData_Save();
				}
				else{
					DataManager.Instance.gameData.Ticket_FastMove ++;
				}
			}
		}
	}
	
	//종료
	void OnApplicationPause (bool pauseStatus) {
		if (pauseStatus == true){
    }
	}
	
	void GetTimeDiff ()	{
		//갔다 온 시간 재기
		Time_Diffence = DateTime.Now - DateTime.Parse(PlayerPrefs.GetString("TIME_SAVE"));
		if((int)Time_Diffence.TotalSeconds > 0){
			AddedRaidTime((int)Time_Diffence.TotalSeconds);
			Debug.Log("시간감소:"+Time_Diffence.TotalSeconds);
		}
		
		
	}
	public void AddedRaidTime (int AddedTime_) {
	}
}
