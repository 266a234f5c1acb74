/*
 * Keeps the lobby's normal merge-monster slots and switches which lobby panels and tabs are
 * visible. Index_MM_Normal holds one tier per slot, with 0 meaning empty: Make_Merge_Mon_Tier_11th
 * fills the first empty slot, spawns its object and saves, and Des_Mergemon returns a slot to 0.
 * The UI methods set one or more State_* indices and then call SetUI, which shows exactly one
 * panel per group, grays every tab sprite and paints the selected one orange. SetUI then refreshes
 * dependent views, including SetUI_Battle_Tower, which fills the tower floor view from the
 * refAdv_4 table.
 */
using JsonFx.Json;
using UnityEngine;

public partial class GameScript_Lobby_MMS : MonoBehaviour
{
	public void Make_Merge_Mon_Tier_11th(int outtier, Vector3 pos_start_, Vector3 pos_end_, bool passive_on_)
	{
		// The slot is reserved by writing the tier before Instantiate. If no slot holds 0,
		// Empty_Index_MM returns 0.
		int Empty_Numb = Empty_Index_MM();
		Index_MM_Normal[Empty_Numb] = outtier;
		// The prefab is chosen by tier and spawned at pos_start_. The same slot number indexes
		// Index_MM_Normal and OB_MM_Normal_Merge, so the two arrays stay paired.
		OB_MM_Normal_Merge[Empty_Numb] = Object.Instantiate(ItemManager.instance.OB_Merge_Mon[outtier], pos_start_, base.transform.rotation) as GameObject;
		// The spawned object learns its slot number before it gets its target position.
		// DontRequireReceiver means a prefab without these handlers raises no error.
		OB_MM_Normal_Merge[Empty_Numb].SendMessage("Set_Index", Empty_Numb, SendMessageOptions.DontRequireReceiver);
		OB_MM_Normal_Merge[Empty_Numb].SendMessage("SetPos_Vec3", pos_end_, SendMessageOptions.DontRequireReceiver);
		if (passive_on_)
		{
			OB_MM_Normal_Merge[Empty_Numb].SendMessage("Set_P_Mix", SendMessageOptions.DontRequireReceiver);
		}
		// This counter is kept apart from Check_Number_Normal_Mergemon, which recounts the
		// non-zero slots. The two agree only while every fill and clear goes through this method
		// and Des_Mergemon.
		NOW_MERGEMON_NORMAL++;
		// The first time a tier is made, its discovery flag is set and a popup is spawned with the
		// data pair {tier, 1}. Later makes of the same tier skip the popup.
		if (!Singleton<DataManager>.Instance.gameData.MergeMon_Bool[outtier])
		{
			Singleton<DataManager>.Instance.gameData.MergeMon_Bool[outtier] = true;
			GameObject popup_OB = Object.Instantiate(EffectManager.instance.OB_GET_Mergemon);
			popup_OB.SendMessage("GetMergemonData", new int[2] { outtier, 1 }, SendMessageOptions.DontRequireReceiver);
			popup_OB.SendMessage("set_new", SendMessageOptions.DontRequireReceiver);
		}
		// Saving last persists both the slot assignment and any new discovery flag.
		PlayerData_Save();
	}

	/// <summary>
	/// Clears only the slot bookkeeping: tier 0 marks the slot free for Empty_Index_MM and the
	/// count. The GameObject reference in OB_MM_Normal_Merge is left as it is.
	/// </summary>
	public void Des_Mergemon(int index_mm_)
	{
		Index_MM_Normal[index_mm_] = 0;
		Pos_MM_Normal[index_mm_] = new Vector3(0f, 0f, 0f);
		NOW_MERGEMON_NORMAL--;
	}

	/// <summary>
	/// Records the slot's current position in Pos_MM_Normal. Des_Mergemon later zeroes this entry
	/// again.
	/// </summary>
	public void Set_Pos_Mergemon(int index_mm_, Vector3 pos_in)
	{
		Pos_MM_Normal[index_mm_] = pos_in;
	}

	/// <summary>
	/// Compares the capacity against a fresh count of filled slots, not against
	/// NOW_MERGEMON_NORMAL. With a MAX_MERGEMON_NORMAL of 10, nine filled slots return true and ten
	/// return false.
	/// </summary>
	public bool Can_Possible_Make()
	{
		int filled_count = Check_Number_Normal_Mergemon();
		if (MAX_MERGEMON_NORMAL > filled_count)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Any non-zero tier counts as filled, so an array of {3,0,5,0} gives 2.
	/// </summary>
	public int Check_Number_Normal_Mergemon()
	{
		int filled_count = 0;
		for (int i = 0; i < Index_MM_Normal.Length; i++)
		{
			if (Index_MM_Normal[i] != 0)
			{
				filled_count++;
			}
		}
		return filled_count;
	}

	/// <summary>
	/// Returns the lowest index whose tier is 0. The loop keeps running after a match, but found_
	/// stops later matches from replacing it, so {3,0,5,0} gives 1.
	/// </summary>
	public int Empty_Index_MM()
	{
		int result = 0;
		bool found_ = false;
		for (int i = 0; i < Index_MM_Normal.Length; i++)
		{
			if (!found_ && Index_MM_Normal[i] == 0)
			{
				result = i;
				found_ = true;
			}
		}
		return result;
	}

	/// <summary>
	/// State 0 makes UI_ALL[0] the only visible root panel. The click sound plays and the
	/// monster-change check runs after the panels are redrawn.
	/// </summary>
	public void CloseUI()
	{
		State_All = 0;
		SetUI();
		EffectManager_Click.instance.AudioPlay_Click(0);
		Check_Changed_Monster();
	}

	/// <summary>
	/// Shows the in-game UI root without changing which inventory tab is selected.
	/// </summary>
	public void OpenUI()
	{
		State_All = (int)UI_TYPE.IG_UI;
		SetUI();
	}

	/// <summary>
	/// Ignored entirely while UI_ACTIVE is false, so neither the state nor the sound changes.
	/// </summary>
	public void Select_Bot(int bot_numb_)
	{
		if (UI_ACTIVE)
		{
			State_UI = bot_numb_;
			if (State_UI == (int)INVEN_TYPE.IG_MERGEMON)
			{
				// Top views 2, 3 and 4 all fall back to MM_VIEW when the merge-monster tab is
				// picked again. Any other top view is kept.
				if (State_Mergemon_T_Top == 2)
				{
					State_Mergemon_T_Top = (int)MergemonTeamMiddle.MM_VIEW;
				}
				else if (State_Mergemon_T_Top == 3)
				{
					State_Mergemon_T_Top = (int)MergemonTeamMiddle.MM_VIEW;
				}
				else if (State_Mergemon_T_Top == 4)
				{
					State_Mergemon_T_Top = (int)MergemonTeamMiddle.MM_VIEW;
				}
				// Resets to team 0 and selects that team's entry in Index_MM_Rare. MM_ELEMENTAL is
				// 1-based while the inventory tab is 0-based, so elemental 3 opens inventory tab
				// 2.
				State_Mergemon_T_Team = 0;
				State_Mergemon_T_Select_Numb = Index_MM_Rare[State_Mergemon_T_Team];
				State_Mergemon_T_Select_Inven = DataTableManager.Instance.refMergemon[State_Mergemon_T_Select_Numb].MM_ELEMENTAL - 1;
			}
			State_All = (int)UI_TYPE.IG_UI;
			SetUI();
			// Opening tab 2 with skin sub-tab 0 clears the red icon for the shown skin entry. That
			// entry is passed as State_UI_SKIN_1_Skin + 1.
			if (State_UI == 2 && State_UI_SKIN == 0)
			{
				DataBaseScript.instance.Set_RedIcon_Skin(State_UI_SKIN_1_Skin + 1, 0);
			}
			EffectManager_Click.instance.AudioPlay_Click(0);
		}
	}

	/// <summary>
	/// Opens the merge-monster view directly for team numb_ with fixed selection values, then
	/// redraws. Unlike Select_Bot, there is no UI_ACTIVE check.
	/// </summary>
	public void Open_Monster_Inven(int numb_)
	{
		State_All = (int)UI_TYPE.IG_UI;
		State_UI = (int)INVEN_TYPE.IG_MERGEMON;
		State_Mergemon_T_Top = (int)MergemonTeamMiddle.MM_VIEW;
		State_Mergemon_T_Team = numb_;
		State_Mergemon_T_Select_Numb = 12;
		State_Mergemon_T_Select_Inven = 0;
		SetUI();
		EffectManager_Click.instance.AudioPlay_Click(0);
	}

	/// <summary>
	/// Values 0 to 3 each pick one of the four rune inventory arrays and send SETUI to every entry
	/// in it. Any other value matches no case and does nothing.
	/// </summary>
	public void SetUI_Rune_Inven_Onoff(int numb_)
	{
		switch (numb_)
		{
		case 0:
		{
			for (int j = 0; j < All_Rune_Inven_1.Length; j++)
			{
				All_Rune_Inven_1[j].SendMessage("SETUI", SendMessageOptions.DontRequireReceiver);
			}
			break;
		}
		case 1:
		{
			for (int i = 0; i < All_Rune_Inven_2.Length; i++)
			{
				All_Rune_Inven_2[i].SendMessage("SETUI", SendMessageOptions.DontRequireReceiver);
			}
			break;
		}
		case 2:
		{
			for (int k = 0; k < All_Rune_Inven_3.Length; k++)
			{
				All_Rune_Inven_3[k].SendMessage("SETUI", SendMessageOptions.DontRequireReceiver);
			}
			break;
		}
		case 3:
		{
			for (int l = 0; l < All_Rune_Inven_4.Length; l++)
			{
				All_Rune_Inven_4[l].SendMessage("SETUI", SendMessageOptions.DontRequireReceiver);
			}
			break;
		}
		}
	}

	/// <summary>
	/// A lighter refresh than SetUI: it switches only the rune popup and redraws the rune inventory
	/// of the current top rune tab. All other panels are left untouched.
	/// </summary>
	public void SetUI_Just_Rune()
	{
		for (int i = 0; i < UI_INVEN_RUNE_POPUP.Length; i++)
		{
			UI_INVEN_RUNE_POPUP[i].SetActive(false);
		}
		UI_INVEN_RUNE_POPUP[State_Rune_T_Select_Popup].SetActive(true);
		CheckUI_Rune();
		SetUI_Rune_Inven_Onoff(State_Rune_T_Top);
	}

	/// <summary>
	/// Every group follows the same pattern: hide all, then show the entry at the group's State
	/// index. Each index must lie within its array's length or the indexing throws.
	/// </summary>
	public void SetUI()
	{
		for (int i = 0; i < UI_ALL.Length; i++)
		{
			UI_ALL[i].SetActive(false);
		}
		UI_ALL[State_All].SetActive(true);
		for (int j = 0; j < UI_INVEN.Length; j++)
		{
			UI_INVEN[j].SetActive(false);
		}
		UI_INVEN[State_UI].SetActive(true);
		// The loop bound comes from UI_INVEN_RUNE, so Sprite_Btn_Rune_Selected_Type_Middle and
		// Rune_Selected_Type_Top must be at least as long.
		for (int k = 0; k < UI_INVEN_RUNE.Length; k++)
		{
			UI_INVEN_RUNE[k].SetActive(false);
			Sprite_Btn_Rune_Selected_Type_Middle[k].color = Color.gray;
			Rune_Selected_Type_Top[k].SetActive(false);
		}
		UI_INVEN_RUNE[State_Rune_T_Top].SetActive(true);
		Sprite_Btn_Rune_Selected_Type_Middle[State_Rune_T_Top].color = DataBaseScript.instance.Get_Color_Orange();
		Rune_Selected_Type_Top[State_Rune_T_Top].SetActive(true);
		for (int l = 0; l < UI_INVEN_RUNE_POPUP.Length; l++)
		{
			UI_INVEN_RUNE_POPUP[l].SetActive(false);
		}
		UI_INVEN_RUNE_POPUP[State_Rune_T_Select_Popup].SetActive(true);
		// From here on, each UI_ array is paired with a SPRITE_ array indexed by the same i. A
		// sprite array shorter than its panel array throws.
		for (int m = 0; m < UI_INVEN_MERGEMON_WAREHOUSE.Length; m++)
		{
			UI_INVEN_MERGEMON_WAREHOUSE[m].SetActive(false);
			SPRITE_INVEN_MERGEMON_WAREHOUSE[m].color = Color.gray;
		}
		UI_INVEN_MERGEMON_WAREHOUSE[State_UI_MERGEMON_WAREHOUSE].SetActive(true);
		SPRITE_INVEN_MERGEMON_WAREHOUSE[State_UI_MERGEMON_WAREHOUSE].color = DataBaseScript.instance.Get_Color_Orange();
		for (int n = 0; n < UI_INVEN_TRAINER.Length; n++)
		{
			UI_INVEN_TRAINER[n].SetActive(false);
			SPRITE_INVEN_TRAINER[n].color = Color.gray;
		}
		UI_INVEN_TRAINER[State_UI_TRAINER].SetActive(true);
		SPRITE_INVEN_TRAINER[State_UI_TRAINER].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_TRAINER_1_Lab.Length; i++)
		{
			UI_INVEN_TRAINER_1_Lab[i].SetActive(false);
			SPRITE_INVEN_TRAINER_1_Lab[i].color = Color.gray;
		}
		UI_INVEN_TRAINER_1_Lab[State_UI_TRAINER_1_Lab].SetActive(true);
		SPRITE_INVEN_TRAINER_1_Lab[State_UI_TRAINER_1_Lab].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_TRAINER_4_Lab_Rush.Length; i++)
		{
			UI_INVEN_TRAINER_4_Lab_Rush[i].SetActive(false);
			SPRITE_INVEN_TRAINER_4_Lab_Rush[i].color = Color.gray;
		}
		UI_INVEN_TRAINER_4_Lab_Rush[State_UI_TRAINER_4_Lab_Rush].SetActive(true);
		SPRITE_INVEN_TRAINER_4_Lab_Rush[State_UI_TRAINER_4_Lab_Rush].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_SKIN.Length; i++)
		{
			UI_INVEN_SKIN[i].SetActive(false);
			SPRITE_INVEN_SKIN[i].color = Color.gray;
		}
		UI_INVEN_SKIN[State_UI_SKIN].SetActive(true);
		SPRITE_INVEN_SKIN[State_UI_SKIN].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_SKIN_1_Skin.Length; i++)
		{
			UI_INVEN_SKIN_1_Skin[i].SetActive(false);
			SPRITE_INVEN_SKIN_1_Skin[i].color = Color.gray;
		}
		UI_INVEN_SKIN_1_Skin[State_UI_SKIN_1_Skin].SetActive(true);
		SPRITE_INVEN_SKIN_1_Skin[State_UI_SKIN_1_Skin].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_SKIN_2_mix.Length; i++)
		{
			UI_INVEN_SKIN_2_mix[i].SetActive(false);
			SPRITE_INVEN_SKIN_2_mix[i].color = Color.gray;
		}
		UI_INVEN_SKIN_2_mix[State_UI_SKIN_2_mix].SetActive(true);
		SPRITE_INVEN_SKIN_2_mix[State_UI_SKIN_2_mix].color = DataBaseScript.instance.Get_Color_Orange();
		// The star row has tab sprites but no panels, so only its colors change.
		for (int i = 0; i < SPRITE_INVEN_SKIN_2_star.Length; i++)
		{
			SPRITE_INVEN_SKIN_2_star[i].color = Color.gray;
		}
		SPRITE_INVEN_SKIN_2_star[State_UI_SKIN_2_star].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_OPTION.Length; i++)
		{
			UI_INVEN_OPTION[i].SetActive(false);
			SPRITE_INVEN_OPTION[i].color = Color.gray;
		}
		UI_INVEN_OPTION[State_UI_OPTION].SetActive(true);
		SPRITE_INVEN_OPTION[State_UI_OPTION].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_INFOR.Length; i++)
		{
			UI_INVEN_INFOR[i].SetActive(false);
			SPRITE_INVEN_INFOR[i].color = Color.gray;
		}
		UI_INVEN_INFOR[State_UI_INFOR].SetActive(true);
		SPRITE_INVEN_INFOR[State_UI_INFOR].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_BATTLE.Length; i++)
		{
			UI_INVEN_BATTLE[i].SetActive(false);
			SPRITE_INVEN_BATTLE[i].color = Color.gray;
		}
		UI_INVEN_BATTLE[State_UI_BATTLE].SetActive(true);
		SPRITE_INVEN_BATTLE[State_UI_BATTLE].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_BATTLE_1_MIDDLE.Length; i++)
		{
			UI_INVEN_BATTLE_1_MIDDLE[i].SetActive(false);
			SPRITE_INVEN_BATTLE_1_MIDDLE[i].color = Color.gray;
		}
		UI_INVEN_BATTLE_1_MIDDLE[State_UI_BATTLE_1_MIDDLE].SetActive(true);
		SPRITE_INVEN_BATTLE_1_MIDDLE[State_UI_BATTLE_1_MIDDLE].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_BATTLE_2_MIDDLE.Length; i++)
		{
			UI_INVEN_BATTLE_2_MIDDLE[i].SetActive(false);
			SPRITE_INVEN_BATTLE_2_MIDDLE[i].color = Color.gray;
		}
		UI_INVEN_BATTLE_2_MIDDLE[State_UI_BATTLE_2_MIDDLE].SetActive(true);
		SPRITE_INVEN_BATTLE_2_MIDDLE[State_UI_BATTLE_2_MIDDLE].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_BATTLE_3_MIDDLE.Length; i++)
		{
			UI_INVEN_BATTLE_3_MIDDLE[i].SetActive(false);
			SPRITE_INVEN_BATTLE_3_MIDDLE[i].color = Color.gray;
		}
		UI_INVEN_BATTLE_3_MIDDLE[State_UI_BATTLE_3_MIDDLE].SetActive(true);
		SPRITE_INVEN_BATTLE_3_MIDDLE[State_UI_BATTLE_3_MIDDLE].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_BATTLE_5_MIDDLE.Length; i++)
		{
			UI_INVEN_BATTLE_5_MIDDLE[i].SetActive(false);
			SPRITE_INVEN_BATTLE_5_MIDDLE[i].color = Color.gray;
		}
		UI_INVEN_BATTLE_5_MIDDLE[State_UI_BATTLE_5_MIDDLE].SetActive(true);
		SPRITE_INVEN_BATTLE_5_MIDDLE[State_UI_BATTLE_5_MIDDLE].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_SHOP.Length; i++)
		{
			UI_INVEN_SHOP[i].SetActive(false);
			SPRITE_INVEN_SHOP[i].color = Color.gray;
		}
		UI_INVEN_SHOP[State_UI_SHOP].SetActive(true);
		SPRITE_INVEN_SHOP[State_UI_SHOP].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_SHOP_1_GEMSHOP.Length; i++)
		{
			UI_INVEN_SHOP_1_GEMSHOP[i].SetActive(false);
			SPRITE_INVEN_SHOP_1_GEMSHOP[i].color = Color.gray;
		}
		UI_INVEN_SHOP_1_GEMSHOP[State_UI_SHOP_1_GEMSHOP].SetActive(true);
		SPRITE_INVEN_SHOP_1_GEMSHOP[State_UI_SHOP_1_GEMSHOP].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_SHOP_2_ITEMSHOP.Length; i++)
		{
			UI_INVEN_SHOP_2_ITEMSHOP[i].SetActive(false);
			SPRITE_INVEN_SHOP_2_ITEMSHOP[i].color = Color.gray;
		}
		UI_INVEN_SHOP_2_ITEMSHOP[State_UI_SHOP_2_ITEMSHOP].SetActive(true);
		SPRITE_INVEN_SHOP_2_ITEMSHOP[State_UI_SHOP_2_ITEMSHOP].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_SHOP_3_MM.Length; i++)
		{
			UI_INVEN_SHOP_3_MM[i].SetActive(false);
			SPRITE_INVEN_SHOP_3_MM[i].color = Color.gray;
		}
		UI_INVEN_SHOP_3_MM[State_UI_SHOP_3_MM].SetActive(true);
		SPRITE_INVEN_SHOP_3_MM[State_UI_SHOP_3_MM].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_SHOP_4_Mileage.Length; i++)
		{
			UI_INVEN_SHOP_4_Mileage[i].SetActive(false);
			SPRITE_INVEN_SHOP_4_Mileage[i].color = Color.gray;
		}
		UI_INVEN_SHOP_4_Mileage[State_UI_SHOP_4_Mileage].SetActive(true);
		SPRITE_INVEN_SHOP_4_Mileage[State_UI_SHOP_4_Mileage].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_QUEST.Length; i++)
		{
			UI_INVEN_QUEST[i].SetActive(false);
			SPRITE_INVEN_QUEST[i].color = Color.gray;
		}
		UI_INVEN_QUEST[State_UI_QUEST].SetActive(true);
		SPRITE_INVEN_QUEST[State_UI_QUEST].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_QUEST_1_MIDDLE.Length; i++)
		{
			UI_INVEN_QUEST_1_MIDDLE[i].SetActive(false);
			SPRITE_INVEN_QUEST_1_MIDDLE[i].color = Color.gray;
		}
		UI_INVEN_QUEST_1_MIDDLE[State_UI_QUEST_1_MIDDLE].SetActive(true);
		SPRITE_INVEN_QUEST_1_MIDDLE[State_UI_QUEST_1_MIDDLE].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_BOOK.Length; i++)
		{
			UI_INVEN_BOOK[i].SetActive(false);
			SPRITE_INVEN_BOOK[i].color = Color.gray;
		}
		UI_INVEN_BOOK[State_UI_BOOK].SetActive(true);
		SPRITE_INVEN_BOOK[State_UI_BOOK].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_BOOK_1_MIDDLE.Length; i++)
		{
			UI_INVEN_BOOK_1_MIDDLE[i].SetActive(false);
			SPRITE_INVEN_BOOK_1_MIDDLE[i].color = Color.gray;
		}
		UI_INVEN_BOOK_1_MIDDLE[State_UI_BOOK_1_MIDDLE].SetActive(true);
		SPRITE_INVEN_BOOK_1_MIDDLE[State_UI_BOOK_1_MIDDLE].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_BOOK_2_MIDDLE.Length; i++)
		{
			UI_INVEN_BOOK_2_MIDDLE[i].SetActive(false);
			SPRITE_INVEN_BOOK_2_MIDDLE[i].color = Color.gray;
		}
		UI_INVEN_BOOK_2_MIDDLE[State_UI_BOOK_2_MIDDLE].SetActive(true);
		SPRITE_INVEN_BOOK_2_MIDDLE[State_UI_BOOK_2_MIDDLE].color = DataBaseScript.instance.Get_Color_Orange();
		for (int i = 0; i < UI_INVEN_MERGEMON.Length; i++)
		{
			UI_INVEN_MERGEMON[i].SetActive(false);
			SPRITE_INVEN_MERGEMON[i].color = Color.gray;
		}
		UI_INVEN_MERGEMON[State_Mergemon_T_Top].SetActive(true);
		SPRITE_INVEN_MERGEMON[State_Mergemon_T_Top].color = DataBaseScript.instance.Get_Color_Orange();
		// Team selection has panels only and no tab sprites to color.
		for (int i = 0; i < UI_INVEN_MERGEMON_TEAM_SELECT.Length; i++)
		{
			UI_INVEN_MERGEMON_TEAM_SELECT[i].SetActive(false);
		}
		UI_INVEN_MERGEMON_TEAM_SELECT[State_Mergemon_T_Team].SetActive(true);
		for (int i = 0; i < UI_INVEN_MERGEMON_IN_INVEN.Length; i++)
		{
			UI_INVEN_MERGEMON_IN_INVEN[i].SetActive(false);
			SPRITE_INVEN_MERGEMON_IN_INVEN[i].color = Color.gray;
		}
		UI_INVEN_MERGEMON_IN_INVEN[State_Mergemon_T_Select_Inven].SetActive(true);
		SPRITE_INVEN_MERGEMON_IN_INVEN[State_Mergemon_T_Select_Inven].color = DataBaseScript.instance.Get_Color_Orange();
		// After visibility is set, the content refreshes run on every SetUI call, whatever tab is
		// open.
		CheckUI_Mergemon_Rare();
		CheckUI_Skin();
		SetUI_Material();
		CheckUI_Team_Mergemon();
		// The rune view is only refreshed when the merge-monster top view is 4.
		if (State_Mergemon_T_Top == 4)
		{
			CheckUI_Rune();
		}
		SetUI_Battle_Tower();
		Lobby_UI_Script.instance.Check_Red_Icon();
	}

	/// <summary>
	/// Every value here is read for the tower that State_UI_BATTLE_5_MIDDLE selects. The same index
	/// picks the difficulty string.
	/// </summary>
	public void SetUI_Battle_Tower()
	{
		// The label shows the raw stage number, even when it is 0 or less.
		Label_Tower_Label.text = DataBaseScript.instance.Get_String_Mode(4) + " " + NowStage_Tower[State_UI_BATTLE_5_MIDDLE];
		Label_Tower_Difficult.text = "" + DataBaseScript.instance.Get_String_Difficult(State_UI_BATTLE_5_MIDDLE);
		int floor_ = NowStage_Tower[State_UI_BATTLE_5_MIDDLE];
		// Only the table lookup is clamped: a stage of 0 reads floor 1's rewards.
		if (floor_ <= 0)
		{
			floor_ = 1;
		}
		int sTAGE_GETGOLD = DataTableManager.Instance.refAdv_4[floor_].STAGE_GETGOLD;
		int sTAGE_CRI_INDEX = DataTableManager.Instance.refAdv_4[floor_].STAGE_CRI_INDEX;
		int sTAGE_CRI_NUMB = DataTableManager.Instance.refAdv_4[floor_].STAGE_CRI_NUMB;
		int sTAGE_EGG_INDEX = DataTableManager.Instance.refAdv_4[floor_].STAGE_EGG_INDEX;
		int sTAGE_EGG_NUMB = DataTableManager.Instance.refAdv_4[floor_].STAGE_EGG_NUMB;
		// With 5 floors cleared, floors 1 to 5 show the cleared markers and the go button. Floor 6
		// is handled in the else branch.
		if (NowStage_Tower[State_UI_BATTLE_5_MIDDLE] <= NowCleared_Tower[State_UI_BATTLE_5_MIDDLE])
		{
			OB_CLEARED_TOWER[0].SetActive(true);
			OB_CLEARED_TOWER[1].SetActive(true);
			OB_TOWER_BTN_GO.SetActive(true);
			OB_TOWER_BTN_LOCK.SetActive(false);
		}
		else
		{
			OB_CLEARED_TOWER[0].SetActive(false);
			OB_CLEARED_TOWER[1].SetActive(false);
			// Only the floor right after the last cleared one is playable. With 5 cleared, floor 6
			// shows go, and floor 7 shows the lock.
			if (NowStage_Tower[State_UI_BATTLE_5_MIDDLE] == NowCleared_Tower[State_UI_BATTLE_5_MIDDLE] + 1)
			{
				OB_TOWER_BTN_GO.SetActive(true);
				OB_TOWER_BTN_LOCK.SetActive(false);
			}
			else
			{
				OB_TOWER_BTN_GO.SetActive(false);
				OB_TOWER_BTN_LOCK.SetActive(true);
			}
		}
		// No tickets only dims the go button to 0.3 alpha. It does not deactivate it.
		if (Ticket_Tower > 0)
		{
			Sprite_Tower_Btn_Go.alpha = 1f;
		}
		else
		{
			Sprite_Tower_Btn_Go.alpha = 0.3f;
		}
		// All three labels are written even when their reward is hidden below.
		Label_Get_Items_Tower_Reward[0].text = "+" + DataBaseScript.instance.Get_String_Number_Gold(sTAGE_GETGOLD);
		Label_Get_Items_Tower_Reward[1].text = "+" + sTAGE_CRI_NUMB;
		Label_Get_Items_Tower_Reward[2].text = "+" + sTAGE_EGG_NUMB;
		// Reward slots are hidden first and then shown only for amounts above 0. A floor with no
		// eggs leaves slot 2 hidden.
		for (int i = 0; i < Ob_Get_Items_Tower_Reward.Length; i++)
		{
			Ob_Get_Items_Tower_Reward[i].SetActive(false);
		}
		if (sTAGE_GETGOLD > 0)
		{
			Ob_Get_Items_Tower_Reward[0].SetActive(true);
		}
		if (sTAGE_CRI_NUMB > 0)
		{
			Ob_Get_Items_Tower_Reward[1].SetActive(true);
		}
		if (sTAGE_EGG_NUMB > 0)
		{
			Ob_Get_Items_Tower_Reward[2].SetActive(true);
		}
		// Slot 1 takes its sprite and its four colors from the star color of the CRI index.
		Sprite_Get_Items_Tower_Reward[1].spriteName = "IMG_CRI_" + sTAGE_CRI_INDEX;
		Sprite_Get_Items_Tower_Reward_Flame_Bg[1].color = DataBaseScript.instance.Get_Color_By_Star(sTAGE_CRI_INDEX);
		Sprite_Get_Items_Tower_Reward_Flame_Round[1].color = DataBaseScript.instance.Get_Color_By_Star(sTAGE_CRI_INDEX);
		Sprite_Glow_Ani_Tower_Reward[1].color = DataBaseScript.instance.Get_Color_By_Star(sTAGE_CRI_INDEX);
		Label_Get_Items_Tower_Reward[1].color = DataBaseScript.instance.Get_Color_By_Star(sTAGE_CRI_INDEX);
		// Slot 2 takes its sprite and its four colors from the elemental color of the egg index.
		// Slot 0's sprite is never changed.
		Sprite_Get_Items_Tower_Reward[2].spriteName = "Egg_" + sTAGE_EGG_INDEX;
		Sprite_Get_Items_Tower_Reward_Flame_Bg[2].color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(sTAGE_EGG_INDEX);
		Sprite_Get_Items_Tower_Reward_Flame_Round[2].color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(sTAGE_EGG_INDEX);
		Sprite_Glow_Ani_Tower_Reward[2].color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(sTAGE_EGG_INDEX);
		Label_Get_Items_Tower_Reward[2].color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(sTAGE_EGG_INDEX);
		// The left arrow appears only above floor 1.
		if (1 < NowStage_Tower[State_UI_BATTLE_5_MIDDLE])
		{
			OB_TOWER_BTN_LEFT.SetActive(true);
		}
		else
		{
			OB_TOWER_BTN_LEFT.SetActive(false);
		}
		// The right arrow appears only below MAX_TOWER_FLOOR. This matches the clamp at the lower
		// end.
		if (DataBaseScript.instance.MAX_TOWER_FLOOR > NowStage_Tower[State_UI_BATTLE_5_MIDDLE])
		{
			OB_TOWER_BTN_RIGHT.SetActive(true);
		}
		else
		{
			OB_TOWER_BTN_RIGHT.SetActive(false);
		}
	}
}
