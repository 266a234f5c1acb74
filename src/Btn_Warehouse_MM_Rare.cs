/*
 * Shows one warehouse row of rare eggs for the element at Index_, with the element-tinted name and
 * the held egg count from the lobby. SetUI runs on the first Start, on each later enable and about
 * once a second from Update. It hands the index to the Get button and lets CheckBtn fade the Get
 * sprite when no egg is held.
 */
using UnityEngine;

public class Btn_Warehouse_MM_Rare : MonoBehaviour
{
	/// <summary>
	/// Here the index selects an element, not a Mergemon; 0 shows the localized title without an
	/// element name.
	/// </summary>
	public int Index_ = 1;
	public bool StartBool;

	public UILabel Label_Name;
	public UILabel Label_Have;
	public UISprite Sprite_MM;

	private float Time_Repeat = 1f;
	private float Stream_Time;
	public UISprite Sprite_Get;

	// OB_UI
	public GameObject Btn_Get;
	public GameObject Btn_Lock;

	// Bool
	private bool Bool_Unlocked;
	private int Egg_Have;

	void Start()
	{
		if(!StartBool)
		{
			SetUI();
			StartBool = true;
		}
	}
	
	void OnEnable()
	{
		if(StartBool)
		{
			SetUI();
		}
	}
	
	void SetUI()
	{
		Label_Name.text = DataTableManager.Instance.GetLanguageData(512) + "(" + DataBaseScript.instance.Get_Name_Elemental(Index_) + ")";

		if(Index_ == 0)
		{
			Label_Name.text = DataTableManager.Instance.GetLanguageData(512);
		}

		Label_Name.color = DataBaseScript.instance.Get_Color_Elemental_By_Numb(Index_);

		// 있는 갯수
		Egg_Have = GameScript_Lobby_MMS.instance.Now_Rareegg(Index_);
		
		Bool_Unlocked = true;
		
		if(Bool_Unlocked)
		{
			Label_Have.text = "x"+Egg_Have;
			Label_Have.color = Color.white;
			if(Egg_Have <= 0)
			{
				Label_Have.color = Color.red;
			}
			
			Btn_Get.SetActive(true);
			Btn_Get.SendMessage("GetNumb_", Index_, SendMessageOptions.RequireReceiver);
			
			Btn_Lock.SetActive(false);
		}
		else
		{
			Label_Have.text = "x0";
			
			Btn_Get.SetActive(false);
			Btn_Lock.SetActive(true);
		}
		
		CheckBtn();
	}
	
	void Update () 
	{
		if(Time_Repeat < Stream_Time)
		{
			SetUI();
			
			Stream_Time = 0;
		}
		else
		{
			Stream_Time += Time.deltaTime;
		}
	}
	
	void CheckBtn()
	{
		// At least one egg gives full alpha; none gives 0.3.
		if(1 <= Egg_Have)
		{
			Sprite_Get.alpha = 1f;
		}
		else
		{
			Sprite_Get.alpha = 0.3f;
		}
	}
}
