/////////////////////////////////////////////////
/// 데이터 저장 및 관리 스크립트
/////////////////////////////////////////////////
using UnityEngine;
using Prime31;
using JsonFx.Json;
using System;
using System.Text;
using System.Security.Cryptography;

/// <summary>
/// Persistent singleton that owns the player's GameData and stores it as encrypted JSON under the
/// key "gameData" through PlayerPrefsPro2.
/// </summary>
public class DataManager : Singleton<DataManager> {
public string ThisScene;                                            // 이 게임 씬 이름 (Logo)(NextScene보다 앞에 있어야 함)

private string UserID;

public bool TestMode = false;
public GameData gameData  = new GameData();


  void Awake ()
  {
        // Must run before any PlayerPrefsPro2 get or set, because it sets the cipher key; Awake
        // runs before this object's Start, which loads the save.
        PlayerPrefsPro2.Init("SECRET_KEY_PLACEHOLDER");

        // Keeps this object, and the gameData it holds, alive across scene loads, so Start runs
        // only once per launch.
        DontDestroyOnLoad(this);
    }
  void Start() {
      // An existing save always wins. Defaults are seeded only when there is no save and the
      // current scene is ThisScene; otherwise gameData keeps its field initializers and is not
      // saved.
      if (PlayerPrefsPro2.HasKey("gameData"))
      {
          Debug.Log("Data Load : 기존데이터");
          gameData = PlayerPrefsPro2.GetClass<DataManager.GameData>("gameData");
      }
      else if (Application.loadedLevelName == ThisScene)
      {
          // First launch: the nickname comes from the plain USERID pref, and the language index is
          // written to the plain "Language" pref.
          gameData.playerName = CheckID();
          CheckLanguage();
          gameData.Now_Egg = 2;
          // Starter content is index 1 of each collection, marked owned with its book reward
          // flagged as already taken.
          gameData.MergeMon_Bool[1] = true;
          gameData.MergeMon_Book_Reward[1] = true;
          gameData.Index_MM_Rare[0] = 12;

          gameData.Trainer_Bool[1] = true;
          gameData.Trainer_Book_Reward[1] = true;
          gameData.Selected_Trainer = 1;

          gameData.Pet_Bool[1] = true;
          gameData.Pet_Book_Reward[1] = true;
          gameData.Selected_Pet = 1;

          gameData.LastTime_Buff[10] = 240;

          gameData.Gift[0] = 1;
          gameData.SoulStone = 10;
          gameData.Season = 1;

          // Saved at once, so the next launch takes the load branch instead of seeding again.
          SaveData();
          Debug.Log("NotFound : gameData Key");
          Debug.Log("Data Create : 데이터 생성");
      }
  }

    /// <summary>
    /// Maps Application.systemLanguage by enum name to an Options.kLanguages index. Any language
    /// not listed falls back to en. The result indexes FontManager.Font_UI in Set_Csv_Added, so
    /// each value must stay a valid index there.
    /// </summary>
    private void CheckLanguage()
    {
        int LangIndex = 0;
        string LangData = Application.systemLanguage.ToString();
        if (LangData == "English")
        {
            LangIndex = (int)Options.kLanguages.en;
        }
        else if (LangData == "Korean")
        {
            LangIndex = (int)Options.kLanguages.ko;
        }
        else if (LangData == "Japanese")
        {
            LangIndex = (int)Options.kLanguages.cjk;
        }
        else if (LangData == "Chinese" || LangData == "ChineseSimplified" || LangData == "ChineseTraditional")
        {
            LangIndex = (int)Options.kLanguages.zh;
        }
        else if (LangData == "Thai")
        {
            LangIndex = (int)Options.kLanguages.zht;
        }
        else if (LangData == "Indonesian")
        {
            LangIndex = (int)Options.kLanguages.hiIN;
        }
        else if (LangData == "Russian")
        {
            LangIndex = (int)Options.kLanguages.ru;
        }
        else if (LangData == "Vietnamese")
        {
            LangIndex = (int)Options.kLanguages.vi;
        }
        else if (LangData == "Portuguese")
        {
            LangIndex = (int)Options.kLanguages.pt;
        }
        else if (LangData == "German")
        {
            LangIndex = (int)Options.kLanguages.de;
        }
        else
        {
            LangIndex = (int)Options.kLanguages.en;
        }

        PlayerPrefs.SetInt("Language", LangIndex);
        Debug.Log(Application.systemLanguage);
    }

    /// <summary>
    /// Reuses USERID when set; GetString returns an empty string for a missing key. Otherwise it
    /// builds a number from 1 to 99999 (the max is exclusive) followed by "Player", e.g.
    /// "4821Player".
    /// </summary>
    private string CheckID()
    {
        if (PlayerPrefs.GetString("USERID") == string.Empty)
        {

            UserID = UnityEngine.Random.Range(1, 100000) + ("Player");

            PlayerPrefs.SetString("USERID", UserID);
        }
        else
        {
            UserID = PlayerPrefs.GetString("USERID");
        }
        return UserID;
    }
#region GOOGLE PLAY SERVICE - 구글 플레이 서비스
    /// <summary>
    /// Does nothing unless signed in. Uploads the same Base64 ciphertext that SetClass stores, as
    /// UTF-8 bytes; on conflict the most recently modified snapshot is kept.
    /// </summary>
    public void SaveData_Cloud()
    {
        if (PlayGameServices.isSignedIn())
        {
            string string_value = PlayerPrefsPro2.GetStringData("gameData", gameData);
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(string_value);

            PlayGameServices.saveSnapshot("USERDATA_MMS", true, bytes, "USERDATA_MMS", GPGSnapshotConflictPolicy.MostRecentlyModified);
       }
    }
    
    /// <summary>
    /// Expects a string produced by GetStringData with the same secret, and an empty string is
    /// ignored. The decoded data replaces gameData and is then written to local storage.
    /// </summary>
    public void LoadData_Cloud(string intostringd_)
    {
        if (intostringd_ != string.Empty)
        {
            gameData = PlayerPrefsPro2.GetClass_String<DataManager.GameData>("gameData", intostringd_);
            Singleton<DataManager>.Instance.SaveData();
        }
    }
#endregion
    /// <summary>
    /// Saving is delegated to the lobby script, so GameScript_Lobby_MMS.instance must be set.
    /// </summary>
    public void SaveData_Lobby()
    {
        GameScript_Lobby_MMS.instance.PlayerData_Save();
    }
  /// <summary>
  /// Overwrites the whole stored object; there is no partial save.
  /// </summary>
  public void SaveData() {
    PlayerPrefsPro2.SetClass("gameData", gameData);
  }
  /// <summary>
  /// When no save exists, gameData is left as it is.
  /// </summary>
  public void LoadData() {
      if (PlayerPrefsPro2.HasKey("gameData"))
      { 
          gameData = PlayerPrefsPro2.GetClass<DataManager.GameData>("gameData");
      }
      else
      {
          Debug.Log("NotFound : gameData Key");
      }
  }

  //테스트 모드용 디버그 버튼
  void OnGUI()
  {
      // Debug buttons are drawn only when TestMode is set.
      if (TestMode)
      {
          if(GUI.Button(new Rect(Screen.width / 2, 0, 100, 50), "Delete"))
          {
              DeleteAllData_Debug();
          }
          if (GUI.Button(new Rect(0, 0, 100, 100), "Save"))
          {
              SaveData_Lobby();
          }
      }
  }

  /// <summary>
  /// DeleteAll wipes every PlayerPrefs entry, including Language and USERID, not just gameData.
  /// </summary>
  public void DeleteAllData_Debug() {
      PlayerPrefsPro2.DeleteAll();
      gameData = null;
      Application.LoadLevel("0_Logo");
      
  }
  void SaveAllData_Debug() {
    SaveData();
      Application.LoadLevel("0_Logo");
  }

  /// <summary>
  /// The same full wipe as the debug delete, followed by quitting instead of reloading.
  /// </summary>
  public void DeleteAllData_Exit() {
      PlayerPrefsPro2.DeleteAll();
    gameData = null;
      Application.Quit();
  }

  /// <summary>
  /// Public field names are the JSON keys in local and cloud saves, so renaming or removing a field
  /// drops its value from existing saves. Field initializers are the defaults for a fresh save, and
  /// array sizes fix the valid index ranges.
  /// </summary>
  [System.Serializable]
  public class GameData
  {
      public int Season;                        // 현재 시즌 1, 2, 3 ~
      public string UserName;                   // player ID
      
      public string playerName;                 // 닉네임
      public int playerLevel;                   // 플레이어 레벨     (경험치를 통해 Lv가 정해짐)
      public double playerExp;                  // 플레이어 경험치 << 이걸받아서 LV을 구함
      public int START_MERGEMON;                // 튜토리얼 여부
      
      public double Infor_PlayTime;             // 플레이 시간
      public int Infor_Merge;                   // 합성 횟수
      public int Infor_EggBreak;          // 알 부순 횟수
      public int Infor_Kill_Monster;            // 몬스터 죽인 횟수
      public int Infor_Clear_Number;            // 클리어 수
      public int Infor_Return_Number;           // 리턴 수
      public int Infor_MM_Lvup;                 // 머지몬 레벨업 수
      public int Infor_Rune_Lvup;               // 룬 레벨업 수
      public int Infor_ViewVideo;               // 비디오 광고 본 횟수
      
      public int Now_Egg;
      public float Time_Egg;

      public int Gem;                           // 보석
      public int Mileage;                       // 누적머지몬 (여기서 차감해 상점이용)
      public int NOW_STAGE_ELEMENTAL = 1;       // 원소노드 현재 스테이지
      public double Gold;                       // 골드
      public double SoulStone;                  // 소울스톤
      public int Honor;                         // 명예
      public int Coin_Pupple;                   // 코인 - 보랏빛
      public int Coin_Silver;                   // 코인 - 은빛
      public double Ruby;                       // 루비 - 유료
      public int Ticket_Tower;                  // 티켓 - 시간의 오벨리스크 이용권
      public float Ticket_Tower_Time;           //      - 오벨 남은시간
      public int Ticket_FastMove;               // 티켓 - 워프 비상퀵 바로 이동하기
      public float Ticket_FastMove_Time;        // 티켓 - 워프 비상퀵 남은 시간

      //메인스테이지 
      public bool[] Lab_Upgrade_Bool = new bool[100];
      public int[] Lab_Upgrade_Lv = new int[100];

      public bool[] Skill_Bool = new bool[100];
      public int[] Skill_Lv = new int[100];
      public float[] Skill_Coldtime_Stream = new float[6];

      public int Now_Stage;                     // 스테이지
      public double[] Cristal = new double[10];
      public int[] Gift = new int[10];
      public bool FIRST_DRAW_MM;
      public bool GET_VIP_ITEM;

      public double[] Stone_Elemental = new double[10];
      public int[] material_etc = new int[100];

      //메인랜드
      public int[] Index_MM_Normal = new int[50];
      public float[] Pos_MM_Normal_x = new float[50];
      public float[] Pos_MM_Normal_y = new float[50];

      public int[] Index_MM_Rare = new int[6];

      // 머지몬===================================================

      public int[] MergeMon_Lv = new int[500];
      public int[] MergeMon_Have = new int[500];
      public int[] MergeMon_Grade = new int[500];
      public bool[] MergeMon_Bool = new bool[500];
      public bool[] MergeMon_Book_Reward = new bool[500];
      public bool[] MergeMon_Lock = new bool[500];
      
      public int[] MergeMon_Warehouse = new int[12];
      public int[] Rare_Egg = new int[50];
        //믹스(결합)
      public int[] MergeMon_Plus_1 = new int[500];  //현재 +어느 머지몬에 결합했는지
      public int[] MergeMon_Plus_2 = new int[500];
      public int[] MergeMon_Plus_3 = new int[500];
      public int[] MergeMon_Plus_4 = new int[500];
      public int[] MergeMon_Plus_5 = new int[500];
      public int[] MergeMon_Plus_6 = new int[500];

      // 룬===================================================
      public int[] Mergemon_Rune_Equiped_1 = new int[500];    // 1번째 장착 르주의 진짜 번호
      public int[] Mergemon_Rune_Equiped_2 = new int[500];    // 2번째 장착 르주의 진짜 번호
      public int[] Mergemon_Rune_Equiped_3 = new int[500];    // 3번째 장착 르주의 진짜 번호
      public int[] Mergemon_Rune_Equiped_4 = new int[500];    // 4번째 장착 르주의 진짜 번호

      public int[] Mergemon_Rune_Equiped_Lv_1 = new int[500];    // 1번째 장착 르주의 진짜 Lv
      public int[] Mergemon_Rune_Equiped_Lv_2 = new int[500];    // 2번째 장착 르주의 진짜 Lv
      public int[] Mergemon_Rune_Equiped_Lv_3 = new int[500];    // 3번째 장착 르주의 진짜 Lv
      public int[] Mergemon_Rune_Equiped_Lv_4 = new int[500];    // 4번째 장착 르주의 진짜 Lv

      public bool[] Mergemon_Rune_Equiped_Locked_1 = new bool[500];    // 1번째 장착 르주 잠금
      public bool[] Mergemon_Rune_Equiped_Locked_2 = new bool[500];    // 2번째 장착 르주 잠금
      public bool[] Mergemon_Rune_Equiped_Locked_3 = new bool[500];    // 3번째 장착 르주 잠금
      public bool[] Mergemon_Rune_Equiped_Locked_4 = new bool[500];    // 4번째 장착 르주 잠금

      /// <summary>
      /// Inventory rune arrays are parallel by slot index, 0 to 99.
      /// </summary>
      public int[] Inven_Rune_Index_Type_1 = new int[100];    // 인벤토리 1번째 장착 르주의 진짜 번호
      public int[] Inven_Rune_Index_Type_2 = new int[100];    // 인벤토리 2번째 장착 르주의 진짜 번호
      public int[] Inven_Rune_Index_Type_3 = new int[100];    // 인벤토리 3번째 장착 르주의 진짜 번호
      public int[] Inven_Rune_Index_Type_4 = new int[100];    // 인벤토리 4번째 장착 르주의 진짜 번호

      public int[] Inven_Rune_Lv_Type_1 = new int[100];    // 인벤토리 1번째 장착 르주의 진짜 Lv
      public int[] Inven_Rune_Lv_Type_2 = new int[100];    // 인벤토리 2번째 장착 르주의 진짜 Lv
      public int[] Inven_Rune_Lv_Type_3 = new int[100];    // 인벤토리 3번째 장착 르주의 진짜 Lv
      public int[] Inven_Rune_Lv_Type_4 = new int[100];    // 인벤토리 4번째 장착 르주의 진짜 Lv

      public bool[] Inven_Rune_Locked_Type_1 = new bool[100];    // 인벤토리 1번째 장착 르주 잠금
      public bool[] Inven_Rune_Locked_Type_2 = new bool[100];    // 인벤토리 2번째 장착 르주 잠금
      public bool[] Inven_Rune_Locked_Type_3 = new bool[100];    // 인벤토리 3번째 장착 르주 잠금
      public bool[] Inven_Rune_Locked_Type_4 = new bool[100];    // 인벤토리 4번째 장착 르주 잠금
      // 트레이너===================================================
      public int Selected_Trainer = 1;

      public int[] Trainer_Have = new int[500];
      public bool[] Trainer_Bool = new bool[500];
      public bool[] Trainer_Book_Reward = new bool[500];

      // 명예===================================================
      public int Selected_Honor = 1;
      public bool[] Honor_Bool = new bool[500];

      // 펫===================================================
      public int Selected_Pet = 1;

      public int[] Pet_Have = new int[500];
      public bool[] Pet_Bool = new bool[500];
      public bool[] Pet_Book_Reward = new bool[500];

      // 어드벤처===================================================
      
      public int[] Ticket = new int[4];
      public float[] Ticket_Time = new float[4];
      public int[] Max_Stage = new int[10];      //원소노드 각 최고 스테이지수
      public int[] Max_Mode_Clear = new int[10];
      public int[] Max_Tower = new int[3];

      // 누적 기록
      public double Total_PlayTime;                   // 총  플레이 시간
      public int Total_Merge;                         // 총  합성 횟수
      public int Total_EggBreak;                      // 총  알 부순 횟수
      public int Total_Kill_Monster;                       // 총  몬스터 죽인 횟수
      public int Total_Clear_Number;                    // 총  클리어 수
      public int Total_Return_Number;                   // 총  리턴 수

      public int Now_Day;
      public long Saved_7_Day_Time_long;

      /// <summary>
      /// Index 10 is seeded to 240 on a fresh save.
      /// </summary>
      public float[] LastTime_Buff = new float[20];		//싱커스 버프
      public float[] LastTime_Etc = new float[10];

      //인앱상품 자료
      public int[] INAPP = new int[20];					//인앱결제 구매 체크
      public bool[] GOALPACK_END = new bool[10];		//목표 달성형 패키지 결제 완료

      public int[] QuestLv_Normal = new int[100];
      public bool[] Quest_LV_Quest_End_Level =new bool[100];
      public bool[] Quest_LV_Quest_End_Build = new bool[100];

      //한번만 구매 가능한 제품 목록
      public bool[] Bool_OnceBuy_Item = new bool[100];
      //마법 상점 관련
      public int[] Magic_Shop_Index = new int[5];
      public int[] Magic_Shop_Numb = new int[5];
      public bool[] Magic_Shop_Buyed = new bool[5];

      //7일 출첵 이벤트
      public bool[] Get_Reward_7_Day = new bool[7];

  }


}
