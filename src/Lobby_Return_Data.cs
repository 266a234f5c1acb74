/*
 * Shows what returning from the current lobby battle stage would pay and cost. It reads the stage
 * and its element from GameScript_Lobby_Battle, fetches a reward array, and writes the gold and
 * five element-stone rewards plus the gem price. The return button is dimmed when gems fall short
 * and swapped for a locked button below the minimum return stage.
 */
using UnityEngine;

public class Lobby_Return_Data : MonoBehaviour { 

	/// <summary>
	/// Unity calls OnEnable before Start on first activation, so this flag lets Start do the first
	/// fill and makes every later enable refresh.
	/// </summary>
	bool							StartBool;
	public	UILabel					Label_Now_Stage;
	
	public	UILabel					Label_Best_Stage;
	
	public	UISprite				Flame_Stage;
	
	public	UILabel					Label_Gold;
	
	public	UILabel[]				Label_Ele_Stone	= new UILabel[6];
	
	public	GameObject				BTN_LOCKED;
	public	GameObject				BTN_RETURN;
	
	public	UISprite				Sprite_Btn_2x_Return;
	
	public	UILabel					Label_Price_Return;
	
	int								Now_Area;
	
	int								Now_Area_Elemental;
	
	double							Get_Gold;
	
	int								Need_Gem;
	
	double[]						Get_Stone_ELEMENTAL	= new double[6];

	void Start()
	{
		if(StartBool == false)
		{
			SetUI_Enable();
			StartBool = true;
		}
	}

	void OnEnable()
	{
		if(StartBool == true)
		{
			SetUI_Enable();
		}
	}

	void SetUI_Enable()
	{
		Now_Area = GameScript_Lobby_Battle.instance.NowStage;
		
		Now_Area_Elemental = GameScript_Lobby_Battle.instance.NowStage_Elemental;
		
		// Read as slot 0 gold, slots 1 to 5 element stones and slot 6 the gem price, so the array
		// needs at least seven entries.
		double[] Stage_Reward = DataBaseScript.instance.Get_Return_Reward(Now_Area_Elemental, Now_Area);
		
		Label_Now_Stage.text = DataBaseScript.instance.Get_String_Area_Name(Now_Area_Elemental) + " " + Now_Area;
		
		Label_Best_Stage.text = "Best Record : " + Singleton<DataManager>.Instance.gameData.Max_Stage[Now_Area_Elemental];
		
		Label_Now_Stage.color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(Now_Area_Elemental);
		
		Flame_Stage.color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(Now_Area_Elemental);
		
		Get_Gold =			Stage_Reward[0];
		
		Need_Gem =			(int)Stage_Reward[6];
		Get_Stone_ELEMENTAL[1] =	Stage_Reward[1];
		Get_Stone_ELEMENTAL[2] =	Stage_Reward[2];
		Get_Stone_ELEMENTAL[3] =	Stage_Reward[3];
		Get_Stone_ELEMENTAL[4] =	Stage_Reward[4];
		Get_Stone_ELEMENTAL[5] =	Stage_Reward[5];
		
		Label_Gold.text = "+" + DataBaseScript.instance.Get_String_Number_Gold(Get_Gold);
		
		
		for(int i = 1 ; i < 6 ; i++)
			Label_Ele_Stone[i].text = "+" + DataBaseScript.instance.Get_String_Number_Gold(Get_Stone_ELEMENTAL[i]) ;
		
		Label_Price_Return.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Need_Gem);
		
		// Only the sprite's alpha changes here; a short gem balance dims it to 0.3.
		if(Singleton<DataManager>.Instance.gameData.Gem >= Need_Gem)
		{
			Sprite_Btn_2x_Return.alpha = 1;
		}
		else
		{
			Sprite_Btn_2x_Return.alpha = 0.3f;
		}
		
		// This runs after the reward labels are filled, so below the minimum (say minimum 10,
		// stage 7) it blanks the gold and stone text just written.
		if( DataBaseScript.instance.Get_Minium_Return_Stage() > Now_Area)
		{
			BTN_RETURN.SetActive(false);
			
			BTN_LOCKED.SetActive(true);
			
			for(int i = 1 ; i < 6 ; i++)
				Label_Ele_Stone[i].text = "";
			
			
			Label_Gold.text = "";
		}
		else
		{
			BTN_RETURN.SetActive(true);
			
			BTN_LOCKED.SetActive(false);
		}

	}

}
