/*
 * Shows one player-level reward row. Level Level_This counts as reached once the saved player
 * level is at least that value, and the reward stays claimable until the claim flag for that level
 * is set. The reward monster index from DataBaseScript picks the icon "mm_<index>" and, through
 * that monster's elemental value, the color of both frames.
 */
using UnityEngine;

public class Btn_Quest_Level : MonoBehaviour {
	
	public int Level_This;
	
	
	private bool StartBool;	
	
	public GameObject Reward_Yet;
	public GameObject Reward_End;
	
	public Collider Collider_Get_Btn;
	
	public UISprite Sprite_Get_Btn;
	public UISprite Sprite_Reward;
	public UISprite[] Sprite_Flame_Reward;
	
	public UILabel Label_Lv;
	public UILabel Label_Name;
	public UILabel Label_Value;
	public UISlider Bar_Value;
	
	private float Float_Value;
	
	private bool UNLOCK_Item;
	private bool End_Get_Item;
	
	private int Get_Item_Type;
	private int Get_item_index = 1;
	private int Elemental_This = 1; 
	
	private int Now_Lv;
	
	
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
		
		Now_Lv = Singleton<DataManager>.Instance.gameData.playerLevel;
		
		UNLOCK_Item = false;
		if(Level_This <= Now_Lv){
			UNLOCK_Item = true;
		}
		
		// Claim flags are indexed directly by level number, so this array needs an entry at
		// Level_This.
		End_Get_Item = Singleton<DataManager>.Instance.gameData.Quest_LV_Quest_End_Level[Level_This];
		
		int[] Reward_Data = new int [2];
		
		
		
		Reward_Data = DataBaseScript.instance.Get_Quest_Level_Item(Level_This);
		
		// Element 0 is kept as the item type. Element 1 is the monster index used for the
		// refMergemon lookup and the icon name.
		Get_Item_Type = Reward_Data[0];
		Get_item_index = Reward_Data[1];
		
		Elemental_This = DataTableManager.Instance.refMergemon[Get_item_index].MM_ELEMENTAL;
		
		
		Reward_Yet.SetActive(true);		
		Reward_Yet.SendMessage("GetNumb_", Level_This, SendMessageOptions.DontRequireReceiver);
		
		Label_Lv.text = "Lv." + Level_This;		
		Label_Name.text = DataTableManager.Instance.GetLanguageData(382) + " (Lv." + Level_This + ")";
		
		
		Sprite_Reward.spriteName = "mm_" + Get_item_index;
		
		Sprite_Flame_Reward[0].color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(Elemental_This);
		Sprite_Flame_Reward[1].color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(Elemental_This);
		
		
		if(UNLOCK_Item){
			Bar_Value.value = 1;
			Label_Value.text = string.Empty; 
			
			Label_Value.text = DataTableManager.Instance.GetLanguageData(383);
			
			Label_Value.color = Color.green;
		
			// An unclaimed reward keeps the collider on so the button can be pressed. A claimed
			// one swaps to Reward_End and turns the collider off, while the button stays at full
			// alpha.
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
			// A locked row shows progress toward the level. For example, player level 3 on a
			// level-10 reward gives a 0.3 bar and "3 / 10", with the button faded to 0.4 and not
			// clickable.
			Bar_Value.value = (float)Now_Lv / (float)Level_This;
			Label_Value.text = Now_Lv + " / " + Level_This;			
			Label_Value.color = Color.white;
			
			Reward_Yet.SetActive(true);
			Reward_End.SetActive(false);
			Sprite_Get_Btn.alpha = 0.4f;
			Collider_Get_Btn.enabled = false;
		}
		
	}
	
	
}
