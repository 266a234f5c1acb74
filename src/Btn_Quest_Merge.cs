/*
 * Shows one merge-discovery reward row. The row is complete once MergeMon_Bool[Index_This] is set,
 * and its reward can be claimed until Quest_LV_Quest_End_Build[Index_This] is set.
 */
using UnityEngine;

public class Btn_Quest_Merge : MonoBehaviour {
	
	public int Index_This;
		
	private bool StartBool;	
	
	public GameObject Reward_Yet;
	public GameObject Reward_End;
	
	public Collider Collider_Get_Btn;
	
	public UISprite Sprite_Get_Btn;	
	public UISprite[] Sprite_Reward;
	public UISprite[] Sprite_Flame_Reward;
	
	public UILabel Label_Name;
	public UILabel Label_Value;
	public UISlider Bar_Value;
	
	private float Float_Value;
	
	private bool UNLOCK_Item;
	private bool End_Get_Item;
	
	private int Get_item_index = 1;
	


	
	
	
	void Start () {
		if(!StartBool){
			SetUI();
			StartBool = true;
		}
	}

	void OnEnable(){
		if(StartBool){
			SetUI();
		}
	}
	
	private void SetUI(){
		
		UNLOCK_Item = Singleton<DataManager>.Instance.gameData.MergeMon_Bool[Index_This];

		
		End_Get_Item = Singleton<DataManager>.Instance.gameData.Quest_LV_Quest_End_Build[Index_This];
		
		Get_item_index = DataBaseScript.instance.Get_Quest_Merge_Item(Index_This);
		
		
		Reward_Yet.SetActive(true);		
		Reward_Yet.SendMessage("GetNumb_", Index_This, SendMessageOptions.DontRequireReceiver);
		
		// The first icon shows monster Index_This itself, and the second shows the reward monster
		// returned by Get_Quest_Merge_Item.
		Sprite_Reward[0].spriteName = "mm_" + Index_This;
		Sprite_Reward[1].spriteName = "mm_" + Get_item_index;
		
		
		// Progress here is all or nothing: the bar is either full with the complete text, or empty
		// with "0 / 1".
		if(UNLOCK_Item){
			Bar_Value.value = 1;
			Label_Value.text = "1 / 1"; 
			Label_Value.text = DataTableManager.Instance.GetLanguageData(383);
			
			Label_Value.color = Color.green;
			
			// As in the level rows, only an unlocked, unclaimed reward leaves the collider on, and
			// a claimed one shows Reward_End instead.
			if(End_Get_Item == false){
				Reward_Yet.SetActive(true);
				Reward_End.SetActive(false);
				Sprite_Get_Btn.alpha = 1;
				Collider_Get_Btn.enabled = true;
				
			}else{
				Reward_Yet.SetActive(false);
				Reward_End.SetActive(true);
				Sprite_Get_Btn.alpha = 1;
				Collider_Get_Btn.enabled = false;
			}
			
		}else{
			Bar_Value.value = 0f;
			Label_Value.text = "0 / 1";			
			Label_Value.color = Color.white;
			
			Reward_Yet.SetActive(true);
			Reward_End.SetActive(false);
			Sprite_Get_Btn.alpha = 0.4f;
			Collider_Get_Btn.enabled = false;
		}
		
	}
	
	
}
