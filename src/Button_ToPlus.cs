/*
 * Handles a shop button click. With STATE_TOGO set to SOULSTONE, the click calls the lobby's
 * ToPlus_Btn(0).
 */
using UnityEngine;

public class Button_ToPlus : MonoBehaviour {
	public State_Toshop STATE_TOGO; // 씌우고 원하는 상점으로 보내자.
	

	public enum State_Toshop
	{
		SOULSTONE,
		GOLD,
		GEM,
		FREE,
		SPEACIAL
		
	};
	
	void OnClick () {
		switch(this.STATE_TOGO) {
		case State_Toshop.SOULSTONE:
			GameScript_Lobby_MMS.instance.ToPlus_Btn (0);
			break;
		case State_Toshop.GOLD:
			break;
		case State_Toshop.GEM:
			break;
		case State_Toshop.FREE:
			break;
		case State_Toshop.SPEACIAL:
			break;
			


		}
	}
}
