/*
 * Shows one ticket-purchase slot: the gem price from Get_Price_Ticket(Numb), the current and
 * maximum ticket counts, and a buy button that is dimmed when gems fall short. Start fills it
 * once, OnEnable refreshes it on later activations, and Update refreshes it about once a second.
 */
using UnityEngine;

public class Btn_Shop_Ticket : MonoBehaviour {
	public int Numb;
	public bool StartBool; //초기화 체크변수

	public UILabel Label_BuyPrice;
	public UILabel Label_NowTicket;
	private float Stream_Time;  //갱신에 필요한 스트림타임
	public UISprite Sprite_Buy;
	public GameObject Btn_Buy;
	public GameObject Btn_Max;
	public GameObject Btn_Locked;

	private double Value_Need_Price;
	private double Value_Now_Price;
	private int now_ticket;
	private int max_ticket;

	private float Time_Repeat = 1.0f; //갱신주기

	void Start () {
		if (!StartBool) {
			SetUI ();
			StartBool = true;
		}
	}

	//제대로된 갱신을 위해 OnEnable 사용
	void OnEnable () {
		if(StartBool){
			SetUI ();
		}
	}

	void SetUI () {
		Value_Now_Price = GameScript_Lobby_MMS.instance.Now_Gem ();
		Value_Need_Price = DataBaseScript.instance.Get_Price_Ticket (Numb);

		// Numb 1 to 4 read Ticket[Numb - 1] against MAX_TICKET_1 to MAX_TICKET_4, and 5 reads
		// Ticket_Tower. Any other Numb leaves both counts at their previous values, which start at
		// 0.
		switch (Numb) {
			case 1:
				max_ticket = DataBaseScript.instance.MAX_TICKET_1 ();
				now_ticket = Singleton<DataManager>.Instance.gameData.Ticket [0];
				break;
			case 2:
				max_ticket = DataBaseScript.instance.MAX_TICKET_2 ();
				now_ticket = Singleton<DataManager>.Instance.gameData.Ticket [1];
				break;
			case 3:
				max_ticket = DataBaseScript.instance.MAX_TICKET_3 ();
				now_ticket = Singleton<DataManager>.Instance.gameData.Ticket [2];
				break;
			case 4:
				max_ticket = DataBaseScript.instance.MAX_TICKET_4 ();
				now_ticket = Singleton<DataManager>.Instance.gameData.Ticket [3];
				break;
			case 5:
				max_ticket = DataBaseScript.instance.MAX_TICKET_TOWER ();
				now_ticket = Singleton<DataManager>.Instance.gameData.Ticket_Tower;
				break;
		}

		Label_BuyPrice.text = ""+DataBaseScript.instance.Get_String_Number_Gold(Value_Need_Price);
		// For example, 3 tickets held out of 5 shows "3 / 5".
		Label_NowTicket.text = ""+now_ticket+" / "+max_ticket;

		// Buy is shown and the max and locked buttons are hidden no matter what the counts are.
		// Only the alpha set by CheckBtn changes with the gem balance.
		Btn_Buy.SetActive (true);
		Btn_Buy.SendMessage ("GetNumb_", Numb, SendMessageOptions.DontRequireReceiver);
		Btn_Max.SetActive (false);
		Btn_Locked.SetActive (false);

		CheckBtn ();
		
	}

	void Update () {
		if (Time_Repeat < Stream_Time) {
			SetUI ();
			Stream_Time = 0f;
		} else {
			Stream_Time += Time.deltaTime;
		}
	}

	void CheckBtn () {
		if (Value_Need_Price <= Value_Now_Price) {
			Sprite_Buy.alpha = 1f;
		} else {
			Sprite_Buy.alpha = 0.4f;
		}
	}
}
