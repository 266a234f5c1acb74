/*
 * Shows one stage button of the first adventure mode. When enabled it loads the stage's row from
 * refAdv_0, fills the map, boss and drop-material sprites and the stage label, then decides the
 * lock state. Update repeats the lock check about once a second, so clearing a stage or using up
 * Ticket[0] shows while the panel stays open.
 */
using UnityEngine;

public class Btn_Adv_0 : MonoBehaviour {
	public int stage;
	private string stage_string;
	private int drop_mm_index = 1;
	private int drop_turret_index = 1;
	private int drop_turret_star = 1;
	private int enemy_index = 1;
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
	public UISprite Sprite_Material;
	public UISprite[] Sprite_Flame_Mat;

	float Time_Repeat = 1f;
	float Stream_Time=0f;
	/// <summary>
	/// Stream_Time grows by frame time until it passes Time_Repeat (1 second). The frame that
	/// refreshes resets it to 0 and drops the excess, so at 60 fps a check runs about every 61
	/// frames.
	/// </summary>
	void Update () {
		if(Time_Repeat<Stream_Time){
			SetUI_CheckBtn();
			Stream_Time = 0f;
		}else{
			Stream_Time += Time.deltaTime;
		}
	}
	void SetUI_CheckBtn(){
		// A stage opens once the stage before it is cleared. With Max_Mode_Clear at 3, stages 1 to
		// 4 show BTN_ENTER and stage 5 shows BTN_LOCKED.
		if((Singleton<DataManager>.Instance.gameData.Max_Mode_Clear[(int)GAME_MODE_TYPE.News]+1) >= stage){
			BTN_ENTER.SetActive(true);
			// Passes the stage number to any component on the enter button that handles GetNumb_.
			// DontRequireReceiver means nothing fails if none does.
			BTN_ENTER.SendMessage("GetNumb_",stage,SendMessageOptions.DontRequireReceiver);
			BTN_LOCKED.SetActive(false);
			// With no Ticket[0] left, the button stays visible but is dimmed to 0.3 and its
			// collider is off, so it cannot be pressed.
			if(Singleton<DataManager>.Instance.gameData.Ticket[0] > 0){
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
		drop_mm_index = DataTableManager.Instance.refAdv_0[stage].STAGE_TAMING_INDEX;
		this.enemy_index = DataTableManager.Instance.refAdv_0[stage].STAGE_INDEX_B;
		this.enemy_lv = DataTableManager.Instance.refAdv_0[stage].STAGE_LV_B;
		this.map_index = DataTableManager.Instance.refAdv_0[stage].STAGE_BG_MAP;
		// Stage 3, for example, gives the mode-0 name followed by " 3".
		this.stage_string = DataBaseScript.instance.Get_String_Mode(0)+" "+stage;
		
		//SET UI
		Label_Lv.text = "LV."+enemy_lv;
		Label_Lv.gameObject.SetActive(false);

		int Boss_Img_Index = DataTableManager.Instance.refAdv_0[stage].STAGE_BOSS_IMG_INDEX;
		int Boss_Img_Star = DataTableManager.Instance.refAdv_0[stage].STAGE_BOSS_IMG_STAR;

		Sprite_Map.spriteName = "MAP_"+map_index;
		Sprite_Boss.spriteName = string.Empty + DataBaseScript.instance.Get_String_Monster_Img_Name(Boss_Img_Index, Boss_Img_Star);

		Sprite_Material.spriteName ="mm_"+drop_mm_index;
		// Both frame sprites take the element colour of the drop material, so Sprite_Flame_Mat
		// needs at least two entries.
		Sprite_Flame_Mat[0].color =DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(drop_mm_index);
		Sprite_Flame_Mat[1].color =DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(drop_mm_index);

		Label_Stage.text = stage_string ;
		
		// Runs at the end so the lock state is right on the first frame after enabling, before the
		// timer in Update first fires.
		SetUI_CheckBtn();
	}
}
