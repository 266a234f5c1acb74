/*
 * Shows one material shop entry for the Mergemon at Index_, priced in gems per index, with element
 * tinting, stars and a buy button. SetUI runs on the first Start, on each later enable and about
 * once a second from Update. It hides the buy button behind a lock when the Mergemon is not
 * unlocked, and CheckBtn enables the collider only when the held gems cover the price.
 */
using UnityEngine;

public class Btn_MM_Shop_Mat : MonoBehaviour
{
	public int Index_ = 1;
	public bool StartBool;

	public UILabel Label_Name;
	public UILabel Label_Numb;
	public UILabel Label_Buy_Price;
	public UISprite Sprite_MM;
	public UISprite[] Sprite_MM_Flame;

	/// <summary>
	/// Update calls SetUI once Stream_Time passes this many seconds, then resets it.
	/// </summary>
	private float Time_Repeat = 1f;
	private float Stream_Time;
	public UISprite Sprite_Buy;

	// OB_UI
	public GameObject Btn_Buy;
	public GameObject Btn_Lock;

	private double Value_Need_Price;
	private double Value_Now_Have_Price;
	private int Elemental_type;
	private int rare_type;
	public GameObject OB_STAR;

	public UISprite Sprite_Material;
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

		Value_Now_Have_Price = GameScript_Lobby_MMS.instance.Now_Gem();
		Value_Need_Price = DataBaseScript.instance.Need_Price_Buy_Mergemon_Mat(Index_);

		// Star
		string star_text = DataBaseScript.instance.Get_String_Star_Send(rare_type);
		OB_STAR.SendMessage(star_text, 1, SendMessageOptions.RequireReceiver);
		
		// 값 
		Label_Buy_Price.text = "" + DataBaseScript.instance.Get_String_Number_Gold(Value_Need_Price);
		
		// 버튼 
		Btn_Buy.SetActive(true);
		Btn_Buy.SendMessage("GetNumb_", Index_, SendMessageOptions.RequireReceiver);

		if(Singleton<DataManager>.Instance.gameData.MergeMon_Bool[Index_])
		{
			Btn_Buy.SetActive(true);
			Btn_Lock.SetActive(false);
		}
		else
		{
			Btn_Buy.SetActive(false);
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
		// Equal amounts allow buying; anything short dims the sprite to 0.4 and turns the collider
		// off.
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
