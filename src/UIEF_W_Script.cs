/*
 * A UI effect hub reached through the static instance set in Awake. It spawns NGUI effect prefabs
 * under anchor objects, fires the UPGRADE trigger on assigned Animators and shows two timed text
 * popups. Update counts each popup's timer down by frame time and hides the popup when the timer
 * runs out, so TextUP shows for 4 s and TextUP_Trainer for 2 s. The textup_ helpers build trainer
 * lines from DataTableManager and DataBaseScript data and show them only when the PlayerPrefs key
 * Trainer_Text is 0.
 */
using UnityEngine;

public class UIEF_W_Script : MonoBehaviour
{
	public static UIEF_W_Script instance = null;
	public GameObject POS_UP;
	public GameObject POS_EFFECT;
	public GameObject [] UI_EFFECT;


	//이펙트 부분

	public Animator [] EF_LVUP_NORMAL_MM;//노말레어 진화
	public Animator EF_LVUP_RARE_MM;//레어 진화
	public Animator [] EF_UPGRADE_RARE_PLUS;//속성 업그레이드
	public Animator [] EF_UPGRADE_LAB;//속성 업그레이드
	public Animator [] EF_UPGRADE_TRAINER_SKILL;//스킬 업그레이드
	public Animator EF_UPGRADE_RUNE;//룬 업그레이드

	//팝업문구(레벨업 내용...)
	public UILabel Label_Infor_up;
	public UISprite Sprite_Infor_up;
	public GameObject OB_InforText_Up;
	/// <summary>
	/// Seconds left for the general popup; Update subtracts deltaTime from it while NowViewed_Popup
	/// is set.
	/// </summary>
	private float Time_Popupdes_Stream;
	private bool NowViewed_Popup = false;
	
	//팝업문구(트레이너... 스킬부터..)
	public UILabel Label_Infor_up_tr;
	public GameObject OB_InforText_Up_tr;
	private float Time_Popupdes_Stream_tr;
	private bool NowViewed_Popup_tr = false;

	public GameObject [] FX_NGUI_2D_UPGRADE;

	public GameObject POS_RUNE_UPGRADE;
	public GameObject POS_MERGEMON_UPGRADE;


	public void MAKE_NGUI_EF_UPGRADE_RUNE(int numb_)
	{
		// numb_ indexes FX_NGUI_2D_UPGRADE; the clone is parented to the rune anchor and reset to
		// zero local offset and unit local scale, so it sits on the anchor whatever the parent's
		// scale.
		GameObject Upgrade_Effect = Instantiate(FX_NGUI_2D_UPGRADE[numb_], POS_RUNE_UPGRADE.transform.position, transform.rotation) as GameObject;
		Upgrade_Effect.transform.parent = POS_RUNE_UPGRADE.transform;

		Upgrade_Effect.transform.localPosition =new Vector3(0.0f,0.0f,0.0f);
		Upgrade_Effect.transform.localScale =new Vector3(1.0f,1.0f,1.0f);
	}

	public void MAKE_NGUI_EF_UPGRADE_MERGEMON(int numb_)
	{
		// Same as the rune version, but under POS_MERGEMON_UPGRADE.
		GameObject Upgrade_Effect = Instantiate(FX_NGUI_2D_UPGRADE[numb_], POS_MERGEMON_UPGRADE.transform.position, transform.rotation) as GameObject;
		Upgrade_Effect.transform.parent = POS_MERGEMON_UPGRADE.transform;
		Upgrade_Effect.transform.localPosition =new Vector3(0.0f,0.0f,0.0f);
		Upgrade_Effect.transform.localScale =new Vector3(1.0f,1.0f,1.0f);
	}

	void Awake()
	{
		instance = this;
		// Both popups start hidden and appear only through TextUP or TextUP_Trainer.
		OB_InforText_Up.SetActive(false);
		OB_InforText_Up_tr.SetActive(false);//트레이너 스킬 안내

	}

	void Update()
	{
		if(NowViewed_Popup == true)
		{
			// Counting continues until the timer reaches zero or below, then the flag clears, so
			// the popup stays hidden until the next call.
			if(Time_Popupdes_Stream > 0.0f)
			{
				Time_Popupdes_Stream -= Time.deltaTime;
				OB_InforText_Up.SetActive(true);
			}
			else
			{
				NowViewed_Popup = false;
				OB_InforText_Up.SetActive(false);
			}

		}
		if(NowViewed_Popup_tr == true)
		{
			if(Time_Popupdes_Stream_tr > 0.0f)
			{
				Time_Popupdes_Stream_tr -= Time.deltaTime;
				OB_InforText_Up_tr.SetActive(true);
			}
			else
			{
				NowViewed_Popup_tr = false;
				OB_InforText_Up_tr.SetActive(false);
			}
			
		}
	}



	public enum UI_EF_TYPE { 기사스킬 = 1 }
	public void Make_UI_Effect(UI_EF_TYPE eftype_)
	{
		// The enum value is used directly as a UI_EFFECT index, so 기사스킬 selects element 1.
		Make_UI_Effect((int)eftype_);
	}

	public void Make_UI_Effect(int efnum_)
	{
		// The effect appears at the mouse or touch point converted through the NGUI camera;
		// POS_EFFECT is moved there first so the child's zero local position lands on it.
		Vector3 pos_eff = UICamera.currentCamera.ScreenToWorldPoint (Input.mousePosition);
		POS_EFFECT.transform.position = pos_eff;
		
		GameObject Spawned_Effect = Instantiate(UI_EFFECT[efnum_])as GameObject;
		Spawned_Effect.transform.parent = POS_EFFECT.transform;
		Spawned_Effect.transform.localPosition = new Vector3(0,0,0);
		Spawned_Effect.transform.localScale = new Vector3(1,1,1);
		// Reparenting to POS_UP keeps the world position and scale just set, so a later move of
		// POS_EFFECT no longer drags the effect.
		Spawned_Effect.transform.parent = POS_UP.transform;
		
	}

	//Mergemon Upgrade//	
	public void LVUP_MM_Normal(int index_)
	{
		EF_LVUP_NORMAL_MM[index_].SetTrigger("UPGRADE");
	}
	
	public void LVUP_MM_Rare()
	{
		EF_LVUP_RARE_MM.SetTrigger("UPGRADE");
	}

	//Rare Upgrade//
	public void UPGRADE_PLUS_Rare(int index_)
	{
		EF_UPGRADE_RARE_PLUS[index_].SetTrigger("UPGRADE");
	}

	public void UPGRADE_LAB(int index_)
	{
		EF_UPGRADE_LAB[index_].SetTrigger("UPGRADE");
	}

	public void UPGRADE_TRAINER_SKILL(int index_)
	{
		EF_UPGRADE_TRAINER_SKILL[index_].SetTrigger("UPGRADE");
	}

	public void UPGRADE_RUNE()
	{
		EF_UPGRADE_RUNE.SetTrigger("UPGRADE");
	}



	//업그레이드 텍스트//
	
	public void TextUP(string textup_, Color getcolor_)
	{
		// Toggling off then on restarts the popup object, re-running its OnEnable, even when it is
		// already showing.
		OB_InforText_Up.SetActive(false);
		OB_InforText_Up.SetActive(true);
		Label_Infor_up.text = "" + textup_;
		Label_Infor_up.color = getcolor_;
		Sprite_Infor_up.color = getcolor_;
		NowViewed_Popup = true;
		Time_Popupdes_Stream = 4.0f;
	}

	public void TextUP_Trainer(string textup_)
	{
		OB_InforText_Up_tr.SetActive(false);
		OB_InforText_Up_tr.SetActive(true);
		Label_Infor_up_tr.text = "" + textup_;
		NowViewed_Popup_tr = true;
		Time_Popupdes_Stream_tr = 2.0f;
	}

	public void textup_skill(int mergemon_index_)
	{
		if(PlayerPrefs.GetInt("Trainer_Text") == 0)
		{
			int MName = DataTableManager.Instance.refMergemon[mergemon_index_].MM_NAME_INT;
			int MSkill_Index = DataTableManager.Instance.refMergemon[mergemon_index_].MM_SP1_INDEX;
			
			string Mergemon_Name = "" + DataTableManager.Instance.GetData_Name(MName);
			string Skill_name  = "" + DataBaseScript.instance.Get_Skill_Name( MSkill_Index);
			// [0088FF] and [-] are NGUI color markup, so the skill name renders in that color
			// inside the quotes.
			string tex = "" + Mergemon_Name + " '[0088FF]" + Skill_name + "'[-]!!!";
		
			TextUP_Trainer("" +tex);
		}
	}

	public void textup_mm_return(int mergemon_index_)
	{
		if(PlayerPrefs.GetInt("Trainer_Text") == 0)
		{
			int MName = DataTableManager.Instance.refMergemon[mergemon_index_].MM_NAME_INT;
			
			string Mergemon_Name = "" + DataTableManager.Instance.GetData_Name(MName);
			string Return_Text = "" + DataTableManager.Instance.GetLanguageData(588);
			// The name and the looked-up language entry are joined with a space and an exclamation
			// mark.
			string tex = "" + Mergemon_Name + " " + Return_Text + "!";
			
			TextUP_Trainer("" +tex);
		}
	}

	public void textup_trainer_defeat()
	{
		if(PlayerPrefs.GetInt("Trainer_Text") == 0)
		{
			// The int overload gives 1 to 100, so randomP <= 20 shows a line on about 20% of
			// calls.
			int randomP = Random.Range(1, 101);
			
			if(randomP <= 20)
			{
				int stringInt_ = DataBaseScript.instance.Get_String_Int_Defeat_Text();
				string Defeat_Line = "" + DataTableManager.Instance.GetLanguageData(stringInt_);
				TextUP_Trainer("" +Defeat_Line);
			}
		}
	}

	public void textup_trainer_win()
	{
		if(PlayerPrefs.GetInt("Trainer_Text") == 0)
		{
			int randomP = Random.Range(1, 101);
			
			// About half the calls show a line, and the text comes from the same defeat-line
			// lookup used above.
			if(randomP <= 50)
			{
				int stringInt_ = DataBaseScript.instance.Get_String_Int_Defeat_Text();
				string Defeat_Line = "" + DataTableManager.Instance.GetLanguageData(stringInt_);
				TextUP_Trainer("" +Defeat_Line);
			}
		}
	}
}
