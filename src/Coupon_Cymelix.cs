/*
 * Turns a coupon result into a reward. On success, the quantity either buys a shop slot, calls one
 * of two shop coupon methods, or is granted as that many gems. On failure, the message is shown as
 * an error.
 */
using UnityEngine;
public class Coupon_Cymelix : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	void mOnSendCouponSucceed(string msg, int itemKey, string itemName, long quantity){
		// The long quantity is narrowed to int without a range check, so values beyond int range
		// wrap.
		int cou = (int)quantity;
		
		// Quantities from 150 to 1350, in steps of 100, map to slots 4 to 16; for example, 650
		// gives slot 9.
		if (cou == 150) {
			Shop_Script.instance.BuySuccess(4);
		} else if (cou == 250) {
			Shop_Script.instance.BuySuccess(5);
		} else if (cou == 350) {
			Shop_Script.instance.BuySuccess(6);
		} else if (cou == 450) {
			Shop_Script.instance.BuySuccess(7);
		} else if (cou == 550) {
			Shop_Script.instance.BuySuccess(8);
		} else if (cou == 650) {
			Shop_Script.instance.BuySuccess(9);
		} else if (cou == 750) {
			Shop_Script.instance.BuySuccess(10);
		} else if (cou == 850) {
			Shop_Script.instance.BuySuccess(11);
		} else if (cou == 950) {
			Shop_Script.instance.BuySuccess(12);
		} else if (cou == 1050) {
			Shop_Script.instance.BuySuccess(13);
		} else if (cou == 1150) {
			Shop_Script.instance.BuySuccess(14);
		} else if (cou == 1250) {
			Shop_Script.instance.BuySuccess(15);
		} else if (cou == 1350) {
			Shop_Script.instance.BuySuccess(16);
		} else if (cou == 2050) {
			Shop_Script.instance.Coupon_Zzi();
		} else if (cou == 2150) {
			Shop_Script.instance.Coupon_ziro();
		} else {
			// Any other quantity, zero or negative included, counts as gems and is saved at once.
			GameScript_Lobby_MMS.instance.Plus_Gem(cou);
			GameScript_Lobby_MMS.instance.PlayerData_Save ();
			EffectManager.instance.SystemMessage_Gem(cou +string.Empty, 1);
			EffectManager.instance.AudioPlay_Success(1);
		}	
	}
	void mOnSendCouponFailed(string msg){
		EffectManager.instance.SystemMessage("ERROR : " + msg, 2);
	}
	void tocou(){
		EffectManager.instance.AudioPlay (0);
	}
}
