/*
 * Lobby button handlers, all partial methods of one MonoBehaviour, that share its State_* tab
 * fields and the currency fields GEM, RUBY, GOLD and SOULSTONE. Tab selectors store an index in a
 * state field, call SetUI so the redraw reads the new value, and then play a click. Purchase and
 * upgrade handlers check a balance, subtract the cost, change the save data in
 * Singleton<DataManager>, call PlayerData_Save, and then refresh the UI and play effects. Rune
 * handlers share one selection scheme: State_Rune_T_Top (0 to 3) picks the rune type's arrays, and
 * State_Rune_T_Select_Numb 0 means the rune equipped on the selected mergemon, while any other
 * value is an inventory slot. While the Wait_Upgrade_Rune coroutine holds Ing_Upgrade_Rune true,
 * rune selection and upgrade do nothing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DoozyUI;

public partial class GameScript_Lobby_MMS : MonoBehaviour 
{
	/// <summary>
	/// Raises lab upgrade index_ by one level, paid in GEM. The cost is element 1 of the lab value
	/// row for the current level. The check compares against the float, and the subtraction
	/// truncates it to int. After the save and redraw it also calls Get_Data_Egg and
	/// Game_Option.SetAuto_Make, so any values those read come from the new level.
	/// </summary>
	void toupgrade_lab_2 (int index_)
	{
		int lv = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[index_];
		float[] values = DataBaseScript.instance.Get_Data_Lab_Value (index_, lv);
		if (GEM >= values [1]) {
			GEM -=(int)values [1];
			// The level rises only after payment, so the next call looks up the next level's row.
			Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[index_]++;
			PlayerData_Save();
			SetUI();
			EffectManager.instance.AudioPlay_Success(0);
			UIEF_W_Script.instance.Make_UI_Effect (0);
			UIEF_W_Script.instance.UPGRADE_LAB (index_);
			DataStreamManager.instance.GetDataStream_Change();
			Get_Data_Egg();
			Game_Option.instance.SetAuto_Make();
		}
	}
	/// <summary>
	/// Same steps as toupgrade_lab_2, but paid in RUBY, and it does not call SetAuto_Make
	/// afterwards.
	/// </summary>
	void toupgrade_lab_3 (int index_)
	{
		int lv = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[index_];
		float[] values = DataBaseScript.instance.Get_Data_Lab_Value (index_, lv);
		if (RUBY >= values [1]) {
			RUBY -=values [1];
			Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv[index_]++;
			PlayerData_Save();
			SetUI();
			EffectManager.instance.AudioPlay_Success(0);
			UIEF_W_Script.instance.Make_UI_Effect (0);
			UIEF_W_Script.instance.UPGRADE_LAB (index_);
			DataStreamManager.instance.GetDataStream_Change();
			Get_Data_Egg();
		}
	}
	/// <summary>
	/// Unlocks trainer skill sk_numb_ for RUBY. The learn cost is element 2 of the skill row for
	/// the current Skill_Lv, and the upgrade cost in toupgrade_skill is element 3.
	/// </summary>
	void tolearn_skill (int sk_numb_)
	{
		int sk_lv = Singleton<DataManager>.Instance.gameData.Skill_Lv [sk_numb_];
		int ruby_need = (int)DataBaseScript.instance.Get_Data_Trainer_Skill_Value (sk_numb_, sk_lv) [2];
		if (RUBY >= ruby_need) {
			RUBY -=ruby_need;
			Singleton<DataManager>.Instance.gameData.Skill_Bool[sk_numb_] = true;
			// Starts the skill's Coldtime_Skill_Stream at its Coldtime_Skill value the moment the
			// skill is learned.
			Coldtime_Skill_Stream[sk_numb_] = Coldtime_Skill[sk_numb_];
			PlayerData_Save();
			SetUI();
			EffectManager.instance.AudioPlay_Success(0);
			UIEF_W_Script.instance.Make_UI_Effect (0);
			UIEF_W_Script.instance.UPGRADE_TRAINER_SKILL (sk_numb_);
			Set_Trainer_Skill_Data ();
		}
	}
	/// <summary>
	/// Raises the skill level by one for the RUBY cost in element 3 of the current level's row. It
	/// does not touch Skill_Bool or the Coldtime arrays.
	/// </summary>
	void toupgrade_skill(int sk_numb_)
	{
		int sk_lv = Singleton<DataManager>.Instance.gameData.Skill_Lv [sk_numb_];
		int ruby_need = (int)DataBaseScript.instance.Get_Data_Trainer_Skill_Value (sk_numb_, sk_lv) [3];
		if (RUBY >= ruby_need) {
			RUBY -=ruby_need;
			Singleton<DataManager>.Instance.gameData.Skill_Lv[sk_numb_]++;
			PlayerData_Save();
			SetUI();
			EffectManager.instance.AudioPlay_Success(0);
			UIEF_W_Script.instance.Make_UI_Effect (0);
			UIEF_W_Script.instance.UPGRADE_TRAINER_SKILL (sk_numb_);
			Set_Trainer_Skill_Data ();
		}
	}

	/// <summary>
	/// Each select_* handler from here on stores numb_ in one state field before SetUI, so the
	/// redraw shows the chosen tab.
	/// </summary>
	void select_shop_top(int numb_)
	{
		State_UI_SHOP = numb_;
		SetUI();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_shop_1_middle(int numb_)
	{
		State_UI_SHOP_1_GEMSHOP = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_shop_2_middle(int numb_)
	{
		State_UI_SHOP_2_ITEMSHOP = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	/// <summary>
	/// Jumps straight to a nested shop page in one step by setting three levels of state together:
	/// main screen 3, shop tab 1 and item-shop tab 2.
	/// </summary>
	public void toView_Persent()
	{
		State_UI = 3;
		State_UI_SHOP = 1;
		State_UI_SHOP_2_ITEMSHOP = 2;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_shop_3_middle(int numb_)
	{
		State_UI_SHOP_3_MM = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_shop_4_middle(int numb_)
	{
		State_UI_SHOP_4_Mileage = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_book_top(int numb_)
	{
		State_UI_BOOK = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_book_1_middle(int numb_)
	{
		State_UI_BOOK_1_MIDDLE = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_book_2_middle(int numb_)
	{
		State_UI_BOOK_2_MIDDLE = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_quest_top(int numb_)
	{
		State_UI_QUEST = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_option_top(int numb_)
	{
		State_UI_OPTION = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_infor_top(int numb_)
	{
		State_UI_INFOR = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_battle_top(int numb_)
	{
		State_UI_BATTLE = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_battle_top_1(int numb_)
	{
		State_UI_BATTLE_1_MIDDLE = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_battle_top_2(int numb_)
	{
		State_UI_BATTLE_2_MIDDLE = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_battle_top_3(int numb_)
	{
		State_UI_BATTLE_3_MIDDLE = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_battle_top_5(int numb_)
	{
		State_UI_BATTLE_5_MIDDLE = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}

	/// <summary>
	/// Choosing top tab 4 also clears State_Rune_T_Select_Popup, so no rune popup is left open from
	/// earlier.
	/// </summary>
	void select_mergemon_top(int numb_)
	{
		State_Mergemon_T_Top = numb_;
		if (numb_ == 4)
			State_Rune_T_Select_Popup = 0;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	/// <summary>
	/// Index_MM_Rare maps the team slot to a mergemon number, and 0 means no mergemon. For a real
	/// mergemon, the inventory tab follows its element, shifted to zero-based: MM_ELEMENTAL 3
	/// selects tab 2. Check_Red_Icon runs after SetUI.
	/// </summary>
	void select_mergemon_team(int numb_)
	{
		State_Mergemon_T_Team = numb_;
		State_Mergemon_T_Select_Numb = Index_MM_Rare [State_Mergemon_T_Team];
		if (State_Mergemon_T_Select_Numb != 0) {
			int elemental = DataTableManager.Instance.refMergemon [State_Mergemon_T_Select_Numb].MM_ELEMENTAL;
			State_Mergemon_T_Select_Inven= elemental-1;
		}
		SetUI ();
		Lobby_UI_Script.instance.Check_Red_Icon ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_mergemon_bot(int numb_)
	{
		State_Mergemon_T_Select_Inven = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);

	}
	void toselect_mm(int numb_)
	{
		State_Mergemon_T_Select_Numb = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	/// <summary>
	/// Switching rune type resets both the selection (to 0, the equipped rune) and the popup. It
	/// clears the red icon for the one-based type, so numb_ 0 clears type 1.
	/// </summary>
	void select_rune_top(int numb_)
	{
		if (Ing_Upgrade_Rune == false) {
			State_Rune_T_Top = numb_;
			State_Rune_T_Select_Numb = 0;
			State_Rune_T_Select_Popup = 0;
			SetUI ();
			DataBaseScript.instance.Set_RedIcon_Rune (numb_ + 1, 0);
			EffectManager_Click.instance.AudioPlay_Click (0);
		}
	}
	/// <summary>
	/// Redraws with SetUI_Just_Rune instead of SetUI. The red icon cleared is the one for the
	/// current type, State_Rune_T_Top + 1.
	/// </summary>
	void toselect_rune(int numb_)
	{
		if (Ing_Upgrade_Rune == false) {		
			State_Rune_T_Select_Numb = numb_;
			State_Rune_T_Select_Popup = 0;
			SetUI_Just_Rune ();
			EffectManager_Click.instance.AudioPlay_Click (0);
			DataBaseScript.instance.Set_RedIcon_Rune (State_Rune_T_Top + 1, 0);
		}
	}
	void toselect_rune_popup(int numb_)
	{
		if (Ing_Upgrade_Rune == false) {
			State_Rune_T_Select_Popup = numb_;
			SetUI_Just_Rune ();
			EffectManager_Click.instance.AudioPlay_Click (0);
		}
	}
	/// <summary>
	/// Credits Selected_Runes_Price_Sell to GOLD, then passes the current type and slot to
	/// Delete_Rune. The selection goes back to 0 only after that call, because Delete_Rune needs
	/// the old slot number.
	/// </summary>
	void tosell_rune()
	{
		GOLD += Selected_Runes_Price_Sell;
		EffectManager.instance.SystemMessage_Gold ("+"+Selected_Runes_Price_Sell, 0);
		Delete_Rune (State_Rune_T_Top, State_Rune_T_Select_Numb);
		PlayerData_Save();
		State_Rune_T_Select_Numb = 0;
		State_Rune_T_Select_Popup = 0;
		SetUI_Just_Rune ();
	}
	/// <summary>
	/// Runs only when no upgrade is pending and GOLD covers Selected_Runes_Price_Upgrade. The price
	/// is taken before the outcome is known, so it is spent whether or not the level rises.
	/// </summary>
	void toupgrade_rune()
	{
		if (Ing_Upgrade_Rune == false && GOLD >= Selected_Runes_Price_Upgrade) {
			GOLD -= Selected_Runes_Price_Upgrade;
			int rune_index = 0;
			int rune_Lv = 0;
			// The first switch reads the rune's level and table index from the equipped arrays
			// (keyed by the selected mergemon) or from the inventory arrays (keyed by slot). A
			// State_Rune_T_Top outside 0 to 3 leaves both at 0.
			if (State_Rune_T_Select_Numb == 0) {
				switch (State_Rune_T_Top) {
				case 0: 
					rune_Lv = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_1 [State_Mergemon_T_Select_Numb];
					rune_index = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_1 [State_Mergemon_T_Select_Numb];
					break;
				case 1:
					rune_Lv = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_2 [State_Mergemon_T_Select_Numb];
					rune_index = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_2 [State_Mergemon_T_Select_Numb];
					break;
				case 2:
					rune_Lv = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_3 [State_Mergemon_T_Select_Numb];
					rune_index = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_3 [State_Mergemon_T_Select_Numb];
					break;
				case 3:
					rune_Lv = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_4 [State_Mergemon_T_Select_Numb];
					rune_index = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_4 [State_Mergemon_T_Select_Numb];
					break;
				}
			} else {
				switch (State_Rune_T_Top) {
				case 0: 
					rune_Lv = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_1 [State_Rune_T_Select_Numb];
					rune_index = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1 [State_Rune_T_Select_Numb];
					break;
				case 1:
					rune_Lv = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_2 [State_Rune_T_Select_Numb];
					rune_index = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2 [State_Rune_T_Select_Numb];
					break;
				case 2:
					rune_Lv = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_3 [State_Rune_T_Select_Numb];
					rune_index = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3 [State_Rune_T_Select_Numb];
					break;
				case 3:
					rune_Lv = Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_4 [State_Rune_T_Select_Numb];
					rune_index = Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4 [State_Rune_T_Select_Numb];
					break;
				}
			}
			// The rune's star count and current level decide the value returned by
			// Get_Success_Rune_Upgrade. That value is added to the same array entry that was read
			// above. A result of 0 leaves the level unchanged.
			int rune_star = DataTableManager.Instance.refRune [rune_index].R_STAR;
			int success = DataBaseScript.instance.Get_Success_Rune_Upgrade (rune_star, rune_Lv);
			if (State_Rune_T_Select_Numb == 0) {
				switch (State_Rune_T_Top) {
				case 0: 
					Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_1 [State_Mergemon_T_Select_Numb] += success;
					break;
				case 1:
					Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_2 [State_Mergemon_T_Select_Numb] += success;
					break;
				case 2:
					Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_3 [State_Mergemon_T_Select_Numb] += success;
					break;
				case 3:
					Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_4 [State_Mergemon_T_Select_Numb] += success;
					break;
				}
			} else {
				switch (State_Rune_T_Top) {
				case 0: 
					Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_1 [State_Rune_T_Select_Numb] += success;
					break;
				case 1:
					Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_2 [State_Rune_T_Select_Numb] += success;
					break;
				case 2:
					Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_3 [State_Rune_T_Select_Numb] += success;
					break;
				case 3:
					Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_4 [State_Rune_T_Select_Numb] += success;
					break;
				}
			}
			// Infor_Rune_Lvup counts every attempt, including those where success is 0.
			Singleton<DataManager>.Instance.gameData.Infor_Rune_Lvup++;
			PlayerData_Save();
			UIEF_W_Script.instance.MAKE_NGUI_EF_UPGRADE_RUNE (success);
			EffectManager.instance.AudioPlay_Upgrade (0);
			// The coroutine is started by name with success as its argument. Unity runs it up to
			// its first yield at once, so Ing_Upgrade_Rune is already true when this method
			// returns.
			StartCoroutine ("Wait_Upgrade_Rune",success);		
		}
	}
	/// <summary>
	/// Blocks rune input for one second while the upgrade effect plays. It then plays sound 2 for a
	/// zero result or sound 1 otherwise, and redraws the rune panel.
	/// </summary>
	IEnumerator Wait_Upgrade_Rune(int success_)
	{	
		Ing_Upgrade_Rune = true;
		yield return new WaitForSeconds (1.0f);
		Ing_Upgrade_Rune = false;	
		if (success_ == 0) {
			EffectManager.instance.AudioPlay_Upgrade (2);
		} else {
			EffectManager.instance.AudioPlay_Upgrade (1);
		}
		SetUI_Just_Rune ();
	}
	/// <summary>
	/// For GEM equal to Selected_Runes_Price_Unequip, calls Unequip_Rune for the current type and
	/// closes the popup. The selection is left unchanged.
	/// </summary>
	void tounequip_rune()
	{
		if (GEM >= Selected_Runes_Price_Unequip) {
			GEM -= Selected_Runes_Price_Unequip;
			Unequip_Rune (State_Rune_T_Top);
			PlayerData_Save();
			State_Rune_T_Select_Popup = 0;
			SetUI_Just_Rune ();
		}
	}
	/// <summary>
	/// Puts the selected inventory rune on the selected mergemon by plain assignment, so the
	/// previously equipped index, level and lock values are replaced. All three values are copied
	/// before Delete_Rune is called with the same type and slot.
	/// </summary>
	void toequip_rune_overwrite()
	{
		switch (State_Rune_T_Top) {
		case 0:
			Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_1 [State_Mergemon_T_Select_Numb] =
			Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[State_Rune_T_Select_Numb];
			Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_1 [State_Mergemon_T_Select_Numb] =
			Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_1[State_Rune_T_Select_Numb];
			Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_1 [State_Mergemon_T_Select_Numb] =
			Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_1[State_Rune_T_Select_Numb];
			break;
		case 1:
			Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_2 [State_Mergemon_T_Select_Numb] =
			Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[State_Rune_T_Select_Numb];
			Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_2 [State_Mergemon_T_Select_Numb] =
			Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_2[State_Rune_T_Select_Numb];
			Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_2 [State_Mergemon_T_Select_Numb] =
			Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_2[State_Rune_T_Select_Numb];
			break;
		case 2:
			Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_3 [State_Mergemon_T_Select_Numb] =
			Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[State_Rune_T_Select_Numb];
			Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_3 [State_Mergemon_T_Select_Numb] =
			Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_3[State_Rune_T_Select_Numb];
			Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_3 [State_Mergemon_T_Select_Numb] =
			Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_3[State_Rune_T_Select_Numb];
			break;
		case 3:
			Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_4 [State_Mergemon_T_Select_Numb] =
			Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[State_Rune_T_Select_Numb];
			Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_4 [State_Mergemon_T_Select_Numb] =
			Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_4[State_Rune_T_Select_Numb];
			Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_4 [State_Mergemon_T_Select_Numb] =
			Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_4[State_Rune_T_Select_Numb];
			break;
		}
		// After the inventory slot is handed to Delete_Rune, the selection returns to 0 (the
		// equipped rune) and the popup closes.
		Delete_Rune (State_Rune_T_Top, State_Rune_T_Select_Numb);
		PlayerData_Save();
		State_Rune_T_Select_Numb = 0;
		State_Rune_T_Select_Popup = 0;
		SetUI_Just_Rune ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	/// <summary>
	/// An equipped index of 0 counts as an empty slot. When the slot is empty, the inventory rune
	/// is copied over and then deleted, as in toequip_rune_overwrite. When the slot is taken,
	/// nothing is changed and popup 1 is opened so the player can choose to overwrite.
	/// </summary>
	void toequip_rune()
	{
		bool slot_empty = false;
		switch (State_Rune_T_Top) {
		case 0:
			slot_empty = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_1 [State_Mergemon_T_Select_Numb] == 0;
			break;
		case 1:
			slot_empty = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_2 [State_Mergemon_T_Select_Numb] == 0;
			break;
		case 2:
			slot_empty = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_3 [State_Mergemon_T_Select_Numb] == 0;
			break;
		case 3:
			slot_empty = Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_4 [State_Mergemon_T_Select_Numb] == 0;
			break;
		}
		if (slot_empty) {
			switch (State_Rune_T_Top) {
			case 0:
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_1[State_Mergemon_T_Select_Numb] =
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_1[State_Rune_T_Select_Numb];
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_1[State_Mergemon_T_Select_Numb] =
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_1[State_Rune_T_Select_Numb];
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_1[State_Mergemon_T_Select_Numb] =
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_1[State_Rune_T_Select_Numb];
				break;
			case 1:
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_2[State_Mergemon_T_Select_Numb] =
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_2[State_Rune_T_Select_Numb];
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_2[State_Mergemon_T_Select_Numb] =
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_2[State_Rune_T_Select_Numb];
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_2[State_Mergemon_T_Select_Numb] =
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_2[State_Rune_T_Select_Numb];
				break;
			case 2:
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_3[State_Mergemon_T_Select_Numb] =
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_3[State_Rune_T_Select_Numb];
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_3[State_Mergemon_T_Select_Numb] =
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_3[State_Rune_T_Select_Numb];
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_3[State_Mergemon_T_Select_Numb] =
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_3[State_Rune_T_Select_Numb];
				break;
			case 3:
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_4[State_Mergemon_T_Select_Numb] =
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Index_Type_4[State_Rune_T_Select_Numb];
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Lv_4[State_Mergemon_T_Select_Numb] =
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Lv_Type_4[State_Rune_T_Select_Numb];
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_4[State_Mergemon_T_Select_Numb] =
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_4[State_Rune_T_Select_Numb];
				break;
			}
			Delete_Rune (State_Rune_T_Top, State_Rune_T_Select_Numb);
			PlayerData_Save();
			State_Rune_T_Select_Numb = 0;
			SetUI_Just_Rune ();
		} else {
			// toselect_rune_popup plays its own click, and only while no upgrade is pending, so in
			// this branch the click is played again below.
			toselect_rune_popup (1);
		}
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	/// <summary>
	/// Sets the lock flag for the selected rune, which is the equipped rune when the selection is 0
	/// and an inventory slot otherwise. It uses the same type-to-array mapping as toupgrade_rune.
	/// </summary>
	void tolock_rune()
	{
		if (State_Rune_T_Select_Numb == 0) {
			switch (State_Rune_T_Top) {
			case 0:
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_1 [State_Mergemon_T_Select_Numb] = true;
				break;
			case 1:
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_2 [State_Mergemon_T_Select_Numb] = true;
				break;
			case 2:
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_3 [State_Mergemon_T_Select_Numb] = true;
				break;
			case 3:
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_4 [State_Mergemon_T_Select_Numb] = true;
				break;
			}
		} else {
			switch (State_Rune_T_Top) {
			case 0:
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_1 [State_Rune_T_Select_Numb] = true;
				break;
			case 1:
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_2 [State_Rune_T_Select_Numb] = true;
				break;
			case 2:
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_3 [State_Rune_T_Select_Numb] = true;
				break;
			case 3:
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_4 [State_Rune_T_Select_Numb] = true;
				break;
			}
		}
		PlayerData_Save();
		SetUI_Just_Rune ();
	}
	/// <summary>
	/// Mirror of tolock_rune: the same slot lookup, clearing the flag instead of setting it.
	/// </summary>
	void tounlock_rune()
	{
		if (State_Rune_T_Select_Numb == 0) {
			switch (State_Rune_T_Top) {
			case 0:
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_1 [State_Mergemon_T_Select_Numb] = false;
				break;
			case 1:
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_2 [State_Mergemon_T_Select_Numb] = false;
				break;
			case 2:
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_3 [State_Mergemon_T_Select_Numb] = false;
				break;
			case 3:
				Singleton<DataManager>.Instance.gameData.Mergemon_Rune_Equiped_Locked_4 [State_Mergemon_T_Select_Numb] = false;
				break;
			}
		} else {
			switch (State_Rune_T_Top) {
			case 0:
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_1 [State_Rune_T_Select_Numb] = false;
				break;
			case 1:
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_2 [State_Rune_T_Select_Numb] = false;
				break;
			case 2:
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_3 [State_Rune_T_Select_Numb] = false;
				break;
			case 3:
				Singleton<DataManager>.Instance.gameData.Inven_Rune_Locked_Type_4 [State_Rune_T_Select_Numb] = false;
				break;
			}
		}
		PlayerData_Save();
		SetUI_Just_Rune ();
	}
	/// <summary>
	/// Only when LV has reached Unlock_Lv_Manager's LV_1_LAB_BTN does it switch to screen 1 with
	/// trainer tab 0 and lab tab 0. Below that level it does nothing, with no sound.
	/// </summary>
	void tounlock_team_inven()
	{
		if (LV >= Unlock_Lv_Manager.instance.LV_1_LAB_BTN) {
			State_UI = 1;
			State_UI_TRAINER = 0;
			State_UI_TRAINER_1_Lab = 0;
			SetUI ();
			EffectManager_Click.instance.AudioPlay_Click (0);
		}

	}
	void select_mergemon_warehouse(int numb_)
	{
		State_UI_MERGEMON_WAREHOUSE = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void toselect_skin(int numb_)
	{
		State_Skin_T_Select_Numb = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_trainer_top(int numb_)
	{
		State_UI_TRAINER = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_trainer_top_1_Lab(int numb_)
	{
		State_UI_TRAINER_1_Lab = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_trainer_top_4_Lab(int numb_)
	{
		State_UI_TRAINER_4_Lab_Rush = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	/// <summary>
	/// Entering tab 1 resets the mix state before the redraw. Entering tab 0 clears the red icon
	/// for the skin tab already stored in State_UI_SKIN_1_Skin, one-based.
	/// </summary>
	void select_skin_top(int numb_)
	{
		State_UI_SKIN = numb_;
		if (numb_ == 1)
			toreset_skin_mix();
		SetUI ();
		if (numb_ == 0) {
			DataBaseScript.instance.Set_RedIcon_Skin (State_UI_SKIN_1_Skin + 1, 0);
		}
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_skin_top_1_skin(int numb_)
	{
		State_UI_SKIN_1_Skin = numb_;
		SetUI ();
		DataBaseScript.instance.Set_RedIcon_Skin (numb_ + 1, 0);
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	/// <summary>
	/// Changing the star tab resets the mix and sets the mix tab back to 0, so the redraw starts
	/// from the first mix tab.
	/// </summary>
	void select_skin_top_2_skin_star(int numb_)
	{
		toreset_skin_mix();
		State_UI_SKIN_2_star = numb_;
		State_UI_SKIN_2_mix = 0;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_skin_top_2_skin_mix(int numb_)
	{
		toreset_skin_mix();
		State_UI_SKIN_2_mix = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void select_quest_middle_1_level(int numb_)
	{
		State_UI_QUEST_1_MIDDLE = numb_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	/// <summary>
	/// Only index 0 has an effect. It opens screen 4 at book tab 2 with mergemon 12 selected.
	/// </summary>
	public void ToPlus_Btn(int index_)
	{
		if (index_ == 0) {
			State_UI = 4;
			Selected_Mergemon_Book_Index = 12;
			State_UI_BOOK = 2;
			SetUI ();
			EffectManager_Click.instance.AudioPlay_Click (0);
		}
	}
	/// <summary>
	/// select_book_top sets book tab 2, redraws and plays a click itself, and this method then
	/// plays a second click.
	/// </summary>
	void toinfor_book(int index_)
	{
		Selected_Mergemon_Book_Index = index_;
		select_book_top (2);
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	/// <summary>
	/// Moves the shown book entry back by one before the redraw. toright_book_mm moves it forward
	/// the same way.
	/// </summary>
	void toleft_book_mm ()
	{
		Selected_Mergemon_Book_Index--;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void toright_book_mm ()
	{
		Selected_Mergemon_Book_Index++;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void tostar_book_mm (int star_)
	{
		Selected_Mergemon_Book_Index_Star = star_;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	/// <summary>
	/// Adds the book reward GEM for mergemon index_ and marks MergeMon_Book_Reward[index_] as
	/// claimed before saving. togetgem_book_skin does the same with the trainer table and
	/// Trainer_Book_Reward.
	/// </summary>
	void togetgem_book(int index_)
	{
		int reward_value = DataBaseScript.instance.Get_Gem_Book_by_mm_index (index_);
		GEM += reward_value;
		Singleton<DataManager>.Instance.gameData.MergeMon_Book_Reward [index_] = true;
		PlayerData_Save ();
		SetUI ();
		EffectManager.instance.SystemMessage_Gem ("+" + reward_value, 0);
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void togetgem_book_skin(int index_)
	{
		int reward_value = DataBaseScript.instance.Get_Gem_Book_by_Trainer_index (index_);
		GEM += reward_value;
		Singleton<DataManager>.Instance.gameData.Trainer_Book_Reward [index_] = true;
		PlayerData_Save ();
		SetUI ();
		EffectManager.instance.SystemMessage_Gem ("+" + reward_value, 0);
		EffectManager_Click.instance.AudioPlay_Click (0);
	}

	/// <summary>
	/// Converts one owned copy of the mergemon shown in the book into SOULSTONE, based on its
	/// rarity. It does nothing when the owned count is 0. Owning 3 copies leaves 2 after the call,
	/// plus the Get_Soul_By_Rare amount for its MM_RARE.
	/// </summary>
	void toconversion()
	{
		if (Singleton<DataManager>.Instance.gameData.MergeMon_Have [Selected_Mergemon_Book_Index] > 0) {
			int mm_rare = DataTableManager.Instance.refMergemon [Selected_Mergemon_Book_Index].MM_RARE;
			int reward_soul = DataBaseScript.instance.Get_Soul_By_Rare (mm_rare);
			Singleton<DataManager>.Instance.gameData.MergeMon_Have [Selected_Mergemon_Book_Index] --;
			SOULSTONE += reward_soul;
			PlayerData_Save ();
			SetUI ();
			UIEF_W_Script.instance.Make_UI_Effect (0);
			EffectManager_Click.instance.AudioPlay_Click (0);
			EffectManager.instance.SystemMessage_Soulstone ("+" + reward_soul, 0);
		}
	}
}
