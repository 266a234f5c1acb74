using System;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The quest panel (bottom tab 5): level and discovery rows on the first top tab, normal quests
/// on the third, repeatable ones on the fourth; the 7-day check-in's time server; the coupon and
/// offerwall listeners.
/// </summary>
public static partial class Lobby
{
	/// <summary>The NTP server the 7-day check-in asks: one on this machine (see README).</summary>
	public static string NtpServer = "127.0.0.1";

	static partial void Quests()
	{
		Object.FindObjectOfType<Check_7>().NtpServer = NtpServer;
		Blank.Add<Coupon_Cymelix>();
		Adpopcon_Script offerwall = Blank.Add<Adpopcon_Script>();
		Blank.Add<Adpopcon_Listener>(l => l.SENDGETGOLDOB = offerwall.gameObject);

		GameScript_Lobby_MMS lobby = Object.FindObjectOfType<GameScript_Lobby_MMS>();
		Quest_Script quests = Object.FindObjectOfType<Quest_Script>();
		// The quest page lies in the opened layout; its tabs in the page, the middle tabs in the first.
		lobby.UI_INVEN[5].transform.parent = lobby.UI_ALL[1].transform;
		foreach (GameObject tab in lobby.UI_INVEN_QUEST) tab.transform.parent = lobby.UI_INVEN[5].transform;
		foreach (GameObject tab in lobby.UI_INVEN_QUEST_1_MIDDLE) tab.transform.parent = lobby.UI_INVEN_QUEST[0].transform;

		foreach (int lv in new[] { 5, 7, 10, 15, 20, 25, 30, 35, 40, 45 })
			Row<Btn_Quest_Level>(lobby.UI_INVEN_QUEST_1_MIDDLE[0], "Quest_Level_" + lv, r =>
			{
				r.Level_This = lv;
				r.Reward_Yet = Blank.Button<UIButtonMessageInt>(Blank.Child(r.name + "_Get", r.transform), quests.gameObject, "QuestEnd_Level");
				r.Collider_Get_Btn = r.Reward_Yet.AddComponent<Collider>();
			});
		for (int i = 6; i <= 11; i++)
			Row<Btn_Quest_Merge>(lobby.UI_INVEN_QUEST_1_MIDDLE[1], "Quest_Build_" + i, r =>
			{
				r.Index_This = i;
				r.Reward_Yet = Blank.Button<UIButtonMessageInt>(Blank.Child(r.name + "_Get", r.transform), quests.gameObject, "QuestEnd_Build");
				r.Collider_Get_Btn = r.Reward_Yet.AddComponent<Collider>();
			});
		GameObject[] refresh = new GameObject[19];
		for (int i = 1; i <= 10; i++)
			refresh[i - 1] = Row<Btn_Quest_Normal>(lobby.UI_INVEN_QUEST[2], "Quest_Normal_" + i, r =>
			{
				// The book quests pay gems, the stage and mode quests soul stones.
				string pay = i >= 9 ? "_Gem" : "";
				r.Numb = i;
				r.Btn_Reward = Blank.Button<UIButtonMessageInt>(Blank.Child(r.name + "_Reward", r.transform), quests.gameObject, "QuestEnd_Normal" + pay);
				r.Btn_Video = Blank.Button<BtnMsg>(Blank.Child(r.name + "_Video", r.transform), quests.gameObject, "QuestEnd_Normal_Video" + pay);
			});
		for (int i = 1; i <= 9; i++)
			refresh[9 + i] = Row<Btn_Quest>(lobby.UI_INVEN_QUEST[3], "Quest_Repeat_" + i, r =>
			{
				r.Numb = i;
				r.Btn_Reward = Blank.Button<UIButtonMessageInt>(Blank.Child(r.name + "_Reward", r.transform), quests.gameObject, "QuestEnd");
				r.Btn_Video = Blank.Button<BtnMsg>(Blank.Child(r.name + "_Video", r.transform), quests.gameObject, "QuestEnd_Video");
			});
		quests.QUEST_ONOFF = refresh;
	}

	/// <summary>A quest row named name on a tab, its references filled.</summary>
	static GameObject Row<T>(GameObject tab, string name, Action<T> set) where T : MonoBehaviour
	{
		GameObject row = new GameObject(name);
		T c = row.AddComponent<T>();
		set(c);
		Blank.Fill(c);
		row.transform.parent = tab.transform;
		return row;
	}
}
