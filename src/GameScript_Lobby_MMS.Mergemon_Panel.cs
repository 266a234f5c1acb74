/*
 * Drives the lobby panel for rare monsters and their six-slot team, plus the handlers behind its
 * buttons. CheckUI_Mergemon_Rare rebuilds every view from the saved game data and the monster
 * table: the team slots, the selected-monster pane, the upgrade pane and the evolution pane. The
 * action handlers all follow one order. They check a cost against the matching currency, change
 * the shared gameData through Singleton<DataManager>, call PlayerData_Save, then redraw through
 * SetUI or CloseUI. Shared state lives in Index_MM_Rare (monster index per team slot, 0 for
 * empty), State_Mergemon_T_Select_Numb (selected monster, 0 for none) and State_Mergemon_T_Team
 * (the team slot being edited).
 */
using UnityEngine;

public partial class GameScript_Lobby_MMS : MonoBehaviour {
	
	/// <summary>
	/// Redraws the whole rare-monster panel from current data. It draws the team row first, then
	/// fills the detail panes for State_Mergemon_T_Select_Numb. It does nothing to the detail panes
	/// when that index is 0.
	/// </summary>
	public void CheckUI_Mergemon_Rare(){
		// The team power total is computed once and shown through the gold-number formatter,
		// because it is a double.
		double Total = DataBaseScript.instance.Check_Now_Team_Power ();
		TEAM_Label_Team_Power.text = "" + DataBaseScript.instance.Get_String_Number_Gold (Total);
		for (int i=0; i<6; i++) {
			int mon_index = Index_MM_Rare [i];
			// The grade is read before the zero check, so an empty slot reads MergeMon_Grade[0].
			// That value is then sent with the SetStar message in the empty branch.
			int Star_ = Singleton<DataManager>.Instance.gameData.MergeMon_Grade [mon_index];
			if (mon_index != 0) {
				int Rare_ = DataTableManager.Instance.refMergemon[mon_index].MM_RARE;
				TEAM_Label_Lv_Rare_MM [i].text = "Lv." + Singleton<DataManager>.Instance.gameData.MergeMon_Lv [mon_index];
				{//------------plus
					// The plus label shows the summed plus levels as "+N" and is blanked when the
					// sum is 0. For example, a total of 3 shows "+3".
					TEAM_Label_Plus_Rare_MM[i].text = "+" + DataBaseScript.instance.Get_Plus_All(mon_index);
					if (DataBaseScript.instance.Get_Plus_All(mon_index) == 0) {
						TEAM_Label_Plus_Rare_MM[i].text = "";
					}
				}//------------end plus
				// The rarity picks which message name the star object receives, and the grade goes
				// along as its argument. DontRequireReceiver keeps Unity from logging an error
				// when no component handles that message.
				string star_send_ = DataBaseScript.instance.Get_String_Star_Send (Rare_);
				TEAM_OB_STAR [i].SendMessage (star_send_, Star_, SendMessageOptions.DontRequireReceiver);
				TEAM_SPRITE_MERGEMON [i].enabled = true;
				TEAM_SPRITE_MERGEMON [i].spriteName = DataBaseScript.instance.Get_String_Mergemon_Sprite_Name (mon_index, Star_);
				TEAM_SPRITE_FLAME[i].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index (mon_index);
				TEAM_SPRITE_FLAME_ROUND[i].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index (mon_index);
			} else {
				// An empty slot blanks both labels, shows the placeholder sprite "mm_0" and resets
				// both frames to white.
				TEAM_Label_Lv_Rare_MM [i].text = "";
				TEAM_Label_Plus_Rare_MM[i].text = "";
				TEAM_OB_STAR [i].SendMessage ("SetStar", Star_, SendMessageOptions.DontRequireReceiver);
				TEAM_SPRITE_MERGEMON [i].enabled = true;
				TEAM_SPRITE_MERGEMON [i].spriteName = "mm_0";
				TEAM_SPRITE_FLAME[i].color = Color.white;
				TEAM_SPRITE_FLAME_ROUND[i].color = Color.white;
			}
		}

		CheckUI_Mergemon_CloseUI ();
		// Copies the selection into the *_Selected_Rare_Mergemon fields. With no selection (index
		// 0), rarity and element fall back to 1 instead of reading the table.
		Index_Selected_Rare_Mergemon = State_Mergemon_T_Select_Numb;
		Star_Selected_Rare_Mergemon = Singleton<DataManager>.Instance.gameData.MergeMon_Grade [Index_Selected_Rare_Mergemon];
		if (Index_Selected_Rare_Mergemon != 0) {
			Rare_Selected_Rare_Mergemon = DataTableManager.Instance.refMergemon [Index_Selected_Rare_Mergemon].MM_RARE;
			Elemental_Selected_Rare_Mergemon = DataTableManager.Instance.refMergemon [Index_Selected_Rare_Mergemon].MM_ELEMENTAL;
		} else {
			Rare_Selected_Rare_Mergemon = 1;
			Elemental_Selected_Rare_Mergemon = 1;
		}

		int Mon_Index_ = State_Mergemon_T_Select_Numb;
		int Lv_ = Singleton<DataManager>.Instance.gameData.MergeMon_Lv [Mon_Index_];
		int Grade_ = Singleton<DataManager>.Instance.gameData.MergeMon_Grade [Mon_Index_];
		// The level-up price is computed here even for index 0, but it is only used in the equip
		// and level-up branch further down.
		double Price_Lvup_ = DataBaseScript.instance.Get_Price_Lvup_Mergemon_Rare (Lv_);
		// Nothing is selected, so every field and button in the selected pane is hidden or
		// blanked. The upgrade and evolution panes keep whatever they last showed.
		if (State_Mergemon_T_Select_Numb == 0) {
			//-----selected
			SELECTED_SPRITE_MERGEMON.enabled = false;
			SELECTED_SPRITE_FLAME [0].color = Color.gray;
			SELECTED_SPRITE_FLAME [1].color = Color.gray;
			SELECTED_OB_STAR.SetActive (false);
			SELECTED_Label_Lv_Rare_MM.text = "";
			SELECTED_Label_Plus_Rare_MM.text = "";
			SELECTED_Label_NAME.text = "";
			SELECTED_Label_RARE.text = "";
			SELECTED_Label_DAMAGE.text = "";
			SELECTED_Label_HP.text = "";
			SELECTED_Label_DEFENSE.text = "";
			SELECTED_Label_TYPE.text = "";
			SELECTED_Label_ELEMENTAL.text = "";
			SELECTED_Sprite_ELEMENTAL.enabled = false;
			SELECTED_Label_SKILL.text = "";
			SELECTED_BTN_EQUIP.SetActive (false);
			SELECTED_BTN_EQUIPED.SetActive (false);
			SELECTED_BTN_UNEQUIP.SetActive (false);
			SELECTED_BTN_LVUP.SetActive (false);
			SELECTED_BTN_MAXLV.SetActive (false);
			SELECTED_BTN_UPGRADE.SetActive (false);
			SELECTED_BTN_TOLOCK.SetActive (false);
			SELECTED_BTN_TOUNLOCK.SetActive (false);
			SELECTED_OB_MERGEMON_LOCK.SetActive (false);
			//---------------selected
		} else {

		//------------------------SELECTED
		int Type = DataTableManager.Instance.refMergemon [State_Mergemon_T_Select_Numb].MM_TYPE;
		// All of these come from the table row for the selected monster, except Star, which is the
		// saved grade.
		int Elemental = DataTableManager.Instance.refMergemon [State_Mergemon_T_Select_Numb].MM_ELEMENTAL;
		int Rare = DataTableManager.Instance.refMergemon [State_Mergemon_T_Select_Numb].MM_RARE;
		int Star = Singleton<DataManager>.Instance.gameData.MergeMon_Grade [State_Mergemon_T_Select_Numb];
		int Skill = DataTableManager.Instance.refMergemon [State_Mergemon_T_Select_Numb].MM_SP1_INDEX;
		int Skill_Per = DataTableManager.Instance.refMergemon [State_Mergemon_T_Select_Numb].MM_SP1_PERSENT;
		int Skill_Value = DataTableManager.Instance.refMergemon [State_Mergemon_T_Select_Numb].MM_SP1_VALUE;
			
		SELECTED_SPRITE_MERGEMON.enabled = true;
		SELECTED_SPRITE_MERGEMON.spriteName = DataBaseScript.instance.Get_String_Mergemon_Sprite_Name (State_Mergemon_T_Select_Numb, Star);
		// When MergeMon_Bool is false, the sprite is tinted black and the lock overlay object is
		// shown. Otherwise the sprite is drawn in normal colour.
		if (Singleton<DataManager>.Instance.gameData.MergeMon_Bool [State_Mergemon_T_Select_Numb]) {
			SELECTED_SPRITE_MERGEMON.color = Color.white;
			SELECTED_OB_MERGEMON_LOCK.SetActive (false);
		} else {
			SELECTED_SPRITE_MERGEMON.color = Color.black;
			SELECTED_OB_MERGEMON_LOCK.SetActive (true);
		}

		SELECTED_SPRITE_FLAME [0].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index (State_Mergemon_T_Select_Numb);
		SELECTED_SPRITE_FLAME [1].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index (State_Mergemon_T_Select_Numb);

		SELECTED_OB_STAR.SetActive (true);
		string star_sent_ = DataBaseScript.instance.Get_String_Star_Send (Rare);
		SELECTED_OB_STAR.SendMessage (star_sent_, Star, SendMessageOptions.DontRequireReceiver);

		SELECTED_Label_Lv_Rare_MM.text = "Lv." + Singleton<DataManager>.Instance.gameData.MergeMon_Lv [State_Mergemon_T_Select_Numb];
		{//------------plus
			SELECTED_Label_Plus_Rare_MM.text = "+" + DataBaseScript.instance.Get_Plus_All(State_Mergemon_T_Select_Numb);
			if (DataBaseScript.instance.Get_Plus_All(State_Mergemon_T_Select_Numb) == 0) {
				SELECTED_Label_Plus_Rare_MM.text = "";
			}
		}//------------end plus
		int Name_numb_ = DataTableManager.Instance.refMergemon [State_Mergemon_T_Select_Numb].MM_NAME_INT;
		SELECTED_Label_NAME.text = "" + DataTableManager.Instance.GetData_Name (Name_numb_);
		SELECTED_Label_NAME.color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index (State_Mergemon_T_Select_Numb);
		SELECTED_Label_RARE.text = "" + DataBaseScript.instance.Get_Name_Rare (Rare);
		SELECTED_Label_RARE.color = DataBaseScript.instance.Get_Color_By_Star (Rare);
		// Stats are computed at the current level and at level+1, so the labels can read "current
		// -> next". [66FA33] is an inline colour tag that colours the next value.
		int damage_ = DataBaseScript.instance.Total_Damage_MMR_By_Lv (State_Mergemon_T_Select_Numb, Lv_, Star);
		int damage_next_ = DataBaseScript.instance.Total_Damage_MMR_By_Lv (State_Mergemon_T_Select_Numb, Lv_+1, Star);
		double hp_ = DataBaseScript.instance.Total_Hp_MMR_By_Lv (State_Mergemon_T_Select_Numb, Lv_, Star);
		double hp_next_ = DataBaseScript.instance.Total_Hp_MMR_By_Lv (State_Mergemon_T_Select_Numb, Lv_+1, Star);
		int defense_ = DataBaseScript.instance.Total_Defense_MMR_By_Lv (State_Mergemon_T_Select_Numb, Lv_, Star);
		int defense_next_ = DataBaseScript.instance.Total_Defense_MMR_By_Lv (State_Mergemon_T_Select_Numb, Lv_+1, Star);
		SELECTED_Label_DAMAGE.text = "" + damage_ + " -> [66FA33]" + damage_next_;
		// HP is a double, so both values go through the gold-number formatter, unlike damage and
		// defense.
		SELECTED_Label_HP.text = "" + DataBaseScript.instance.Get_String_Number_Gold (hp_) + "- > [66FA33]" + DataBaseScript.instance.Get_String_Number_Gold (hp_next_);
		SELECTED_Label_DEFENSE.text = "" + defense_ + " -> [66FA33]" + defense_next_;
		SELECTED_Label_TYPE.text = "" + DataBaseScript.instance.Get_Name_Type (Type);
		SELECTED_Label_ELEMENTAL.text = "" + DataBaseScript.instance.Get_Name_Elemental (Elemental);
		SELECTED_Label_ELEMENTAL.color = DataBaseScript.instance.Get_Color_Elemental_By_Numb (Elemental);
		SELECTED_Sprite_ELEMENTAL.enabled = true;
		SELECTED_Sprite_ELEMENTAL.spriteName = "ele_" + Elemental;
		SELECTED_Label_SKILL.text = DataBaseScript.instance.Get_Skill_Name_With_Star (Skill, Star);
		// The lock buttons appear only when MergeMon_Bool is true. Each shows the opposite of the
		// current lock state: a locked monster offers unlock, an unlocked one offers lock.
		if (Singleton<DataManager>.Instance.gameData.MergeMon_Bool [State_Mergemon_T_Select_Numb]) {
			if (Singleton<DataManager>.Instance.gameData.MergeMon_Lock [State_Mergemon_T_Select_Numb]) {
				SELECTED_BTN_TOLOCK.SetActive (false);
				SELECTED_BTN_TOUNLOCK.SetActive (true);
			} else {
				SELECTED_BTN_TOLOCK.SetActive (true);
				SELECTED_BTN_TOUNLOCK.SetActive (false);
			}
			
		} else {
			SELECTED_BTN_TOLOCK.SetActive (false);
			SELECTED_BTN_TOUNLOCK.SetActive (false);
		}
		//------------------end ----SELECTED

		//-------------------UPGRADE
		UPGRADE_SPRITE_MERGEMON.spriteName = "mm_" + State_Mergemon_T_Select_Numb;
		// Builds the upgrade sprite name from the grade. Grade 1 gives "mm_N", grades 2 and 3 give
		// "mm_N_2" or "mm_N_3", and anything above 3 is capped to "mm_N_3". For example, monster 7
		// at grade 5 gives "mm_7_3".
		if (Star > 1) {

			UPGRADE_SPRITE_MERGEMON.spriteName = "mm_" + State_Mergemon_T_Select_Numb + "_" + Star;
			if (Star > 3) {
				UPGRADE_SPRITE_MERGEMON.spriteName = "mm_" + State_Mergemon_T_Select_Numb + "_3" ;
			}
		}
		UPGRADE_SPRITE_FLAME [0].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index (State_Mergemon_T_Select_Numb);
		UPGRADE_SPRITE_FLAME [1].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index (State_Mergemon_T_Select_Numb);
			

		UPGRADE_OB_STAR.SetActive (true);
		string star_sent__ = DataBaseScript.instance.Get_String_Star_Send (Rare);
		UPGRADE_OB_STAR.SendMessage (star_sent__, Star, SendMessageOptions.DontRequireReceiver);


		UPGRADE_Label_Lv_Rare_MM.text = "Lv." + Singleton<DataManager>.Instance.gameData.MergeMon_Lv [State_Mergemon_T_Select_Numb];
		{//------------plus
			UPGRADE_Label_Plus_Rare_MM.text = "+" + DataBaseScript.instance.Get_Plus_All(State_Mergemon_T_Select_Numb);
			if (DataBaseScript.instance.Get_Plus_All(State_Mergemon_T_Select_Numb) == 0) {
				UPGRADE_Label_Plus_Rare_MM.text = "";
			}
		}//------------end plus

		UPGRADE_Label_NAME.text = "" + DataTableManager.Instance.GetData_Name (Name_numb_);
		UPGRADE_Label_NAME.color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index (State_Mergemon_T_Select_Numb);
		UPGRADE_Label_RARE.text = "" + DataBaseScript.instance.Get_Name_Rare (Rare);
		UPGRADE_Label_RARE.color = DataBaseScript.instance.Get_Color_By_Star (Rare);
		// Each stat line shows the base value at the current level and grade, followed by the
		// upgrade bonus percentage in [FF9933] colour.
		UPGRADE_Label_DAMAGE.text = "" + DataBaseScript.instance.Get_Damage_By_Lv_Star_ (State_Mergemon_T_Select_Numb, Singleton<DataManager>.Instance.gameData.MergeMon_Lv [State_Mergemon_T_Select_Numb], Star) + " + [FF9933]" + DataBaseScript.instance.Get_Plus_Damage_Persent_By_Upgrade (State_Mergemon_T_Select_Numb) + "%";
		UPGRADE_Label_HP.text = "" + DataBaseScript.instance.Get_Hp_By_Lv_Star_ (State_Mergemon_T_Select_Numb, Singleton<DataManager>.Instance.gameData.MergeMon_Lv [State_Mergemon_T_Select_Numb], Star) + " + [FF9933]" + DataBaseScript.instance.Get_Plus_Hp_Persent_By_Upgrade (State_Mergemon_T_Select_Numb) + "%";
		UPGRADE_Label_DEFENSE.text = "" + DataBaseScript.instance.Get_Defense_By_Lv_Star_ (State_Mergemon_T_Select_Numb, Singleton<DataManager>.Instance.gameData.MergeMon_Lv [State_Mergemon_T_Select_Numb], Star) + " + [FF9933]" + DataBaseScript.instance.Get_Plus_Defense_Persent_By_Upgrade (State_Mergemon_T_Select_Numb) + "%";
		UPGRADE_Label_TYPE.text = "" + DataBaseScript.instance.Get_Name_Type (Type);
		UPGRADE_Label_ELEMENTAL.text = "" + DataBaseScript.instance.Get_Name_Elemental (Elemental);
		UPGRADE_Label_ELEMENTAL.color = DataBaseScript.instance.Get_Color_Elemental_By_Numb (Elemental);
		UPGRADE_Label_CRI_PER.text = "" + DataBaseScript.instance.Default_Cri_Per () + "% + [FF9933]" + DataBaseScript.instance.Get_Plus_Cri_Per_Persent_By_Upgrade (State_Mergemon_T_Select_Numb) + "%";
		UPGRADE_Label_CRI_DAM.text = "" + DataBaseScript.instance.Default_Cri_Per () + "% + [FF9933]" + DataBaseScript.instance.Get_Plus_Cri_Dam_Persent_By_Upgrade (State_Mergemon_T_Select_Numb) + "%";
		UPGRADE_Label_TRUE_DAMAGE.text = "" + DataBaseScript.instance.Default_True_Dam () + "% + [FF9933]" + DataBaseScript.instance.Get_Plus_True_Dam_Persent_By_Upgrade (State_Mergemon_T_Select_Numb) + "%";
		UPGRADE_Label_SKILL.text = DataBaseScript.instance.Get_Skill_Name_With_Star (Skill, Star);
		
		// Dims the stone icons in slots 1 to 5 to 0.4 and shows the one matching the monster's
		// element at full alpha. The element value is used directly as the array index, and slot 0
		// is never touched.
		for (int i=1; i<6; i++) {
			UPGRADE_SPRITE_ELE_STONE_ALPHA[i].alpha = 0.4f;
		}
		UPGRADE_SPRITE_ELE_STONE_ALPHA[Elemental].alpha = 1f;

		// The evolution cost array is used below as [0] copies of this monster needed, [1] soul
		// stones, [2] gold.
		double[] m_price = DataBaseScript.instance.Get_Need_Price_Evolution (Star);
		Evol_Sprite_Mat_MM.spriteName = "mm_" + State_Mergemon_T_Select_Numb;
		Evol_Sprite_Now_MM.spriteName = DataBaseScript.instance.Get_String_Mergemon_Sprite_Name (State_Mergemon_T_Select_Numb, Star);
		// The next-grade sprite and stars use Star+1 even at the top grade. The max panel swapped
		// in below hides the evolvable view in that case.
		Evol_Sprite_Next_MM.spriteName = DataBaseScript.instance.Get_String_Mergemon_Sprite_Name (State_Mergemon_T_Select_Numb, Star+1);
		
		Evol_OB_STAR_Now.SetActive (true);
		Evol_OB_STAR_Next.SetActive (true);
		Evol_OB_Can.SetActive (true);
		Evol_OB_Max.SetActive (false);
		
		Evol_OB_STAR_Now.SendMessage (star_sent__, Star, SendMessageOptions.DontRequireReceiver);
		Evol_OB_STAR_Next.SendMessage (star_sent__, Star+1, SendMessageOptions.DontRequireReceiver);
		
		Evol_Label_Name.text = "" + DataTableManager.Instance.GetData_Name (Name_numb_);
		Evol_Label_Name.color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index (State_Mergemon_T_Select_Numb);
		Evol_Label_RARE.text = "" + DataBaseScript.instance.Get_Name_Rare (Rare);
		Evol_Label_RARE_Next.text = "" + DataBaseScript.instance.Get_Name_Rare (Rare);
		Evol_Label_RARE.color = DataBaseScript.instance.Get_Color_By_Star (Rare);
		Evol_Label_RARE_Next.color = DataBaseScript.instance.Get_Color_By_Star (Rare);
		
		for (int i=0; i<Evol_Sprite_Flame_All.Length; i++) {
			Evol_Sprite_Flame_All[i].color = DataBaseScript.instance.Get_Color_Elemental_By_Numb (Elemental);
		}

		// Ev_Can_ becomes false if any of the three costs is short. Only the copy and soul stone
		// labels turn red; a gold shortage only shows through the dimmed button.
		bool Ev_Can_ = true;
		if (Singleton<DataManager>.Instance.gameData.MergeMon_Have [State_Mergemon_T_Select_Numb] >= m_price [0]) {
			Evol_Label_Need_Mergemon.color = Color.green;
		} else {
			Evol_Label_Need_Mergemon.color = Color.red;
			Ev_Can_ = false;
		}
		if (Singleton<DataManager>.Instance.gameData.SoulStone >= m_price [1]) {
			Evol_Label_Need_Material.color = Color.green;
		} else {
			Evol_Label_Need_Material.color = Color.red;
			Ev_Can_ = false;
		}
		if (GOLD < m_price [2]) {
			Ev_Can_ = false;
		}
		Evol_Label_Need_Mergemon.text = "" + Singleton<DataManager>.Instance.gameData.MergeMon_Have [State_Mergemon_T_Select_Numb] + " / " +  m_price [0];
		Evol_Label_Need_Material.text = "" + Singleton<DataManager>.Instance.gameData.SoulStone + " / " +  m_price [1];
		Label_Evolv_Price.text = "" + DataBaseScript.instance.Get_String_Number_Gold (m_price [2]);

		// The button is only dimmed to 0.3, not disabled. toevolve checks all three costs again
		// before spending anything.
		if (Ev_Can_) {
			Evol_Sprite_Btn.alpha = 1f;
		} else {
			Evol_Sprite_Btn.alpha = 0.3f;
		}
		// At grade 5 or higher the evolvable view is hidden and the max view shown instead.
		if (Star >= 5) {
			Evol_OB_Can.SetActive (false);
			Evol_OB_Max.SetActive (true);
		}
		//-------------------end ------- UPGRADE
		if (Singleton<DataManager>.Instance.gameData.MergeMon_Bool [State_Mergemon_T_Select_Numb]) {
			// If the team slot being edited already holds the selected monster, "equipped" is
			// shown. Unequip is offered only for slots other than 0, so slot 0 cannot be emptied
			// with that button.
			if (Index_MM_Rare [State_Mergemon_T_Team] == State_Mergemon_T_Select_Numb) {
				SELECTED_BTN_EQUIP.SetActive (false);
				SELECTED_BTN_EQUIPED.SetActive (true);
				if (State_Mergemon_T_Team == 0) {
					SELECTED_BTN_UNEQUIP.SetActive (false);
				} else {
					SELECTED_BTN_UNEQUIP.SetActive (true);
				}
			} else {
				SELECTED_BTN_EQUIP.SetActive (true);
				SELECTED_BTN_EQUIPED.SetActive (false);
				SELECTED_BTN_UNEQUIP.SetActive (false);
				// The equip button is hidden when the edited slot is empty and the selection is
				// the monster in slot 0. The swap in toequip_mmr would otherwise move the empty
				// value 0 into slot 0. For example, with {5,0,...}, editing slot 1 and selecting 5
				// would give {0,5,...}.
				if (State_Mergemon_T_Team != 0) {
					if (State_Mergemon_T_Select_Numb == Index_MM_Rare[0]) {
						if (Index_MM_Rare[State_Mergemon_T_Team] == 0) {
							SELECTED_BTN_EQUIP.SetActive (false);
						}
					}
				}
			}
			SELECTED_BTN_UPGRADE.SetActive (true);
			// Below the level cap from MAX_Lv_Mergemon_Rare(Star), the level-up button and its
			// price are shown. At the cap, the stat labels are rewritten to show only the current
			// value, replacing the arrow text set earlier.
			if (Lv_ < DataBaseScript.instance.MAX_Lv_Mergemon_Rare (Star)) {
				SELECTED_BTN_LVUP.SetActive (true);
				SELECTED_BTN_MAXLV.SetActive (false);
				Label_Price_Lvup.text = "" + DataBaseScript.instance.Get_String_Number_Gold (Price_Lvup_);
				// A gold shortage only dims the button; tolvup_mm checks the gold again.
				if (GOLD >= Price_Lvup_) {
					SPRITE_BTN_LVUP.alpha = 1f;
				} else {
					SPRITE_BTN_LVUP.alpha = 0.3f;
				}
			} else {
				SELECTED_BTN_LVUP.SetActive (false);
				SELECTED_BTN_MAXLV.SetActive (true);
				SELECTED_Label_DAMAGE.text = "[66FA33]" + damage_;
				SELECTED_Label_HP.text = "[66FA33]" + DataBaseScript.instance.Get_String_Number_Gold (hp_);
				SELECTED_Label_DEFENSE.text = "[66FA33]" + defense_;
			}
			OnOff_UI_Plus ();
		} else {
			SELECTED_BTN_EQUIP.SetActive (false);
			SELECTED_BTN_EQUIPED.SetActive (false);
			SELECTED_BTN_UNEQUIP.SetActive (false);
			SELECTED_BTN_LVUP.SetActive (false);
			SELECTED_BTN_MAXLV.SetActive (false);
			SELECTED_BTN_UPGRADE.SetActive (false);
		}
		//--------------end SELECTED
		}//--if numb=0
	}//CheckUI_Mergemon_Rare()

	/// <summary>
	/// Turning the object off and on in the same frame makes Unity run OnDisable and OnEnable on
	/// its components, so they redo whatever setup they run on enable.
	/// </summary>
	void OnOff_UI_Plus(){
		UI_ONOFF_PLUS.SetActive (false);
		UI_ONOFF_PLUS.SetActive (true);
	}
	/// <summary>
	/// Levels up the selected monster when gold covers the price for its current level. It spends
	/// the gold, adds one level, counts the level-up in Infor_MM_Lvup, saves, redraws, and plays
	/// sound and effects. If gold is short, nothing happens.
	/// </summary>
	void tolvup_mm(){
		int Lv_ = Singleton<DataManager>.Instance.gameData.MergeMon_Lv[State_Mergemon_T_Select_Numb];
		double pricing_ = DataBaseScript.instance.Get_Price_Lvup_Mergemon_Rare (Lv_);
		if (GOLD >= pricing_) {
			GOLD -= pricing_;
			Singleton<DataManager>.Instance.gameData.MergeMon_Lv[State_Mergemon_T_Select_Numb] += 1;
			Singleton<DataManager>.Instance.gameData.Infor_MM_Lvup++;
			PlayerData_Save ();
			SetUI ();
			EffectManager.instance.AudioPlay_Success (0);
			UIEF_W_Script.instance.Make_UI_Effect (0);
			UIEF_W_Script.instance.MAKE_NGUI_EF_UPGRADE_MERGEMON (4);
		}
	}

	/// <summary>
	/// Same flow as tolvup_mm, but for the monster at index_ and using the normal price table and
	/// the normal level-up effect.
	/// </summary>
	void tolvup_mm_normal(int index_){
		int Lv_ = Singleton<DataManager>.Instance.gameData.MergeMon_Lv[index_];
		double pricing_ = DataBaseScript.instance.Get_Price_Lvup_Mergemon_Normal (Lv_);
		if (GOLD >= pricing_) {
			GOLD -= pricing_;
			Singleton<DataManager>.Instance.gameData.MergeMon_Lv [index_] += 1;
			Singleton<DataManager>.Instance.gameData.Infor_MM_Lvup++;
			PlayerData_Save ();
			SetUI ();
			EffectManager.instance.AudioPlay_Success (0);
			UIEF_W_Script.instance.LVUP_MM_Normal(index_);
			UIEF_W_Script.instance.Make_UI_Effect (0);
		}
	}

	/// <summary>
	/// Raises one of six plus tracks (Numb_index_ 1 to 6) for the selected monster. The first
	/// switch reads that track's current level to price the upgrade, and the second switch
	/// increments the same track.
	/// </summary>
	void upgrade_plus(int Numb_index_){
		int Lv_=0;
		int tribe_ = DataTableManager.Instance.refMergemon [State_Mergemon_T_Select_Numb].MM_ELEMENTAL;
		switch (Numb_index_) {
		case 1:
			Lv_ = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_1 [State_Mergemon_T_Select_Numb];
			break;
		case 2:
			Lv_ = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_2 [State_Mergemon_T_Select_Numb];
			break;
		case 3:
			Lv_ = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_3 [State_Mergemon_T_Select_Numb];
			break;
		case 4:
			Lv_ = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_4 [State_Mergemon_T_Select_Numb];
			break;
		case 5:
			Lv_ = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_5 [State_Mergemon_T_Select_Numb];
			break;
		case 6:
			Lv_ = Singleton<DataManager>.Instance.gameData.MergeMon_Plus_6 [State_Mergemon_T_Select_Numb];
			break;

		}
		// The cost is paid in the elemental stone matching the monster's element. For example,
		// element 3 with the track at level 2 costs Get_Price_Upgrade_Mergemon_Rare(2) from
		// Elemental_Stone[3].
		double have_ = Elemental_Stone [tribe_];
		double pricing_ = DataBaseScript.instance.Get_Price_Upgrade_Mergemon_Rare (Lv_);
		if (pricing_ <= have_) {
			Elemental_Stone [tribe_] -= pricing_;
			switch (Numb_index_) {
			case 1:
				Singleton<DataManager>.Instance.gameData.MergeMon_Plus_1 [State_Mergemon_T_Select_Numb]++;
				break;
			case 2:
				Singleton<DataManager>.Instance.gameData.MergeMon_Plus_2 [State_Mergemon_T_Select_Numb]++;
				break;
			case 3:
				Singleton<DataManager>.Instance.gameData.MergeMon_Plus_3 [State_Mergemon_T_Select_Numb]++;
				break;
			case 4:
				Singleton<DataManager>.Instance.gameData.MergeMon_Plus_4 [State_Mergemon_T_Select_Numb]++;
				break;
			case 5:
				Singleton<DataManager>.Instance.gameData.MergeMon_Plus_5 [State_Mergemon_T_Select_Numb]++;
				break;
			case 6:
				Singleton<DataManager>.Instance.gameData.MergeMon_Plus_6 [State_Mergemon_T_Select_Numb]++;
				break;
				
			}
			PlayerData_Save ();
			SetUI ();
			EffectManager.instance.AudioPlay_Success (0);
			UIEF_W_Script.instance.UPGRADE_PLUS_Rare(Numb_index_);
			UIEF_W_Script.instance.Make_UI_Effect (0);

		}
	}

	/// <summary>
	/// Evolves the selected monster by one grade if copies, soul stones and gold all cover the cost
	/// for its current grade. The first two costs are cast to int when subtracted. It saves before
	/// spawning the evolution effect, then closes the UI instead of calling SetUI.
	/// </summary>
	void toevolve(){
		bool can_ = true;
		int Star_ = Singleton<DataManager>.Instance.gameData.MergeMon_Grade [State_Mergemon_T_Select_Numb];
		double[] m_price = DataBaseScript.instance.Get_Need_Price_Evolution (Star_);
		if (m_price [0] > Singleton<DataManager>.Instance.gameData.MergeMon_Have [State_Mergemon_T_Select_Numb]) {
			can_ = false;
		}
		if (m_price [1] > Singleton<DataManager>.Instance.gameData.SoulStone) {
			can_ = false;
		}
		if (m_price [2] > GOLD) {
			can_ = false;
		}
		if (can_) {
			Singleton<DataManager>.Instance.gameData.MergeMon_Have [State_Mergemon_T_Select_Numb] -= (int)m_price [0];
			SOULSTONE -= (int)m_price [1];
			GOLD -= m_price [2];
			Singleton<DataManager>.Instance.gameData.MergeMon_Grade [State_Mergemon_T_Select_Numb] += 1;
			PlayerData_Save ();
			GameObject evol_OB = Instantiate (EffectManager.instance.OB_GET_Mergemon_With_Evol);
			// The effect object receives the monster index and its new grade as a two-element int
			// array through the GetMergemonData message.
			int[] array_ = new int[2];
			array_ [0] = State_Mergemon_T_Select_Numb;
			array_ [1] = Singleton<DataManager>.Instance.gameData.MergeMon_Grade [State_Mergemon_T_Select_Numb];
			evol_OB.SendMessage ("GetMergemonData", array_, SendMessageOptions.DontRequireReceiver);
			UIEF_W_Script.instance.Make_UI_Effect(0);
			CloseUI ();
		}
	}

	/// <summary>
	/// Stores the selected skin as the chosen trainer, saves, redraws the skin UI and applies the
	/// skin in the battle scene.
	/// </summary>
	void toequip_skin(){
		Singleton<DataManager>.Instance.gameData.Selected_Trainer = this.State_Skin_T_Select_Numb;
		PlayerData_Save ();
		CheckUI_Skin ();
		GameScript_Lobby_Battle.instance.SetSkin (Singleton<DataManager>.Instance.gameData.Selected_Trainer);
		EffectManager_Click.instance.AudioPlay_Click (0);
	}

	/// <summary>
	/// Puts the selected monster into the edited team slot. If the monster already sits in another
	/// slot, the two slots swap contents; otherwise the edited slot is simply overwritten. For
	/// example, {4,9,0,...} with slot 2 edited and 9 selected becomes {4,0,9,...}. If the index
	/// appears in several slots, the last match is the one swapped.
	/// </summary>
	void toequip_mmr(){
		bool in_team_ = false;
		int old_index = 0;
		int current_index = this.Index_MM_Rare [this.State_Mergemon_T_Team];
		for (int i = 0; i < 6; i++) {
			if (State_Mergemon_T_Select_Numb == Index_MM_Rare[i]) {
				in_team_ = true;
				old_index = i;
			}
		}
		if (in_team_) {
			Index_MM_Rare [State_Mergemon_T_Team] = State_Mergemon_T_Select_Numb;
			Index_MM_Rare [old_index] = current_index;
		} else {
			Index_MM_Rare [State_Mergemon_T_Team] = State_Mergemon_T_Select_Numb;
		}
		PlayerData_Save ();
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
		Changed_Monster ();
	}

	/// <summary>
	/// Empties the edited slot and clears the selection to 0, so the next redraw shows a blank
	/// selected pane.
	/// </summary>
	void toeunquip_mmr(){
		Index_MM_Rare [State_Mergemon_T_Team] = 0;
		PlayerData_Save ();
		State_Mergemon_T_Select_Numb = 0;
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}

	/// <summary>
	/// Toggles the plus UI after the top tab switch so that its components run their enable logic
	/// again.
	/// </summary>
	void toupgrade_mmr(){
		select_mergemon_top (2);
		OnOff_UI_Plus ();
	}
	/// <summary>
	/// Marking a monster locked only sets the flag and saves. The redraw then offers the unlock
	/// button instead.
	/// </summary>
	void tolock_mergemon(){
		Singleton<DataManager>.Instance.gameData.MergeMon_Lock [State_Mergemon_T_Select_Numb] = true;
		PlayerData_Save ();
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}
	void tounlock_mergemon(){
		Singleton<DataManager>.Instance.gameData.MergeMon_Lock [State_Mergemon_T_Select_Numb] = false;
		PlayerData_Save ();
		SetUI ();
		EffectManager_Click.instance.AudioPlay_Click (0);
	}

	/// <summary>
	/// Upgrades lab item index_ with gold. data_[1] from Get_Data_Lab_Value at the current level is
	/// the price. After saving, it refreshes the data stream and egg data and resets the auto-make
	/// option, since lab levels feed those values.
	/// </summary>
	void toupgrade_lab_1_gold(int index_){
		int Lv = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv [index_];
		float[] data_ = DataBaseScript.instance.Get_Data_Lab_Value (index_, Lv);
		if (GOLD >= data_[1]) {
			GOLD -= data_[1];
			Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv [index_] += 1;
			PlayerData_Save ();
			SetUI ();
			EffectManager.instance.AudioPlay_Success (0);
			UIEF_W_Script.instance.Make_UI_Effect(0);
			UIEF_W_Script.instance.UPGRADE_LAB(index_);
			DataStreamManager.instance.GetDataStream_Change ();
			Get_Data_Egg();
			Game_Option.instance.SetAuto_Make ();
		}
	}

	/// <summary>
	/// Ruby-priced version of the lab upgrade. It uses the same data_[1] price and the same refresh
	/// steps, except that it does not call Game_Option.SetAuto_Make.
	/// </summary>
	void toupgrade_lab_1(int index_){
		int Lv = Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv [index_];
		float[] data_ = DataBaseScript.instance.Get_Data_Lab_Value (index_, Lv);
		if (RUBY >= data_[1]) {
			RUBY -= data_[1];
			Singleton<DataManager>.Instance.gameData.Lab_Upgrade_Lv [index_] += 1;
			PlayerData_Save ();
			SetUI ();
			EffectManager.instance.AudioPlay_Success (0);
			UIEF_W_Script.instance.Make_UI_Effect(0);
			UIEF_W_Script.instance.UPGRADE_LAB(index_);
			DataStreamManager.instance.GetDataStream_Change ();
			Get_Data_Egg();
		}
	}
}
