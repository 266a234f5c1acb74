/*
 * Battle-screen UI helper, used as a static singleton. Make_UI_Effect spawns an effect prefab at
 * the pointer. TextUP_Trainer shows a text banner that Update hides after a two-second countdown.
 * The textup_* helpers build messages only while PlayerPrefs "Trainer_Text" is 0, which GetInt
 * also returns when the key is absent.
 */
using UnityEngine;

public class UIEF_Battle_Script : MonoBehaviour {
	public static UIEF_Battle_Script instance;

	public GameObject POS_UP; // 이펙트를 밑에 파고들게 하지 않기 위해서 앞으로 나오게 하자
	public GameObject POS_EFFECT;	
	public GameObject[] UI_EFFECT;




	public UILabel Label_Infor_up_tr;
	public GameObject OB_InforText_Up_tr;


	/// <summary>
	/// Seconds left before the banner hides. It is set to 2 by TextUP_Trainer and counted down in
	/// Update.
	/// </summary>
	private float Time_Popupdes_Stream_tr = 0.0f;
	private bool NowViewed_Popup_tr;	// 효과처리중인가?




	void Awake() {
		instance = this;
		OB_InforText_Up_tr.SetActive (false);
	}


	// Update is called once per frame
	void Update () {

		// Counts down by the frame time and hides the banner once the time reaches zero or below.
		// For example, 2 seconds lasts about 120 frames at 60 fps.
		if (NowViewed_Popup_tr) {
			if (Time_Popupdes_Stream_tr > 0) {
				Time_Popupdes_Stream_tr-=Time.deltaTime;
				OB_InforText_Up_tr.SetActive(true);
			} else {
				NowViewed_Popup_tr = false;
				OB_InforText_Up_tr.SetActive(false);
				
			}
		}
		
	}
	public void Make_UI_Effect(int efnum_) {
		// Converts the mouse or touch position into world space through the current NGUI camera.
		Vector3 pointer_pos = UICamera.currentCamera.ScreenToWorldPoint (Input.mousePosition);
		POS_EFFECT.transform.position = pointer_pos;

		GameObject spawned_effect = Instantiate (UI_EFFECT[efnum_]) as GameObject;
		// The effect is placed at POS_EFFECT's origin, which is the pointer, and then reparented
		// to POS_UP. Setting parent keeps the world position, so it stays at the pointer.
		spawned_effect.transform.parent = POS_EFFECT.transform;
		
		spawned_effect.transform.localPosition = new Vector3 (0.0f, 0.0f, 0.0f);
		spawned_effect.transform.localScale = new Vector3 (1f, 1f, 1f);
		spawned_effect.transform.parent = POS_UP.transform; // 더 앞스로 나옴
	}	



	
	public void TextUP_Trainer(string textup_) {
		// Turning the banner off then on reruns OnEnable on its components even if it is already
		// showing.
		OB_InforText_Up_tr.SetActive(false);
		OB_InforText_Up_tr.SetActive (true);
		Label_Infor_up_tr.text = string.Empty + textup_;
		NowViewed_Popup_tr = true;
		Time_Popupdes_Stream_tr = 2.0f;
	}

	public void textup_skill(int mergemon_index_) {
		if (PlayerPrefs.GetInt ("Trainer_Text") == 0) {
						int mergemon_name_int = DataTableManager.Instance.refMergemon [mergemon_index_].MM_NAME_INT;
						int skill_index_ = DataTableManager.Instance.refMergemon [mergemon_index_].MM_SP1_INDEX;
						string name = string.Empty + DataTableManager.Instance.GetData_Name (mergemon_name_int);
						string skill_name_ = string.Empty + DataBaseScript.instance.Get_Skill_Name (skill_index_);
						// The NGUI tags [0088FF] and [-] colour just the skill name.
						string total = string.Empty + name + " '[0088FF]" + skill_name_ + "'[-]!!!";
						TextUP_Trainer (string.Empty + total);
				}
	}

	public void textup_mm_return(int mergemon_index_) {
		if (PlayerPrefs.GetInt ("Trainer_Text") == 0) {
						int mergemon_name_int = DataTableManager.Instance.refMergemon [mergemon_index_].MM_NAME_INT;
						string name = string.Empty + DataTableManager.Instance.GetData_Name (mergemon_name_int);
						string skill_name_ = string.Empty + DataTableManager.Instance.GetLanguageData (588);
						string total = string.Empty + name + " " + skill_name_ + "!";
						TextUP_Trainer (string.Empty + total);
				}
	}

	public void textup_trainer_defeat() {
		if (PlayerPrefs.GetInt ("Trainer_Text") == 0) {
						// Random.Range(1, 101) gives 1 to 100, so this shows text 20% of the time.
						// The win version shows it 50% of the time.
						int ran = Random.Range (1, 101);
						if (ran <= 20) {
								int string_number = 1;
								string name = string.Empty + DataTableManager.Instance.GetLanguageData (string_number);
								TextUP_Trainer (string.Empty + name);
						}
				}
	}

	public void textup_trainer_win() {
		if (PlayerPrefs.GetInt ("Trainer_Text") == 0) {
						int ran = Random.Range (1, 101);
						if (ran <= 50) {
								int string_number = 1;
								string name = string.Empty + DataTableManager.Instance.GetLanguageData (string_number);
								TextUP_Trainer (string.Empty + name);
						}
				}
	}





}
