/*
 * Works like an area picker, but each choice also shows a monster name and element colour, and
 * confirming grants a starter monster. The selected index drives the shown object, the go button's
 * alpha and the label, and on confirm it picks which monster index is unlocked before the data is
 * saved and the loading scene is loaded.
 */
using UnityEngine;

public class Script_Select_Mon : MonoBehaviour {
	
	private int Now_Selected_Area;
	
	public UnityEngine.GameObject [] OB_SELECT_AREA = new UnityEngine.GameObject[6] ; 

	public UISprite Sprite_alpha_btn_go;

	public UILabel Label_Name;
	
	// Use this for initialization
	void Awake () 
	{
		Now_Selected_Area = 0;
		
		SetUI_Area();
	}

	void Start(){
		FrameManager.instance.SetFrame();

	}

	// Update is called once per frame
	void Update () {
	
	}

	void Select_Area ( int area_numb_)
	{
		Now_Selected_Area = area_numb_;

		SetUI_Area();

		EffectManager_Click.instance.AudioPlay_Click(0);


	}

	void SetUI_Area(){
		for (int i = 0 ; i < OB_SELECT_AREA.Length ; i ++ )
		{
			OB_SELECT_AREA[i].SetActive(false);
		}
		
		OB_SELECT_AREA[Now_Selected_Area].SetActive(true);

		if(Now_Selected_Area == 0){
			Sprite_alpha_btn_go.alpha = 0.3f;
		}
		else
		{
			Sprite_alpha_btn_go.alpha = 1f;
		}

		// Only 1 to 3 have cases; for 4 or 5 the label keeps whatever text and colour the previous
		// selection set.
		switch ( Now_Selected_Area )
		{
		case 0 :
			Label_Name.text = string.Empty;
			
			Label_Name.color = Color.white;
			
			break;
		case 1 :
			Label_Name.text = DataBaseScript.instance.Get_Name_Mergemon(12);
			
			Label_Name.color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(1);
			
			break;
		case 2 :
			Label_Name.text = DataBaseScript.instance.Get_Name_Mergemon(18);
			
			Label_Name.color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(2);
			
			break;
		case 3 :
			Label_Name.text = DataBaseScript.instance.Get_Name_Mergemon(23);
			
			Label_Name.color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(3);
			
			break;
		}
	}

	void togo_area(){
		if(Now_Selected_Area != 0){
			EffectManager.instance.AudioPlay_Success(0);
			DataManager.Instance.gameData.Now_Stage = 1;
			
			// Area maps to a monster index: 1 gives 12, 2 gives 18, 3 gives 23, 4 gives 29, 5
			// gives 34; any other nonzero area keeps the default 12. For example, area 2 unlocks
			// and records monster 18.
			int Starter_Mergemon = 12;
			
			switch ( Now_Selected_Area )
			{
			case 1 :
				Starter_Mergemon = 12;
				break;
			case 2 :
				Starter_Mergemon = 18;
				break;
			case 3 :
				Starter_Mergemon = 23;
				break;
			case 4 :
				Starter_Mergemon = 29;
				break;
			case 5 :
				Starter_Mergemon = 34;
				break;
			}
			
			// The chosen index is marked owned at grade 1, gets its book reward flag and is placed
			// first in Index_MM_Rare, all persisted by the single SaveData call below.
			DataManager.Instance.gameData.START_MERGEMON = Starter_Mergemon;
			DataManager.Instance.gameData.MergeMon_Bool[Starter_Mergemon] = true;
			DataManager.Instance.gameData.MergeMon_Grade[Starter_Mergemon] = 1;
			
			
			//알판 해금
			DataManager.Instance.gameData.MergeMon_Book_Reward[Starter_Mergemon] = true;
			
			//조합 희귀선택리스트 해제
			DataManager.Instance.gameData.Index_MM_Rare[0] = Starter_Mergemon;
			
			DataManager.Instance.gameData.NOW_STAGE_ELEMENTAL = Now_Selected_Area;
			DataManager.Instance.SaveData();
			Application.LoadLevel("5_Loading_tolobby_move");
		}
	}
}
