using System.Collections;
using UnityEngine;

/// <summary>
/// Currency, ticket, stage and auto-board helpers that the shop, quests, rows and battle call on
/// the lobby. Plus_ and Minus_ change only the cached values and redraw the labels; the callers
/// save afterwards with PlayerData_Save.
/// </summary>
public partial class GameScript_Lobby_MMS : MonoBehaviour
{
	/// <summary>
	/// Set when the team or the board got a new monster; Check_Changed_Monster restarts the wave
	/// with the new lineup once the lobby is back on the main screen. Cleared when a wave is set,
	/// as that wave reads the lineups.
	/// </summary>
	bool Changed_Mon;

	public double Now_Gold()
	{
		return GOLD;
	}

	public int Now_Gem()
	{
		return GEM;
	}

	public int Now_Mileage()
	{
		return MILEAGE;
	}

	public double Now_Ruby()
	{
		return RUBY;
	}

	public int Now_Lv()
	{
		return LV;
	}

	public int Now_Ticket_Fast()
	{
		return Ticket_FastMove;
	}

	public double Now_Ele_Stone(int elemental_)
	{
		return Elemental_Stone[elemental_];
	}

	public double Now_Cristal(int kind_)
	{
		return Cristacl[kind_];
	}

	public int Now_Gift(int kind_)
	{
		return GIFT[kind_];
	}

	public int Now_Rareegg(int kind_)
	{
		return RARE_EGG[kind_];
	}

	public void Plus_Gem(int gem_)
	{
		GEM += gem_;
		SetUI_Material();
	}

	public void Plus_Gold(double gold_)
	{
		GOLD += gold_;
		SetUI_Material();
	}

	public void Plus_Ruby(double ruby_)
	{
		GetRuby_NotSave(ruby_);
	}

	public void Plus_Mileage(int mileage_)
	{
		MILEAGE += mileage_;
		SetUI_Material();
	}

	public void Plus_Soulstone(double soulstone_)
	{
		GetSoulstone_NotSave(soulstone_);
	}

	/// <summary>
	/// The fast-move label is redrawn every frame by SetUI_Ticket.
	/// </summary>
	public void Plus_Ticket_Fast(int ticket_)
	{
		Ticket_FastMove += ticket_;
	}

	public void Plus_Gift(int kind_, int numb_)
	{
		GIFT[kind_] += numb_;
		SetUI_Material();
	}

	public void Plus_Rareegg(int kind_, int numb_)
	{
		RARE_EGG[kind_] += numb_;
		SetUI_Material();
	}

	public void Plus_Cristal(int kind_, int numb_)
	{
		Cristacl[kind_] += numb_;
		SetUI_Material();
	}

	public void Minus_Gem(int gem_)
	{
		GEM -= gem_;
		SetUI_Material();
	}

	public void Minus_Gold(double gold_)
	{
		GOLD -= gold_;
		SetUI_Material();
	}

	public void Minus_Mileage(int mileage_)
	{
		MILEAGE -= mileage_;
		SetUI_Material();
	}

	public void Minus_Ticket_Fast(int ticket_)
	{
		Ticket_FastMove -= ticket_;
	}

	public void Minus_Cristal(int kind_, int numb_)
	{
		Cristacl[kind_] -= numb_;
		SetUI_Material();
	}

	public void Minus_Gift(int kind_, int numb_)
	{
		GIFT[kind_] -= numb_;
		SetUI_Material();
	}

	/// <summary>
	/// Called by the battle whenever a wave is set or a fast move jumps ahead; the stage reaches the
	/// save on the next PlayerData_Save.
	/// </summary>
	public void Now_Set_Stage(int stage_)
	{
		Changed_Mon = false;
		NOW_STAGE = stage_;
		SetUI_View_Stage_Text();
	}

	/// <summary>
	/// Grays the main-screen portrait of a fallen team monster; CheckUI_Mergemon_CloseUI restores
	/// the colours when the next wave is set.
	/// </summary>
	public void togray_screen_Monster(int egg_numb_)
	{
		TEAM_SPRITE_MERGEMON_CLOSE[egg_numb_].color = Color.gray;
		TEAM_SPRITE_FLAME_CLOSE[egg_numb_].color = Color.gray;
		TEAM_SPRITE_FLAME_ROUND_CLOSE[egg_numb_].color = Color.gray;
	}

	/// <summary>
	/// Auto hatch, from the Game_Option timer: the egg button's work (which needs an egg), skipped
	/// without the button's warning while the board is full.
	/// </summary>
	public void toauto_make()
	{
		if (Can_Possible_Make())
		{
			Btn_Make_Merge_Mon();
		}
	}

	/// <summary>
	/// Auto merge, from the Game_Option timer: the first board monster that has a twin of its tier
	/// merges with its nearest twin, where it stands. A monster still moving (from the egg point or
	/// to its spot) leaves the merge to its twin, or to a later call when both move. One merge a
	/// call, and none while the player holds a monster.
	/// </summary>
	public void toauto_mix()
	{
		if (isClick)
			return;
		for (int i = 0; i < Index_MM_Normal.Length; i++)
		{
			for (int j = i + 1; j < Index_MM_Normal.Length; j++)
			{
				if (Index_MM_Normal[i] != 0 && Index_MM_Normal[i] == Index_MM_Normal[j])
				{
					M_Merge m = OB_MM_Normal_Merge[i].GetComponent<M_Merge>();
					if (m.Moving)
						m = OB_MM_Normal_Merge[j].GetComponent<M_Merge>();
					if (!m.Moving)
					{
						m.Merge_Auto();
						return;
					}
				}
			}
		}
	}

	void Changed_Monster()
	{
		Changed_Mon = true;
	}

	/// <summary>
	/// Runs when a panel or popup closes. A running wave is restarted through WaitGoStage, which
	/// reads the lineups fresh. A wave still spawning has already copied the old lineups, so the
	/// change stays pending until its spawn ends; a wave set meanwhile reads the new ones.
	/// </summary>
	public void Check_Changed_Monster()
	{
		if (Changed_Mon && State_All == 0)
		{
			if (GameScript_Lobby_Battle.instance.InBattle)
			{
				Changed_Mon = false;
				GameScript_Lobby_Battle.instance.InBattle = false;
				DataStreamManager.instance.InBattle = false;
				GameScript_Lobby_Battle.instance.StartCoroutine("WaitGoStage", NOW_STAGE);
			}
			else
			{
				StartCoroutine("Wait_Changed_Monster");
			}
		}
	}

	IEnumerator Wait_Changed_Monster()
	{
		while (!GameScript_Lobby_Battle.instance.InBattle)
			yield return null;
		Check_Changed_Monster();
	}
}
