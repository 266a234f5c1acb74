/*
 * Shows one magic-shop slot, chosen by Numb, and keeps it in step with the saved game data. SetUI
 * finds the slot's table row through gameData.Magic_Shop_Index and fills in the icon, count,
 * rarity frame, name and price. It then picks the buy or bought button and calls CheckBtn, which
 * dims the buy sprite when the price can't be paid. Start runs SetUI once, OnEnable reruns it on
 * each later activation, and Update reruns it about once a second so a changing balance shows up.
 */
using UnityEngine;

public class Btn_Shop_MagicShop : MonoBehaviour {
	public int Numb;
	public bool StartBool; //초기화 체크변수

	public UISprite Sprite_Item_Icon;
	public UILabel Label_Item_Numb;
	public UILabel Label_Name;
	public UILabel Label_BuyPrice;

    public UISprite[] Sprite_RoundFlame = new UISprite[2];

	private float Stream_Time;  //갱신에 필요한 스트림타임
	public UISprite Sprite_Buy;
	public GameObject Btn_Buy;
	public GameObject Btn_Buyed;

	private double Value_Need_Price;
	private double Value_Now_Price;

	private float Time_Repeat = 1.0f; //갱신주기

	void Start () {
		if (!StartBool) {
			SetUI ();
			StartBool = true;
		}
	}

	//제대로된 갱신을 위해 OnEnable 사용
	void OnEnable () {
		// Unity calls OnEnable before Start on the first activation. StartBool is still false
		// then, so this skips and Start does the first fill; only later re-enables refresh here.
		if(StartBool){
			SetUI ();
		}
	}

	void SetUI () {
		int index = Singleton<DataManager>.Instance.gameData.Magic_Shop_Index [Numb];

		Value_Now_Price = 0;
		Value_Need_Price = 0;
		// Slot 0 costs nothing, and 0 <= 0 leaves its buy sprite fully opaque. Slots 1 and 2
		// compare the gold balance with PRICE_GOLD, and slots 3 and 4 compare the gem balance with
		// PRICE_GEM. Any other Numb keeps both values at 0.
		switch (Numb) {
		case 0 : // 광고
			Value_Now_Price = 0;
			Value_Need_Price = 0;
			break;
		case 1 : // 골드1
			Value_Now_Price = GameScript_Lobby_MMS.instance.Now_Gold();
			Value_Need_Price = DataTableManager.Instance.refMagicshop [index].PRICE_GOLD;
			break;
		case 2 : // 골드2
			Value_Now_Price = GameScript_Lobby_MMS.instance.Now_Gold();
			Value_Need_Price = DataTableManager.Instance.refMagicshop [index].PRICE_GOLD;
			break;
		case 3 : // 젬1
			Value_Now_Price = GameScript_Lobby_MMS.instance.Now_Gem();
			Value_Need_Price = DataTableManager.Instance.refMagicshop [index].PRICE_GEM;
			break;
		case 4 : // 젬2
			Value_Now_Price =  GameScript_Lobby_MMS.instance.Now_Gem();
			Value_Need_Price = DataTableManager.Instance.refMagicshop [index].PRICE_GEM;
			break;
		}

        int Rarity = DataTableManager.Instance.refMagicshop[index].MGS_RARE;

        Sprite_Item_Icon.spriteName = ("msi_" + DataTableManager.Instance.refMagicshop [index].MGS_IMG_TYPE);
		Label_Item_Numb.text = "x" + DataTableManager.Instance.refMagicshop [index].MGS_NUMB;
        Sprite_RoundFlame[0].color = DataBaseScript.instance.Get_Color_By_Star (Rarity);
        Sprite_RoundFlame[1].color = DataBaseScript.instance.Get_Color_By_Star (Rarity);

		// The name is language entry 600 followed by the 1-based slot number, e.g. Numb 2 gives
		// "<entry> 3".
		Label_Name.text = "" + DataTableManager.Instance.GetLanguageData (600) + " " + (Numb + 1);
		Label_BuyPrice.text = "" + DataBaseScript.instance.Get_String_Number_Gold (Value_Need_Price);

		if (Singleton<DataManager>.Instance.gameData.Magic_Shop_Buyed [Numb] == false) {
			Btn_Buy.SetActive (true);
			// The buy button learns which slot it belongs to through GetNumb_, and no receiver is
			// required.
			Btn_Buy.SendMessage ("GetNumb_", Numb, SendMessageOptions.DontRequireReceiver);
			Btn_Buyed.SetActive (false);
		} else {
			Btn_Buy.SetActive (false);
			Btn_Buyed.SetActive (true);
		}

		CheckBtn ();
		
	}

	void Update () {
		// Stream_Time grows by each frame's delta and must be strictly greater than Time_Repeat (1
		// s). The refresh frame resets it without adding delta, so at 60 fps SetUI runs about
		// every 61 frames.
		if (Time_Repeat < Stream_Time) {
			SetUI ();
			Stream_Time = 0f;
		} else {
			Stream_Time += Time.deltaTime;
		}
	}

	void CheckBtn () {
		// An equal amount counts as affordable: a price of 500 with 500 on hand gives alpha 1, and
		// with 499 it gives 0.4.
		if (Value_Need_Price <= Value_Now_Price) {
			Sprite_Buy.alpha = 1f;
		} else {
			Sprite_Buy.alpha = 0.4f;
		}
	}
}
