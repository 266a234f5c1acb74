/*
 * Refreshes lobby UI widgets from saved game data and the data tables: the rune panel of the
 * selected mergemon, the team slot locks, the trainer skin detail card and the team sprites in the
 * closed view. Each method reads the current selection fields (Index_Selected_Rare_Mergemon,
 * State_Rune_T_Top, State_Rune_T_Select_Numb, State_Skin_T_Select_Numb, Index_MM_Rare). It then
 * writes widgets and, in CheckUI_Rune, cached fields that later steps read. A stored index of 0 is
 * treated as an empty slot or no entry throughout, and that case gets its own hidden or cleared
 * branch.
 */
using UnityEngine;

public partial class GameScript_Lobby_MMS : MonoBehaviour
{

	/// <summary>
	/// Rebuilds the rune panel in three passes that must stay in this order: the mergemon header,
	/// then the four equipped slots cached into the Equiped_Runes_* arrays, then the detail card.
	/// The card is for the rune picked by State_Rune_T_Top (slot or type 0–3) and
	/// State_Rune_T_Select_Numb (0 means the rune equipped in that slot, otherwise a position in
	/// that type's inventory). Later steps read the cached arrays and the Selected_Runes_* fields
	/// set earlier.
	/// </summary>
	void CheckUI_Rune()
	{
		// Selected_Info-Mergemon //
		Rune_Mergemon_Sprite.spriteName = "" + DataBaseScript.instance.Get_String_Mergemon_Sprite_Name(Index_Selected_Rare_Mergemon, Star_Selected_Rare_Mergemon);
		// Rarity drives both the label text and its colour, through the same colour-by-star lookup
		// that skins use with their star value.
		Rune_Mergemon_Label_RARE.text = "" + DataBaseScript.instance.Get_Name_Rare(Rare_Selected_Rare_Mergemon);
		Rune_Mergemon_Label_RARE.color = DataBaseScript.instance.Get_Color_By_Star(Rare_Selected_Rare_Mergemon);
		Rune_Mergemon_Sprite_Flame_All[0].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(Index_Selected_Rare_Mergemon);
		Rune_Mergemon_Sprite_Flame_All[1].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(Index_Selected_Rare_Mergemon);
		
		// The name of the method sent to the star object comes from the database for this rarity.
		// DontRequireReceiver makes Unity skip a receiver that lacks that method instead of
		// logging an error.
		string star_str = DataBaseScript.instance.Get_String_Star_Send(Rare_Selected_Rare_Mergemon);
		Rune_Mergemon_OB_STAR.SendMessage(star_str, Star_Selected_Rare_Mergemon, SendMessageOptions.DontRequireReceiver);
		
		
		// CHECK Rurne_TEAM //
		Equiped_Runes_index[0] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_1[Index_Selected_Rare_Mergemon];
		Equiped_Runes_index[1] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_2[Index_Selected_Rare_Mergemon];
		Equiped_Runes_index[2] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_3[Index_Selected_Rare_Mergemon];
		Equiped_Runes_index[3] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_4[Index_Selected_Rare_Mergemon];
		Equiped_Runes_lv[0] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_1[Index_Selected_Rare_Mergemon];
		Equiped_Runes_lv[1] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_2[Index_Selected_Rare_Mergemon];
		Equiped_Runes_lv[2] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_3[Index_Selected_Rare_Mergemon];
		Equiped_Runes_lv[3] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_4[Index_Selected_Rare_Mergemon];
		Equiped_Runes_Lock[0] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_1[Index_Selected_Rare_Mergemon];
		Equiped_Runes_Lock[1] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_2[Index_Selected_Rare_Mergemon];
		Equiped_Runes_Lock[2] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_3[Index_Selected_Rare_Mergemon];
		Equiped_Runes_Lock[3] = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_4[Index_Selected_Rare_Mergemon];
		// Reset here so a value from an earlier call cannot survive when State_Rune_T_Top matches
		// none of the switch cases below.
		Selected_Runes_Equiped_Locked = false;
		
		for (int i=0; i<4; i++)
		{			
			
			// Slot i gets elemental colour number i+1 (slot 0 -> 1, slot 3 -> 4), the same
			// numbering as Selected_Runes_Type below, so a slot and its detail card share a
			// colour.
			Rune_Frame_1_Equiped_Sprite[i].color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(i+1);
			Rune_Frame_2_Equiped_Sprite[i].color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(i+1);
			
			// Rune index 0 marks an empty slot. The cached image and star values are zeroed so
			// nothing from a previously shown mergemon remains, the star row is hidden and the
			// level label is cleared.
			if (Equiped_Runes_index[i] == 0)
			{
				Equiped_Runes_img_numb[i] = 0;
				Equiped_Runes_img_type[i] = 0;
				Equiped_Runes_star[i] = 0;
				Rune_Equiped_Sprite[i].enabled = true;
				Rune_Equiped_Sprite[i].spriteName = "";
				Rune_OB_STAR_Equiped[i].SetActive(false);
				
				Rune_Equiped_Sprite[i].spriteName = "Null";
				
				
				Rune_Equiped_Label_Level[i].text = "";
				
				
			}else
			{
				
				// The icon name joins the rune's table type and ability index, e.g. R_TYPE 2 and
				// R_AB_INDEX 5 give "r_2_5". The detail card builds its icon the same way.
				Equiped_Runes_img_numb[i] = DataTableManager.Instance.refRune[Equiped_Runes_index[i]].R_AB_INDEX; 
				Equiped_Runes_img_type[i] = DataTableManager.Instance.refRune[Equiped_Runes_index[i]].R_TYPE;
				Equiped_Runes_star[i] = DataTableManager.Instance.refRune[Equiped_Runes_index[i]].R_STAR;
				Rune_Equiped_Sprite[i].enabled = true;
				Rune_Equiped_Sprite[i].spriteName = "r_" + Equiped_Runes_img_type[i] + "_" + Equiped_Runes_img_numb[i];
				Rune_OB_STAR_Equiped[i].SetActive(true);
				
				Rune_OB_STAR_Equiped[i].SendMessage("SetStar", Equiped_Runes_star[i], SendMessageOptions.DontRequireReceiver);
				
				// Level is shown with a plus sign, e.g. level 3 -> "+3".
				Rune_Equiped_Label_Level[i].text = "+" + Equiped_Runes_lv[i];
				
			}
			
			
			
		}
			
		// This reads the lock of the rune equipped in the viewed slot, not the selected rune's own
		// lock (that is Selected_Runes_Locked). It only matters on the inventory path, where it
		// gates EQUIP.
		switch(State_Rune_T_Top)
		{
			case 0:
				// The lock flag for the selected slot is read using Index_Selected_Rare_Mergemon,
				// as used for Equiped_Runes_Lock above, so the two agree. Selected_Runes_Equiped_Locked
				// later decides whether EQUIP is shown for an inventory rune.
				Selected_Runes_Equiped_Locked = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_1[Index_Selected_Rare_Mergemon];
				break;
			case 1:
				Selected_Runes_Equiped_Locked = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_2[Index_Selected_Rare_Mergemon];
				break;
			case 2:
				Selected_Runes_Equiped_Locked = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_3[Index_Selected_Rare_Mergemon];
				break;
			case 3:
				Selected_Runes_Equiped_Locked = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_4[Index_Selected_Rare_Mergemon];
				break;
		}
			
		
		
		// CHECK Rurne_Selected //
		Selected_Runes_Type = State_Rune_T_Top + 1;
		// For an equipped rune, level, star and lock come from the arrays cached above. The
		// inventory path reads level and lock from the inventory arrays and star from the rune
		// table.
		if (State_Rune_T_Select_Numb == 0)
		{
			
			Selected_Runes_Index = Equiped_Runes_index[State_Rune_T_Top];
			if (Selected_Runes_Index != 0)
			{
				Selected_Runes_Name_Int = DataTableManager.Instance.refRune[Selected_Runes_Index].R_NAME;
				Selected_Runes_Lv = Equiped_Runes_lv[State_Rune_T_Top];
				Selected_Runes_Star = Equiped_Runes_star[State_Rune_T_Top];
				Selected_Runes_Ab_Type = DataTableManager.Instance.refRune[Selected_Runes_Index].R_AB_INDEX;
				Selected_Runes_Value_Now = DataBaseScript.instance.Get_Data_Rune(Selected_Runes_Index, Selected_Runes_Lv);
				// The next value is computed at level+1 for the upgrade preview. At max level the
				// popup text built from it is replaced further down.
				Selected_Runes_Value_Next = DataBaseScript.instance.Get_Data_Rune(Selected_Runes_Index, Selected_Runes_Lv+1);
				Selected_Runes_Locked = Equiped_Runes_Lock[State_Rune_T_Top];

			}else
			{
				
				// Empty equipped slot: the card fields are zeroed. Prices, percent and buttons are
				// then never computed, because that code runs only for a nonzero index.
				Selected_Runes_Name_Int = 1;
				Selected_Runes_Lv = 0;
				Selected_Runes_Star = 0;
				Selected_Runes_Ab_Type = 0;
				Selected_Runes_Value_Now = 0;
				Selected_Runes_Value_Next = 0;
				Selected_Runes_Locked = false;

			}
				
		}else
		{
		
		
			// Inventory is split by type into separate Inven_Rune_* arrays, each indexed by
			// State_Rune_T_Select_Numb. A top value outside 0–3 leaves index, level and lock as
			// they were.
			switch(State_Rune_T_Top)
			{
			
			case 0 :
				Selected_Runes_Index = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[State_Rune_T_Select_Numb];
				Selected_Runes_Lv = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_1[State_Rune_T_Select_Numb];
				Selected_Runes_Locked = Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_1[State_Rune_T_Select_Numb];
				break;
			case 1 :
				Selected_Runes_Index = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[State_Rune_T_Select_Numb];
				Selected_Runes_Lv = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_2[State_Rune_T_Select_Numb];
				Selected_Runes_Locked = Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_2[State_Rune_T_Select_Numb];
				break;
			case 2 :
				Selected_Runes_Index = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[State_Rune_T_Select_Numb];
				Selected_Runes_Lv = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_3[State_Rune_T_Select_Numb];
				Selected_Runes_Locked = Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_3[State_Rune_T_Select_Numb];
				break;
			case 3 :
				Selected_Runes_Index = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[State_Rune_T_Select_Numb];
				Selected_Runes_Lv = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_4[State_Rune_T_Select_Numb];
				Selected_Runes_Locked = Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_4[State_Rune_T_Select_Numb];
				break;
			}
			
			
			
			// Level already came from the inventory array, so only name, star, ability and the two
			// values are looked up here.
			if (Selected_Runes_Index != 0)
			{
				Selected_Runes_Name_Int = DataTableManager.Instance.refRune[Selected_Runes_Index].R_NAME;
				Selected_Runes_Star = DataTableManager.Instance.refRune[Selected_Runes_Index].R_STAR;
				Selected_Runes_Ab_Type = DataTableManager.Instance.refRune[Selected_Runes_Index].R_AB_INDEX;
				Selected_Runes_Value_Now = DataBaseScript.instance.Get_Data_Rune(Selected_Runes_Index, Selected_Runes_Lv);
				Selected_Runes_Value_Next = DataBaseScript.instance.Get_Data_Rune(Selected_Runes_Index, Selected_Runes_Lv+1);
			}else
			{
				
				Selected_Runes_Name_Int = 0;
				Selected_Runes_Star = 0;
				Selected_Runes_Ab_Type = 0;
				Selected_Runes_Value_Now = 0;
				Selected_Runes_Value_Next = 0;
				
			}
			
		}
		
		// Entry 0 is a prefix and entry 1 a suffix placed around the numeric value. They are
		// fetched for every call but only used in the non-empty branch.
		string[] show_string = DataBaseScript.instance.Get_String_Rune_FB(Selected_Runes_Ab_Type);
		
		Sprite_Selected_Rune_Flame[0].color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(Selected_Runes_Type);
		Sprite_Selected_Rune_Flame[1].color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(Selected_Runes_Type);
		
		// An empty selection hides the whole card and every action button, so no action can be
		// offered for rune index 0.
		if (Selected_Runes_Index == 0)
		{
		
			Sprite_Selected_Rune.enabled = false;
			
			Label_Selected_Rune_Name.text = string.Empty;
			Label_Selected_Rune_Text.text = string.Empty;
			Label_Selected_Rune_Text.gameObject.SetActive(false);
			
			Label_Selected_Rune_Value.text = string.Empty;
			Label_Selected_Rune_Text_popup.text = string.Empty;
			Label_Selected_Rune_Text_popup.gameObject.SetActive(false);
			Label_Selected_Rune_Value_popup.text = string.Empty;
			
			Rune_Selected_Rare.text = string.Empty;
			
			
			Label_Selected_Rune_Lv.text = string.Empty;
			// OB_STAR //
			OB_STAR_Selected_Rune.SetActive(false);
			
			
			BTN_Selected_Rune_TOLOCK.SetActive(false);
			BTN_Selected_Rune_TOUNLOCK.SetActive(false);
			BTN_Selected_Rune_UNEQUIP.SetActive(false);
			BTN_Selected_Rune_EQUIP.SetActive(false);
			BTN_Selected_Rune_EQUIPED.SetActive(false);
			BTN_Selected_Rune_SELL.SetActive(false);
			BTN_Selected_Rune_UPGRADE.SetActive(false);
			BTN_Selected_Rune_UPGRADE_POPUP.SetActive(false);
			BTN_Selected_Rune_MAX.SetActive(false);
			BTN_Selected_Rune_MAX_POPUP.SetActive(false);
			
			
			


		}else
		{
			
			Sprite_Selected_Rune.enabled = true;
			Label_Selected_Rune_Text.gameObject.SetActive(true);
			Label_Selected_Rune_Text_popup.gameObject.SetActive(true);
			
			int Runes_img_type = DataTableManager.Instance.refRune[Selected_Runes_Index].R_TYPE;
			Sprite_Selected_Rune.spriteName = "r_" + Runes_img_type + "_" + Selected_Runes_Ab_Type;
			Label_Selected_Rune_Name.text = string.Empty + DataTableManager.Instance.GetData_Name(Selected_Runes_Name_Int);
			Label_Selected_Rune_Text.text = string.Empty + DataBaseScript.instance.Get_Name_RuneAbility(Selected_Runes_Ab_Type);
			Label_Selected_Rune_Text_popup.text = string.Empty + DataBaseScript.instance.Get_Name_RuneAbility(Selected_Runes_Ab_Type);
			// The value label shows prefix+current+suffix. The popup shows "current -> next", with
			// the next part coloured by the [66FA33] tag in the text; e.g. prefix "+", suffix "%",
			// values 10 and 12 give "+10% -> [66FA33]+12%".
			Label_Selected_Rune_Value.text = "" + show_string[0] + "" + string.Empty + Selected_Runes_Value_Now + "" + show_string[1];
			Label_Selected_Rune_Value_popup.text = "" + show_string[0] + "" + Selected_Runes_Value_Now + "" + show_string[1] + " -> [66FA33]" + show_string[0] + Selected_Runes_Value_Next + show_string[1];
			
			Label_Selected_Rune_Lv.text = "+"+Selected_Runes_Lv;
			// OB_STAR //
			OB_STAR_Selected_Rune.SetActive(true);
			OB_STAR_Selected_Rune.SendMessage("SetStar", Selected_Runes_Star, SendMessageOptions.DontRequireReceiver);
			
			int rare = DataTableManager.Instance.refRune[Selected_Runes_Index].R_GRADE;
			Rune_Selected_Rare.text = string.Empty + DataBaseScript.instance.Get_Name_Rare(rare);
			Rune_Selected_Rare.color = DataBaseScript.instance.Get_Color_By_Star(rare);


			// - Upgrade - //
			Selected_Runes_Price_Upgrade = DataBaseScript.instance.Get_Price_Upgrade_Rune(Selected_Runes_Lv, Selected_Runes_Star);
			Selected_Runes_Price_Sell = DataBaseScript.instance.Get_Price_Sell_Rune(Selected_Runes_Lv, Selected_Runes_Star);
			Selected_Runes_Price_Unequip = DataBaseScript.instance.Get_Price_Unequip_Rune(Selected_Runes_Star);
			
			Label_Selected_Rune_Upgrade_Price.text = string.Empty + DataBaseScript.instance.Get_String_Number_Gold(Selected_Runes_Price_Upgrade);
			Label_Selected_Rune_Sell_Price.text = string.Empty + DataBaseScript.instance.Get_String_Number_Gold(Selected_Runes_Price_Sell);
			Label_Selected_Rune_Unequip_Price.text = string.Empty + DataBaseScript.instance.Get_String_Number_Gold(Selected_Runes_Price_Unequip);
			
			int persent = DataBaseScript.instance.Get_Rune_Upgrade_Persent(Selected_Runes_Star, Selected_Runes_Lv);
			Label_Selected_Rune_Upgrade_Persent.text = "" + persent + "%";
			
			// A button is dimmed to 0.3 alpha when the player cannot pay. Upgrade is checked
			// against GOLD and unequip against GEM, so the unequip price is compared in gems.
			if (GOLD >= Selected_Runes_Price_Upgrade)
			{
			
				Sprite_Selected_Rune_Upgrade.alpha = 1f;
			}else
			{
			
				Sprite_Selected_Rune_Upgrade.alpha = 0.3f;
			}
			
			if (GEM >= Selected_Runes_Price_Unequip)
			{
				Sprite_Selected_Rune_Unequip.alpha = 1f;
			}else
			{
				Sprite_Selected_Rune_Unequip.alpha = 0.3f;
			}
			
			
			
			// At or above MAX_LV_RUNE the next-level preview is dropped. Both labels show only the
			// current value in the highlight colour, and the upgrade buttons are swapped for the
			// MAX buttons.
			if (Selected_Runes_Lv >= DataBaseScript.instance.MAX_LV_RUNE())
			{
				Label_Selected_Rune_Value.text = "[66FA33]" + show_string[0] + Selected_Runes_Value_Now + "" + show_string[1];
				Label_Selected_Rune_Value_popup.text = "[66FA33]" + show_string[0] + string.Empty + Selected_Runes_Value_Now + "" + show_string[1];
				
				BTN_Selected_Rune_UPGRADE.SetActive(false);
				BTN_Selected_Rune_UPGRADE_POPUP.SetActive(false);
				BTN_Selected_Rune_MAX.SetActive(true);
				BTN_Selected_Rune_MAX_POPUP.SetActive(true);
			}else
			{
				BTN_Selected_Rune_UPGRADE.SetActive(true);
				BTN_Selected_Rune_UPGRADE_POPUP.SetActive(true);
				BTN_Selected_Rune_MAX.SetActive(false);
				BTN_Selected_Rune_MAX_POPUP.SetActive(false);
			}
			
			
			
			// CHECK LOCK // CHECK MERGEMON BTN //
		
			if (State_Rune_T_Select_Numb == 0)
			{	
				if (Selected_Runes_Index == 0)
				{
					BTN_Selected_Rune_EQUIP.SetActive(false);
					BTN_Selected_Rune_EQUIPED.SetActive(false);
					BTN_Selected_Rune_UNEQUIP.SetActive(false);
				}else
				{
					BTN_Selected_Rune_EQUIP.SetActive(false);
					BTN_Selected_Rune_EQUIPED.SetActive(true);
					BTN_Selected_Rune_UNEQUIP.SetActive(true);
				}
				
			}else
			{
				BTN_Selected_Rune_EQUIPED.SetActive(false);
				BTN_Selected_Rune_UNEQUIP.SetActive(false);
				
				// So a locked equipped rune cannot be replaced by an inventory rune of the same
				// type.
				if (Selected_Runes_Equiped_Locked == true)
				{
					BTN_Selected_Rune_EQUIP.SetActive(false);
				}else
				{
					BTN_Selected_Rune_EQUIP.SetActive(true);
				}
			}	// State_Rune_T_Select_Numb -- 0 : equiped runes ,,else : inventory runes 
			
			// A locked rune shows UNLOCK and cannot be sold. An unlocked one shows LOCK and SELL,
			// and SELL is hidden again right after for equipped runes.
			if (Selected_Runes_Locked == true)
			{
				BTN_Selected_Rune_TOLOCK.SetActive(false);
				BTN_Selected_Rune_TOUNLOCK.SetActive(true);
				BTN_Selected_Rune_SELL.SetActive(false);
				
			}else
			{
				BTN_Selected_Rune_TOLOCK.SetActive(true);
				BTN_Selected_Rune_TOUNLOCK.SetActive(false);
				BTN_Selected_Rune_SELL.SetActive(true);
				
				if (State_Rune_T_Select_Numb == 0)
				{			
					BTN_Selected_Rune_SELL.SetActive(false);	// UI in equiped runes can't be SOLD //
				}
			}
			
		}
		
		
	}
	
	/// <summary>
	/// Opens the first Max_Rare_Mergemon of the six team slots. The first loop resets all six to
	/// locked with disabled colliders, then the second unlocks the opened ones; e.g. a max of 4
	/// opens slots 0–3 and leaves 4–5 locked.
	/// </summary>
	void CheckUI_Team_Mergemon()
	{
		
		
		int Max_Rare_Mergemon = DataBaseScript.instance.Now_Max_Rare_Mergemon();
		
		for (int i=0; i<6; i++)
		{
			TEAM_OB_LOCK_[i].SetActive(true);
			TEAM_COLLIDER_LOCK_[i].enabled = false;
			TEAM_OB_LOCK_CLOSE[i].SetActive(true);
			TEAM_OB_LOCK_CLOSE_PLUS[i].SetActive(false);
			
		}
		for (int i=0; i<Max_Rare_Mergemon; i++)
		{
			TEAM_OB_LOCK_[i].SetActive(false);
			TEAM_COLLIDER_LOCK_[i].enabled = true;
			
			TEAM_OB_LOCK_CLOSE[i].SetActive(false);
			TEAM_OB_LOCK_CLOSE_PLUS[i].SetActive(false);
			
			// An open slot whose mergemon index is 0 is empty and shows the plus marker.
			if (Index_MM_Rare[i] == 0)
			{
				TEAM_OB_LOCK_CLOSE_PLUS[i].SetActive(true);
			}
			
			
		}
		
	}

	/// <summary>
	/// Fills the skin card for State_Skin_T_Select_Numb, which indexes refSkin, Trainer_Have and
	/// Trainer_Bool and names the icon "c_&lt;n&gt;". It picks one of three states: the current
	/// trainer (EQUIPPED), owned (EQUIP) or not owned (LOCKED with a blacked-out icon).
	/// </summary>
	void CheckUI_Skin()
	{
		// SKIN //


		int Skin_Name_Int = DataTableManager.Instance.refSkin[State_Skin_T_Select_Numb].S_NAME;
		
		Label_Selected_Skin_Name.text = string.Empty + DataTableManager.Instance.GetData_Name(Skin_Name_Int);
		Label_Selected_Skin_No.text = "No." + State_Skin_T_Select_Numb;
		Label_Selected_Skin_Num.text = "" + Singleton<DataManager>.Instance.gameData.Trainer_Have[State_Skin_T_Select_Numb];
		
		// The count is shown only when at least one is held; zero or less clears the label.
		if (Singleton<DataManager>.Instance.gameData.Trainer_Have[State_Skin_T_Select_Numb] < 1 )
		{
			Label_Selected_Skin_Num.text = string.Empty;
		}
		
		
		Sprite_Selected_Skin_Icon.spriteName = "c_" + State_Skin_T_Select_Numb;
		// Reset to white on every call because the not-owned branch paints the icon black. Without
		// this, a black icon would stay after moving to an owned skin.
		Sprite_Selected_Skin_Icon.color =  Color.white;
		
		
		int Skin_Rating = DataTableManager.Instance.refSkin[State_Skin_T_Select_Numb].S_STAR;
		
		
		Sprite_Selected_Skin_Flame[0].color = DataBaseScript.instance.Get_Color_By_Star(Skin_Rating);
		Sprite_Selected_Skin_Flame[1].color = DataBaseScript.instance.Get_Color_By_Star(Skin_Rating);
		Label_Selected_Skin_Name.color = DataBaseScript.instance.Get_Color_By_Star(Skin_Rating);
		
		Ob_Selected_Skin_Star.SendMessage("SetStar", Skin_Rating, SendMessageOptions.DontRequireReceiver);
		
		
		
		
		if (State_Skin_T_Select_Numb == Singleton<DataManager>.Instance.gameData.Selected_Trainer)
		{
			BTN_OB_SKIN_SELECTED_EQUIP.SetActive(false);
			BTN_OB_SKIN_SELECTED_EQUIPPED.SetActive(true);
			BTN_OB_SKIN_SELECTED_LOCKED.SetActive(false);
			Ob_Selected_Skin_Lock.SetActive(false);
		}else
		{
			
			BTN_OB_SKIN_SELECTED_EQUIPPED.SetActive(false);
			if (Singleton<DataManager>.Instance.gameData.Trainer_Bool[State_Skin_T_Select_Numb] == true)
			{
				BTN_OB_SKIN_SELECTED_EQUIP.SetActive(true);
				BTN_OB_SKIN_SELECTED_LOCKED.SetActive(false);
				Ob_Selected_Skin_Lock.SetActive(false);
			}else
			{
				BTN_OB_SKIN_SELECTED_EQUIP.SetActive(false);
				BTN_OB_SKIN_SELECTED_LOCKED.SetActive(true);
				
				Sprite_Selected_Skin_Icon.color =  Color.black;
				Ob_Selected_Skin_Lock.SetActive(true);
			}
			
			
		}
		
		
		
		int S_Attack = DataTableManager.Instance.refSkin[State_Skin_T_Select_Numb].S_A_DAMAGE;
		int S_Hp = DataTableManager.Instance.refSkin[State_Skin_T_Select_Numb].S_A_HP;
		int S_Armor = DataTableManager.Instance.refSkin[State_Skin_T_Select_Numb].S_A_DEFENSE; 
		int S_Attack_Speed = DataTableManager.Instance.refSkin[State_Skin_T_Select_Numb].S_A_ATTACK_SPEED;
		int S_Gold = DataTableManager.Instance.refSkin[State_Skin_T_Select_Numb].S_A_GETGOLD;
		int S_Item = DataTableManager.Instance.refSkin[State_Skin_T_Select_Numb].S_A_GETITEM;
		
		int S_Sp = DataTableManager.Instance.refSkin[State_Skin_T_Select_Numb].S_SP_INDEX;
		int S_Sp_Value = DataTableManager.Instance.refSkin[State_Skin_T_Select_Numb].S_SP_VALUE;
		
		
		// Every bonus label is reset to gray, then the positive ones turn green, so zero or
		// negative bonuses stay gray. The Sp label is reset too because the early return below
		// skips its colour.
		Label_Selected_Skin_Damage.color = Color.gray;
		Label_Selected_Skin_Hp.color = Color.gray;
		Label_Selected_Skin_Defense.color = Color.gray;
		Label_Selected_Skin_Attack_speed.color = Color.gray;
		Label_Selected_Skin_Get_Gold.color = Color.gray;
		Label_Selected_Skin_Get_Item.color = Color.gray;
		Label_Selected_Skin_Sp.color = Color.gray;
		
		Label_Selected_Skin_Damage.text = "+" + S_Attack + "%";
		Label_Selected_Skin_Hp.text = "+" + S_Hp + "%";
		Label_Selected_Skin_Defense.text = "+" + S_Armor + "%";
		Label_Selected_Skin_Attack_speed.text = "+" + S_Attack_Speed + "%";
		Label_Selected_Skin_Get_Gold.text = "+" + S_Gold + "%";
		Label_Selected_Skin_Get_Item.text = "+" + S_Item + "%";
		
		
		if(S_Attack > 0 )	Label_Selected_Skin_Damage.color = Color.green;
		
		if(S_Hp > 0 )	Label_Selected_Skin_Hp.color = Color.green;
		
		if(S_Armor > 0 )	Label_Selected_Skin_Defense.color = Color.green;
		
		if(S_Attack_Speed > 0 )	Label_Selected_Skin_Attack_speed.color = Color.green;
		
		if(S_Gold > 0 )	Label_Selected_Skin_Get_Gold.color = Color.green;
		
		if(S_Item > 0 )	Label_Selected_Skin_Get_Item.color = Color.green;

		
		// An Sp index of 0 means the skin has no special ability. Both labels are cleared and the
		// method returns before the string and colour lookups.
		if (S_Sp == 0)
		{
			
			Label_Selected_Skin_Sp_name.text = string.Empty;
			Label_Selected_Skin_Sp.text = string.Empty;
			
			
			return;
			
		}
			string[] sp_string = DataBaseScript.instance.Get_String_Skin_Sp(S_Sp);
		
			// Built from the first two strings returned for the ability, e.g. entries "A" and "B"
			// give "- A (B)", with the value shown separately as "+<n>%".
			Label_Selected_Skin_Sp_name.text = string.Empty + "- "+sp_string[0] + " (" +sp_string[1] +")";
			Label_Selected_Skin_Sp.text = string.Empty + "+" + S_Sp_Value + "%";
		
		
			Label_Selected_Skin_Sp_name.color = DataBaseScript.instance.Get_Color_by_Sp(S_Sp);
			Label_Selected_Skin_Sp.color = Color.green;
		
		
		
		
		
	}
	
	
	/// <summary>
	/// Redraws the six team slots of the closed view from Index_MM_Rare. A filled slot shows the
	/// sprite for its mergemon index and saved grade, with frames in its elemental colour. An empty
	/// slot (index 0) has its sprite hidden and gray frames.
	/// </summary>
	public void CheckUI_Mergemon_CloseUI()
	{
		
		for (int i=0; i<6; i++)
		{
			
			int R_Numb = Index_MM_Rare[i];
			// The grade is read before the empty check, so entry 0 of MergeMon_Grade is read for
			// empty slots too, but it is only used when the slot is filled.
			int Grade_Numb = Singleton<DataManager>.Instance.gameData.MergeMon_Grade[R_Numb];
			

			if (R_Numb != 0)
			{
				int Mergemon_Rare = DataTableManager.Instance.refMergemon[R_Numb].MM_RARE; 
				
				TEAM_SPRITE_MERGEMON_CLOSE[i].enabled = true;
				TEAM_SPRITE_MERGEMON_CLOSE[i].spriteName = DataBaseScript.instance.Get_String_Mergemon_Sprite_Name(R_Numb, Grade_Numb);
				TEAM_SPRITE_MERGEMON_CLOSE[i].color = Color.white;
				
				TEAM_SPRITE_FLAME_CLOSE[i].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(R_Numb) ;
				TEAM_SPRITE_FLAME_ROUND_CLOSE[i].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(R_Numb) ;
				
				
			}else
			{
				TEAM_SPRITE_MERGEMON_CLOSE[i].enabled = false;
				TEAM_SPRITE_MERGEMON_CLOSE[i].spriteName = "mm_0";
				TEAM_SPRITE_MERGEMON_CLOSE[i].color = Color.white;
				TEAM_SPRITE_FLAME_CLOSE[i].color = Color.gray;
				TEAM_SPRITE_FLAME_ROUND_CLOSE[i].color = Color.gray;
				
			}
		}
		
		
	}

}
