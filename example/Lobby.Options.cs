using UnityEngine;

public static partial class Lobby
{
	/// <summary>
	/// The player info tabs (select_infor_top): stats, counters and honor, property, turret
	/// effects and the honor ranks; the notice and the social objects. The tabs are
	/// hidden in the scene: the lobby's SetUI shows the one picked.
	/// </summary>
	static partial void Options()
	{
		GameObject[] infor = Object.FindObjectOfType<GameScript_Lobby_MMS>().UI_INVEN_INFOR;
		Blank.Fill(infor[0].AddComponent<Lobby_Infor_Data>());
		Blank.Fill(infor[1].AddComponent<Lobby_Infor_Detail>());
		Blank.Fill(infor[2].AddComponent<Lobby_Infor_Data_Property>());
		Blank.Fill(infor[3].AddComponent<Lobby_Turret_Sp_Infor>(), ("Label_Sp_Name", 16), ("Label_Sp_Value", 16));
		for (int i = 1; i <= 15; i++)
		{
			GameObject row = new GameObject("Btn_Trainer_Honor_" + i);
			row.transform.parent = infor[4].transform;
			Btn_Trainer_Honor honor = row.AddComponent<Btn_Trainer_Honor>();
			honor.Numb = i;
			Blank.Fill(honor);
		}
		foreach (GameObject tab in infor) tab.SetActive(false);
		Blank.Add<Lobby_Event>();
		Blank.Add<Google_Login>();
		Blank.Add<WORLDSCORE>();
		Blank.Add<Social_GameCenter>();
	}
}
