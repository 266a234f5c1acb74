/*
 * Sends the player to the "Ban_User_View" scene when the saved user name is non-empty and listed
 * in BAN_USER_OUT, or when the saved gem count exceeds DataBaseScript's MAX_GEM.
 */
using UnityEngine;
using AdUnion;
using JsonFx.Json;

public class Check_Reset_User : MonoBehaviour {
	
	public string[] BAN_USER;
	
	public string[] BAN_USER_OUT;
	// Use this for initialization
	void Start () {
	}

	void Check_Ban_User_Out () {
		for(int I=0;I<BAN_USER_OUT.Length;I++){
			if(BAN_USER_OUT[I] == DataManager.Instance.gameData.UserName && DataManager.Instance.gameData.UserName != string.Empty){
				Application.LoadLevel("Ban_User_View");
			}
		}
		if(DataManager.Instance.gameData.Gem>DataBaseScript.instance.MAX_GEM){
				Application.LoadLevel("Ban_User_View");

		}
	}
	
}
