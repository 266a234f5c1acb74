/*
 * Quest screen controller, used as a static singleton. Check_Red_Icon recomputes the notification
 * icons from saved game data and DataBaseScript checks. The private QuestEnd* handlers take a
 * quest index and can be invoked by name through SendMessage. A successful claim grants currency
 * or a merge monster, advances or marks the quest, saves, then refreshes the rows and icons. The
 * video variants only play feedback and request an ad. The public *_VideoView methods grant twice
 * the base reward.
 */
using UnityEngine;

public class Quest_Script : MonoBehaviour {
	/// <summary>
	/// Assigned in Awake, so the last instance to awake is the one referenced.
	/// </summary>
	public static Quest_Script instance;

	public GameObject Red_Icon;
	public GameObject Red_Icon_1_Speacial;
	public GameObject Red_Icon_1_1_Level;
	public GameObject Red_Icon_1_2_Merge;
	public GameObject Red_Icon_3_Normal;
	public GameObject Red_Icon_4_Repeat;
	private float Stream_Time = 0;
	private float Time_Repeat = 1.0f;
	public GameObject[] QUEST_ONOFF;

	private bool Check_Bool_Quest;
	private bool check_bool_q_1_speacial;
	private bool check_bool_q_1_1_level;
	private bool check_bool_q_1_2_merge;
	private bool check_bool_q_3_normal;
	private bool check_bool_q_4_repeat;

	/// <summary>
	/// Upper bounds of the claimable checks: normal quests 1 to 10, repeat quests 1 to 9.
	/// </summary>
	public int Max_Quest_Inven_Normal = 10;
	public int Max_Quest_Inven = 9;

	void Awake() {
		instance = this;
	}
	void Start () {
		Check_Red_Icon();
	}
	
	void Update () {
		if (Time_Repeat < Stream_Time) {
						Stream_Time = 0;
				} else {
						Stream_Time += Time.deltaTime;
				}
	
	}

	/// <summary>
	/// Makes every listed row rebuild itself. Rows with no SetUI receiver are ignored because of
	/// DontRequireReceiver.
	/// </summary>
	public void SetUI_ONOFF() {
		for (int i=0; i<QUEST_ONOFF.Length; i++) {
			QUEST_ONOFF[i].SendMessage ("SetUI", SendMessageOptions.DontRequireReceiver);
		}
		
	}
	
	/// <summary>
	/// Every flag is cleared first and then set by any matching quest. Level and merge quests both
	/// light the special icon, and any category lights the main Red_Icon.
	/// </summary>
	public void Check_Red_Icon() {
		Check_Bool_Quest = false;

		//case 특수 퀘스트
		check_bool_q_1_speacial = false;
		check_bool_q_1_1_level = false;
		check_bool_q_1_2_merge = false;
		check_bool_q_3_normal = false;
		check_bool_q_4_repeat = false;

		//case 레더 <-> 특수 깡통
		for (int i=1; i<=50; i++) {
			// A level quest i is pending when the player level is at least i, it is unclaimed, and
			// its item entry is nonzero. For example, playerLevel 3 considers i = 1 to 3.
			if(Singleton<DataManager>.Instance.gameData.playerLevel >= i && Singleton<DataManager>.Instance.gameData.Quest_LV_Quest_End_Level[i] == false && DataBaseScript.instance.Get_Quest_Level_Item(i)[1] != 0) {
				Check_Bool_Quest = true;
				check_bool_q_1_speacial = true;
				check_bool_q_1_1_level = true;
			}
		}
		//머지 <-> 특수 깡통
		for (int i=6; i<=11; i++) {
			// A merge quest 6 to 11 is pending when that monster is owned but its build reward is
			// unclaimed.
			if(Singleton<DataManager>.Instance.gameData.MergeMon_Bool[i] == true && Singleton<DataManager>.Instance.gameData.Quest_LV_Quest_End_Build[i] == false) {
				check_bool_q_1_speacial = true;
				Check_Bool_Quest = true;
				check_bool_q_1_2_merge = true;
			}
		}
		//노멀 <-> 일반 깡통
		for (int i=1; i<(Max_Quest_Inven_Normal+1); i++) {
			if(DataBaseScript.instance.Quest_Bool_Normal(i) == true) {
				Check_Bool_Quest = true;
				check_bool_q_3_normal = true;
			}
		}
		//레피 <-> 일반 깡통
		for (int i=1; i<(Max_Quest_Inven+1); i++) {
			if(DataBaseScript.instance.Quest_Bool(i) == true) {
				Check_Bool_Quest = true;
				check_bool_q_4_repeat = true;
			}
		}

		if (Check_Bool_Quest) {
			Red_Icon.SetActive (true);
				} else {
			Red_Icon.SetActive (false);
				}

		if(check_bool_q_1_speacial) {
			Red_Icon_1_Speacial.SetActive (true);
		} else {
			Red_Icon_1_Speacial.SetActive (false);
		}
		if(check_bool_q_1_1_level) {
			Red_Icon_1_1_Level.SetActive (true);
		} else {
			Red_Icon_1_1_Level.SetActive (false);
		}
		if(check_bool_q_1_2_merge) {
			Red_Icon_1_2_Merge.SetActive (true);
		} else {
			Red_Icon_1_2_Merge.SetActive (false);
		}
		if(check_bool_q_3_normal) {
			Red_Icon_3_Normal.SetActive (true);
		} else {
			Red_Icon_3_Normal.SetActive (false);
		}
		if(check_bool_q_4_repeat) {
			Red_Icon_4_Repeat.SetActive (true);
		} else {
			Red_Icon_4_Repeat.SetActive (false);
		}


	}
	
	/// <summary>
	/// Items above 11 skip the room check and go straight into the MergeMon arrays. Items 11 or
	/// below need Can_Possible_Make and are created through Make_Merge_Mon_Direct_Tier.
	/// </summary>
	void QuestEnd_Level(int q_n) {
		int merge_item_ = DataBaseScript.instance.Get_Quest_Level_Item(q_n)[1];
		if (merge_item_ > 11 || GameScript_Lobby_MMS.instance.Can_Possible_Make() == true) {
			UIEF_W_Script.instance.Make_UI_Effect (0);
			EffectManager_Click.instance.AudioPlay_Click (0);

			bool Case_Newmon_ = false;
			// The quest is marked claimed before the reward is granted and saved.
			Singleton<DataManager>.Instance.gameData.Quest_LV_Quest_End_Level[q_n]=true;

			if(merge_item_ < 12) {
				GameScript_Lobby_MMS.instance.Make_Merge_Mon_Direct_Tier(merge_item_);
			} else {
				// If the monster is already owned, only its count rises. Otherwise it becomes
				// owned at grade 1 and the popup is told it is new.
				if(Singleton<DataManager>.Instance.gameData.MergeMon_Bool[merge_item_] == true) {
					Singleton<DataManager>.Instance.gameData.MergeMon_Have[merge_item_]++;
				} else {
					Singleton<DataManager>.Instance.gameData.MergeMon_Bool[merge_item_] = true;
					Singleton<DataManager>.Instance.gameData.MergeMon_Grade[merge_item_]=1;
					Case_Newmon_ = true;
				}

			}

			
			GameScript_Lobby_MMS.instance.PlayerData_Save();
			GameScript_Lobby_MMS.instance.CloseUI ();


			GameObject newget = Instantiate (EffectManager.instance.OB_GET_Mergemon) as GameObject;
			// Popup payload: index 0 is the monster item, index 1 is the amount, here 1.
			int[] popup_data = new int[2];
			popup_data[0] = merge_item_;
			popup_data[1] = 1;
			newget.SendMessage ("GetMergemonData",popup_data,SendMessageOptions.DontRequireReceiver);
			
			if(Case_Newmon_ == true) {
				newget.SendMessage ("set_new",SendMessageOptions.DontRequireReceiver);
			}
			
		} else {

			// Failure path: closes the UI and shows language entries 214 and 215 in red.
			if(GameScript_Lobby_MMS.instance.Can_Possible_Make() == false) {
				GameScript_Lobby_MMS.instance.CloseUI();

				string no_room_text = DataTableManager.Instance.GetLanguageData(214) + " (" + DataTableManager.Instance.GetLanguageData(215) + ")";

				UIEF_W_Script.instance.TextUP ("" + no_room_text, Color.red);
			}
				

			
		}

	}
	/// <summary>
	/// Build rewards always need room. On success the quest is marked, the tier is created and
	/// saved, and the same popup is shown.
	/// </summary>
	void QuestEnd_Build(int q_n) {
		if (GameScript_Lobby_MMS.instance.Can_Possible_Make () == true) {
			UIEF_W_Script.instance.Make_UI_Effect (0);
			EffectManager_Click.instance.AudioPlay_Click (0);

			int merge_item_ = DataBaseScript.instance.Get_Quest_Merge_Item (q_n);
			Singleton<DataManager>.Instance.gameData.Quest_LV_Quest_End_Build [q_n] = true;
			GameScript_Lobby_MMS.instance.Make_Merge_Mon_Direct_Tier (merge_item_);
			GameScript_Lobby_MMS.instance.PlayerData_Save ();
			GameScript_Lobby_MMS.instance.CloseUI();

			GameObject newget = Instantiate (EffectManager.instance.OB_GET_Mergemon) as GameObject;
			int[] popup_data = new int[2];
			popup_data [0] = merge_item_;
			popup_data [1] = 1;
			newget.SendMessage ("GetMergemonData", popup_data, SendMessageOptions.DontRequireReceiver);

		} else {
			GameScript_Lobby_MMS.instance.CloseUI();

			string no_room_text = DataTableManager.Instance.GetLanguageData (214) + " (" + DataTableManager.Instance.GetLanguageData (215) + ")";

			UIEF_W_Script.instance.TextUP ("" + no_room_text, Color.red);

		}
	}
	/// <summary>
	/// Only claimable quests pay out. The soulstone amount comes from Quest_Get_Gem_Normal, and
	/// incrementing QuestLv_Normal makes the next SetUI read the next level's data.
	/// </summary>
	void QuestEnd_Normal(int q_n) {

		if(DataBaseScript.instance.Quest_Bool_Normal(q_n) == true) {
			int gem_add_ = DataBaseScript.instance.Quest_Get_Gem_Normal (q_n);
			GameScript_Lobby_MMS.instance.Plus_Soulstone (gem_add_);
			
			Singleton<DataManager>.Instance.gameData.QuestLv_Normal[q_n]++;
			
			GameScript_Lobby_MMS.instance.PlayerData_Save ();
			// The rows are rebuilt after the save, so they read the incremented level, and the
			// icons are recomputed after that.
			SetUI_ONOFF();
			EffectManager.instance.SystemMessage_Soulstone("+" + gem_add_, 0);
			Check_Red_Icon ();
			UIEF_W_Script.instance.Make_UI_Effect (0);

			EffectManager_Click.instance.AudioPlay_Click(0);
		}
	}

	/// <summary>
	/// Grants nothing here. It plays feedback and asks UnityAds_MMS to show the ad for this quest.
	/// </summary>
	void QuestEnd_Normal_Video(int q_n) {
		if(DataBaseScript.instance.Quest_Bool_Normal(q_n) == true) {
			UIEF_W_Script.instance.Make_UI_Effect (0);
			EffectManager_Click.instance.AudioPlay_Click (0);
			
			UnityAds_MMS.instance.ViewViedeo_Quest_Normal (q_n);
		}
	}
	
	/// <summary>
	/// Pays double without rechecking Quest_Bool_Normal. For example, a base reward of 5 gives 10
	/// soulstones.
	/// </summary>
	public void Quest_End_Normal_VideoView(int q_numb) {
		
		
		int gem_add_ = DataBaseScript.instance.Quest_Get_Gem_Normal (q_numb)*2;
		GameScript_Lobby_MMS.instance.Plus_Soulstone (gem_add_);
		
		
		Singleton<DataManager>.Instance.gameData.QuestLv_Normal[q_numb]++;
		
		GameScript_Lobby_MMS.instance.PlayerData_Save ();
		SetUI_ONOFF();
		EffectManager.instance.SystemMessage_Soulstone("+" + gem_add_, 0);
		Check_Red_Icon ();
	}

	/// <summary>
	/// Same flow as QuestEnd_Normal, but it pays gems and shows the gem message.
	/// </summary>
	void QuestEnd_Normal_Gem(int q_n) {
		if(DataBaseScript.instance.Quest_Bool_Normal(q_n) == true) {
			int gem_add_ = DataBaseScript.instance.Quest_Get_Gem_Normal (q_n);
			GameScript_Lobby_MMS.instance.Plus_Gem (gem_add_);
			
			Singleton<DataManager>.Instance.gameData.QuestLv_Normal[q_n]++;
			
			GameScript_Lobby_MMS.instance.PlayerData_Save ();
			SetUI_ONOFF();
			EffectManager.instance.SystemMessage_Gem("+" + gem_add_, 0);
			Check_Red_Icon ();
			UIEF_W_Script.instance.Make_UI_Effect (0);
			
			EffectManager_Click.instance.AudioPlay_Click(0);
		}
	}
	
	/// <summary>
	/// Gem counterpart of QuestEnd_Normal_Video.
	/// </summary>
	void QuestEnd_Normal_Video_Gem(int q_n) {
		if(DataBaseScript.instance.Quest_Bool_Normal(q_n) == true) {
			UIEF_W_Script.instance.Make_UI_Effect (0);
			EffectManager_Click.instance.AudioPlay_Click (0);
			
			UnityAds_MMS.instance.ViewViedeo_Quest_Normal_Gem (q_n);
		}
	}
	
	/// <summary>
	/// Double gem payout, with no claimable check.
	/// </summary>
	public void Quest_End_Normal_VideoView_Gem(int q_numb) {
		
		
		int gem_add_ = DataBaseScript.instance.Quest_Get_Gem_Normal (q_numb)*2;
		GameScript_Lobby_MMS.instance.Plus_Gem (gem_add_);
		
		
		Singleton<DataManager>.Instance.gameData.QuestLv_Normal[q_numb]++;
		
		GameScript_Lobby_MMS.instance.PlayerData_Save ();
		SetUI_ONOFF();
		EffectManager.instance.SystemMessage_Gem("+" + gem_add_, 0);
		Check_Red_Icon ();
	}

	/// <summary>
	/// Repeat quests call Quest_Minus instead of raising a level.
	/// </summary>
	void QuestEnd(int q_n) {
		if(DataBaseScript.instance.Quest_Bool(q_n) == true) {
			int gem_add_ = DataBaseScript.instance.Quest_Get_Gem (q_n);
			GameScript_Lobby_MMS.instance.Plus_Gem (gem_add_);
			
			DataBaseScript.instance.Quest_Minus (q_n);
			
			GameScript_Lobby_MMS.instance.PlayerData_Save ();
			SetUI_ONOFF();
			EffectManager.instance.SystemMessage_Gem("+" + gem_add_, 0);
			Check_Red_Icon ();
			UIEF_W_Script.instance.Make_UI_Effect (0);
			EffectManager_Click.instance.AudioPlay_Click(0);
		}
	}

	/// <summary>
	/// Plays feedback and requests the repeat-quest ad. The reward is not granted here.
	/// </summary>
	void QuestEnd_Video(int q_n) {
		if(DataBaseScript.instance.Quest_Bool(q_n) == true) {
			UIEF_W_Script.instance.Make_UI_Effect (0);
			EffectManager_Click.instance.AudioPlay_Click (0);
			
			UnityAds_MMS.instance.ViewViedeo_Quest (q_n);
		}
	}
	
	/// <summary>
	/// Double gems, followed by Quest_Minus, with no claimable check.
	/// </summary>
	public void Quest_End_VideoView(int q_numb) {
		
		
		int gem_add_ = DataBaseScript.instance.Quest_Get_Gem (q_numb)*2;
		GameScript_Lobby_MMS.instance.Plus_Gem (gem_add_);
		
		DataBaseScript.instance.Quest_Minus (q_numb);
		
		GameScript_Lobby_MMS.instance.PlayerData_Save ();
		SetUI_ONOFF();
		EffectManager.instance.SystemMessage_Gem("+" + gem_add_, 0);
		Check_Red_Icon ();
	}
}
