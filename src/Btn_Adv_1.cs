/*
 * Stage button for adventure mode 1. Enabling it loads the stage row from refAdv_1 and sets the
 * stage label and map sprite. Update then re-checks the lock and entry state about every second
 * against Max_Mode_Clear[1] and Ticket[1].
 */
using UnityEngine;

public class Btn_Adv_1 : MonoBehaviour {
	public int stage;
	private string stage_string;
	private int enemy_index = 1;
	private int enemy_elemental = 1;
	private int enemy_lv = 1;
	private int map_index = 1;
	
	public GameObject BTN_ENTER;
	public UISprite Sprite_EnterBtn;
	public Collider Collider_EnterBtn;
	public GameObject BTN_LOCKED;
	public UILabel Label_Stage;
	public UILabel Label_Lv;
	public UISprite Sprite_Boss;
	public UISprite Sprite_Map;
	
	float Time_Repeat = 1f;
	float Stream_Time=0f;
	void Update () {
		// The refresh fires on the first frame after Stream_Time passes 1 second, and then the
		// counter restarts from 0.
		if(Time_Repeat<Stream_Time){
			SetUI_CheckBtn();
			Stream_Time = 0f;
		}else{
			Stream_Time += Time.deltaTime;
		}
	}
	void SetUI_CheckBtn(){
		// The stage is unlocked when it is at most one past the highest cleared stage of mode 1.
		// With 2 cleared, stage 3 opens and stage 4 stays locked.
		if((Singleton<DataManager>.Instance.gameData.Max_Mode_Clear[1]+1) >= stage){
			BTN_ENTER.SetActive(true);
			BTN_ENTER.SendMessage("GetNumb_",stage,SendMessageOptions.DontRequireReceiver);
			BTN_LOCKED.SetActive(false);
			// A zero Ticket[1] leaves the button shown at 0.3 alpha with its collider off.
			if(Singleton<DataManager>.Instance.gameData.Ticket[1] > 0){
				Sprite_EnterBtn.alpha =1f;
				Collider_EnterBtn.enabled = true;
			}else{
				Sprite_EnterBtn.alpha =0.3f;
				Collider_EnterBtn.enabled = false;
			}
		}else{
			BTN_ENTER.SetActive(false);
			BTN_LOCKED.SetActive(true);
		}
	}
	void OnEnable () {
		SetUI();
	}
	void SetUI(){
		//LOAD STAGE
		this.enemy_index = DataTableManager.Instance.refAdv_1[stage].STAGE_INDEX_B;
		this.enemy_elemental = 1;
		this.enemy_lv = DataTableManager.Instance.refAdv_1[stage].STAGE_LV_B;
		this.map_index = DataTableManager.Instance.refAdv_1[stage].STAGE_BG_MAP;
		
		// Stage 4 gives the mode-1 name followed by " 4B".
		this.stage_string = DataBaseScript.instance.Get_String_Mode(1)+" "+stage+"B";
		
		//SET UI
		Label_Stage.text = stage_string ;
		Label_Lv.text = "LV."+enemy_lv;
		Label_Lv.gameObject.SetActive(false);
		Sprite_Map.spriteName = "MAP_"+map_index;
		
		SetUI_CheckBtn();
	}
}
