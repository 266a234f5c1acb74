/*
 * Shows one shop entry for the Mergemon chosen by Index_: name and frames tinted by element, the
 * price in the crystal tier matching its rarity, the star display and a buy button given the
 * index. SetUI refreshes on the first Start, on each later enable and about every second from
 * Update. CheckBtn then enables buying only when the held crystals cover the price.
 */
using UnityEngine;

public class Btn_MM_Shop : MonoBehaviour
{
	public int Index_ = 1;
	public bool StartBool;

	public UILabel Label_Name;
	public UILabel Label_Numb;
	public UILabel Label_Buy_Price;
	public UISprite Sprite_MM;
	public UISprite[] Sprite_MM_Flame;

	private float Time_Repeat = 1f;
	private float Stream_Time;
	public UISprite Sprite_Buy;

	// OB_UI
	private double Value_Need_Price;
	private double Value_Now_Have_Price;
	private int Elemental_type;
	private int rare_type;
	public GameObject OB_STAR;

	public UISprite Sprite_Material;

	public GameObject Btn_Buy;
	public Collider Collider_Buy;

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
		Elemental_type = DataTableManager.Instance.refMergemon[Index_].MM_ELEMENTAL;
		rare_type = DataTableManager.Instance.refMergemon[Index_].MM_RARE;
		Sprite_MM.spriteName = "mm_"+Index_;
		Label_Name.text = "" + DataBaseScript.instance.Get_Name_Mergemon(Index_);
		Label_Name.color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(Index_);
		Sprite_MM_Flame[0].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(Index_);
		Sprite_MM_Flame[1].color = DataBaseScript.instance.Get_Color_Elemental_By_Monster_Index(Index_);

		Label_Buy_Price.color = DataBaseScript.instance.Get_Color_By_Star(rare_type);
		// Rarities 3, 4 and 5 each read the crystal of that tier and its price; any other rarity
		// leaves both amounts as they were, which is zero on the first run.
		switch(rare_type)
		{
		case 3:Value_Now_Have_Price = GameScript_Lobby_MMS.instance.Now_Cristal(rare_type);
			Value_Need_Price = DataBaseScript.instance.Need_Price_Buy_Mergemon_Rare_Cristal(rare_type);
			Sprite_Material.spriteName = "IMG_CRI_" + rare_type;
			break;

		case 4:Value_Now_Have_Price = GameScript_Lobby_MMS.instance.Now_Cristal(rare_type);
			Value_Need_Price = DataBaseScript.instance.Need_Price_Buy_Mergemon_Rare_Cristal(rare_type);
			Sprite_Material.spriteName = "IMG_CRI_" + rare_type;
			break;

		case 5:Value_Now_Have_Price = GameScript_Lobby_MMS.instance.Now_Cristal(rare_type);
			Value_Need_Price = DataBaseScript.instance.Need_Price_Buy_Mergemon_Rare_Cristal(rare_type);
			Sprite_Material.spriteName = "IMG_CRI_" + rare_type;
			break;
		}

		// Star
		string star_text = DataBaseScript.instance.Get_String_Star_Send(rare_type);
		OB_STAR.SendMessage(star_text, 1, SendMessageOptions.RequireReceiver);

		// 값 
		Label_Buy_Price.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Value_Need_Price);
		
		// 버튼 
		Btn_Buy.SetActive(true);
		Btn_Buy.SendMessage("GetNumb_", Index_, SendMessageOptions.RequireReceiver);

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
		// With a price of 500 and 499 held, the sprite drops to 0.4 alpha and the collider is off,
		// so taps do nothing; equal amounts allow buying.
		if(Value_Need_Price <= Value_Now_Have_Price)
		{
			Sprite_Buy.alpha = 1f;
			Collider_Buy.enabled = true;
		}
		else
		{
			Sprite_Buy.alpha = 0.4f;
			Collider_Buy.enabled = false;
		}
	}
}
