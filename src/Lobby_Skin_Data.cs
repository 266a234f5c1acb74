/*
 * Shows only the skin collection bonuses, refreshed each time the panel is enabled: all-element
 * damage, HP, defense, attack speed, critical, gold and item bonuses, and per-element damage, HP
 * and defense. Each figure is the same GetData_SkinCL term that Lobby_Infor_Data adds into its
 * larger totals, so these numbers are one part of the sums shown there.
 */
using UnityEngine;

public class Lobby_Skin_Data : MonoBehaviour {
	
	public	UILabel						Label_Added_Damage;
	
	public	UILabel						Label_Added_Hp;
	
	public	UILabel						Label_Added_Defense;
	
	public	UILabel						Label_Added_Atk_Speed;
	
	public	UILabel						Label_Cri_Per;
	
	public	UILabel						Label_Cri_Dam;
	
	public	UILabel						Label_Get_Gold;
	
	public	UILabel						Label_Get_Item;
	
	
	int Damage_Per;
	int Atk_Speed;
	float Cri_Per;
	int Cri_Dam;
	int Get_Gold;
	int Get_Item;
	
//TYPE ELEMENTAL	
	public	UILabel[]						Label_Elemental_Damage	= new UILabel[6];
	public	UILabel[]						Label_Elemental_Hp	= new UILabel[6];
	public	UILabel[]						Label_Elemental_Defense	= new UILabel[6];
	
	/// <summary>
	/// Filled for elements 1 to 5 on each refresh; slot 0 of these and of the label arrays is not
	/// used.
	/// </summary>
	int[]							Ele_Damage				= new int[6];
	int[]							Ele_Hp					= new int[6];
	int[]							Ele_Defense				= new int[6];

	void OnEnable()
	{
		SetUI_Enable();
	}

	void SetUI_Enable()
	{
		Label_Added_Damage.text = "+" + DataBaseScript.instance.GetData_SkinCL_Added_Damage_All() + "%";
		
		
	//TYPE ELEMENTAL	
		for(int i = 1 ; i < 6 ; i++)
		{
			Ele_Damage[i] = DataBaseScript.instance.GetData_SkinCL_Added_Damage_Elemental(i);
			Ele_Hp[i] = DataBaseScript.instance.GetData_SkinCL_Added_Hp_Elemental(i);
			Ele_Defense[i] = DataBaseScript.instance.GetData_SkinCL_Added_Defense_Elemental(i);
			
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

		
		// The remaining all-element figures are plain integers wrapped in "+" and "%" with no
		// color change.
		Label_Added_Hp.text = "+" + DataBaseScript.instance.GetData_SkinCL_Added_Hp_All() + "%";
		
		Label_Added_Defense.text = "+" + DataBaseScript.instance.GetData_SkinCL_Added_Def_All() + "%";
		
		Label_Added_Atk_Speed.text = "+" + DataBaseScript.instance.GetData_SkinCL_Added_As_All() + "%";
		
		Label_Cri_Per.text = "+" + DataBaseScript.instance.GetData_SkinCL_Added_Cri_Per_All() + "%" ;
		
		Label_Cri_Dam.text = "+" + DataBaseScript.instance.GetData_SkinCL_Added_Cri_Dam_All() + "%" ;
		
		Label_Get_Gold.text = "+" + DataBaseScript.instance.GetData_SkinCL_Added_Get_Gold_All() + "%" ;
		
		Label_Get_Item.text = "+" + DataBaseScript.instance.GetData_SkinCL_Added_Get_Item_All() + "%" ;
		
	
	}
}
