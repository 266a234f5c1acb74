/*
 * Fills the lobby's info panel each time it is enabled: the selected trainer's portrait and
 * star-colored glow, the first rare merge monster's sprite and glow, team power, and percent
 * bonuses for damage, HP, defense, attack speed, critical chance and damage, gold and item gain.
 * Most figures are sums of two or three DataBaseScript sources, such as skin, training book and
 * skin collection, written as "+N%" text. Per-element bonuses use slots 1 to 5 of six-long arrays,
 * and the auto hatch and merge times are written only when With_Auto_Make is set.
 */
using UnityEngine;

public class Lobby_Infor_Data : MonoBehaviour {

	public	UISprite					Sprite_Trainer;
	public	UISprite					Sprite_Trainer_Glow;
	public	UISprite					Sprite_Mon_1;
	public	UISprite					Sprite_Mon_1_Glow;
	
	public	UILabel						Label_Total_Power;
	public	UILabel						Label_Power;
	
	/// <summary>
	/// Only element 0 of this and the other stat label arrays below is written by this class.
	/// </summary>
	public	UILabel[]						Label_Added_Damage;
	
	public	UILabel[]						Label_Added_Hp;
	
	public	UILabel[]						Label_Added_Defense;
	
	public	UILabel[]						Label_Added_Atk_Speed;
	
	public	UILabel[]						Label_Cri_Per;
	
	public	UILabel[]						Label_Cri_Dam;
	
	public	UILabel[]						Label_Get_Gold;
	
	public	UILabel[]						Label_Get_Item;
	
	double								Total_Power		= 0;
	double								Power			= 0;
//TYPE ELEMENTAL	
	public	UILabel[]					Label_Elemental_Damage	= new UILabel[6];
	public	UILabel[]					Label_Elemental_Hp	= new UILabel[6];
	public	UILabel[]					Label_Elemental_Defense	= new UILabel[6];
	
	/// <summary>
	/// Per-element totals filled for slots 1 to 5 on each refresh; slot 0 is never written here.
	/// </summary>
	int[]								Ele_Damage				= new int[6];
	int[]								Ele_Hp					= new int[6];
	int[]								Ele_Defense				= new int[6];
	
	
	
	int Plus_Damage_Persent;
	int Damage_Per;
	int Atk_Speed;
	float Cri_Per;
	int Cri_Dam;
	int Get_Gold;
	int Get_Item;
	/// <summary>
	/// When false, the hatch and merge labels are not touched, so they keep whatever text they
	/// already had.
	/// </summary>
	public bool With_Auto_Make;
	
	public	UILabel						Label_A_Hatch;
	public	UILabel						Label_A_Merge;

	/// <summary>
	/// Runs on every activation, so the panel is rebuilt from current game data each time it opens.
	/// </summary>
	void OnEnable()
	{
		SetUI_Enable();
	}

	void SetUI_Enable()
	{
		//이하 트레이너 
		Sprite_Trainer.spriteName = "c_" + Singleton<DataManager>.Instance.gameData.Selected_Trainer;
		int Star = DataTableManager.Instance.refSkin[Singleton<DataManager>.Instance.gameData.Selected_Trainer].S_STAR;
		Sprite_Trainer_Glow.color = DataBaseScript.instance.Get_Color_By_Star(Star);
		
		//이하 몬스터 1
		int MM_Numb_1 = Singleton<DataManager>.Instance.gameData.Index_MM_Rare[0];
		int Grade_1 = Singleton<DataManager>.Instance.gameData.MergeMon_Grade[MM_Numb_1];
		int Star_1 = DataTableManager.Instance.refMergemon[MM_Numb_1].MM_RARE;
		Sprite_Mon_1.spriteName = "" + DataBaseScript.instance.Get_String_Mergemon_Sprite_Name(MM_Numb_1, Grade_1);
		Sprite_Mon_1_Glow.color = DataBaseScript.instance.Get_Color_By_Star(Star_1);
		
		Power = 0;
		Plus_Damage_Persent = 0;
		
		
	//TOTAL POWER
		Total_Power = DataBaseScript.instance.Check_Now_Team_Power();
		
	//PERSENT ALL
		
		
		int Total_Damage_Per =  DataBaseScript.instance.Skin_Damge_Per() + (int)DataBaseScript.instance.Training_Book_Damage_Per() + DataBaseScript.instance.GetData_SkinCL_Added_Damage_All();
		
		Label_Added_Damage[0].text = "+" +  Total_Damage_Per + "%";
		
		
		
	//TYPE ELEMENTAL	
		for(int i = 1 ; i < 6 ; i++)
		{
	//TYPE 계산
			Ele_Damage[i] = DataBaseScript.instance.Elemental_Damage_Per(i) + DataBaseScript.instance.Elemental_Damage_Per_Mergemon_PE(i) + DataBaseScript.instance.GetData_SkinCL_Added_Damage_Elemental(i);
			Ele_Hp[i] = DataBaseScript.instance.Elemental_Hp_Per(i) + DataBaseScript.instance.Elemental_Hp_Per_Mergemon_PE(i) + DataBaseScript.instance.GetData_SkinCL_Added_Hp_Elemental(i);
			Ele_Defense[i] = DataBaseScript.instance.Elemental_Defense_Per(i) + DataBaseScript.instance.Elemental_Defense_Per_Mergemon_PE(i) + DataBaseScript.instance.GetData_SkinCL_Added_Defense_Elemental(i);
			
	//PERSENT ELE
			Label_Elemental_Damage[i].text = "+"+Ele_Damage[i]+"%";
			if(Ele_Damage[i] > 0)	
				Label_Elemental_Damage[i].color = Color.green;
			else
				Label_Elemental_Damage[i].color = Color.gray;

			Label_Elemental_Hp[i].text = "+"+Ele_Hp[i]+"%";
			if(Ele_Hp[i] > 0)	
				Label_Elemental_Hp[i].color = Color.green;
			else
				Label_Elemental_Hp[i].color = Color.gray;

			Label_Elemental_Defense[i].text = "+"+Ele_Defense[i]+"%";
			if(Ele_Defense[i] > 0)	
				Label_Elemental_Defense[i].color = Color.green;
			else
				Label_Elemental_Defense[i].color = Color.gray;
		}

		
		
		Label_Added_Atk_Speed[0].text = "+" + (DataBaseScript.instance.Skin_ATK_Speed_Per() + DataBaseScript.instance.GetData_SkinCL_Added_As_All()) + "%";
		
		Label_Added_Hp[0].text = "+" + (DataBaseScript.instance.Skin_Hp_Per() + DataBaseScript.instance.Training_Book_Hp_Per() + DataBaseScript.instance.GetData_SkinCL_Added_Hp_All()) + "%";
		
		Label_Added_Defense[0].text = "+" + (DataBaseScript.instance.Skin_Defense_Per() + DataBaseScript.instance.GetData_SkinCL_Added_Def_All()) + "%";
		
		Label_Cri_Per[0].text = "+" + (DataBaseScript.instance.Training_Book_CriPer_Per() + DataBaseScript.instance.GetData_SkinCL_Added_Cri_Per_All())  + "%";
		
		Label_Cri_Dam[0].text = "+" + (DataBaseScript.instance.Training_Book_CriDam_Per() + DataBaseScript.instance.GetData_SkinCL_Added_Cri_Dam_All()) + "%";
		
		Label_Get_Gold[0].text = "+" + (DataBaseScript.instance.Skin_Gold_Per() + DataBaseScript.instance.GetData_SkinCL_Added_Get_Gold_All()) + "%";
		
		Label_Get_Item[0].text = "+" + (DataBaseScript.instance.Skin_Item_Per() + DataBaseScript.instance.GetData_SkinCL_Added_Get_Item_All()) + "%";
		
		// Both power figures go through Get_String_Number_Gold, the same formatter the currency
		// panels use.
		Label_Total_Power.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Total_Power);
		
		Label_Power.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Power);
		
		if(With_Auto_Make == true)
		{
			// Language entry 250 is appended directly after the time value with no separator
			// between them.
			Label_A_Hatch.text = "" + DataBaseScript.instance.Time_Auto_Build_Egg() + DataTableManager.Instance.GetLanguageData(250);
			Label_A_Merge.text = "" + DataBaseScript.instance.Time_Auto_Merge() + DataTableManager.Instance.GetLanguageData(250);
		}


	}
	

}
