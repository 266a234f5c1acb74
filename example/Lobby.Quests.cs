using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The quest panel (bottom tab 5): its top tabs on its page, level and discovery rows on the first
/// top tab's two middle tabs, normal quests on the third, repeatable ones on the fourth; the 7-day
/// check-in in the event button the bottom bar shows from LV_EVENT_7, with its time server; the
/// coupon and offerwall listeners, which only their services call.
/// </summary>
public static partial class Lobby
{
	/// <summary>The NTP server the 7-day check-in asks: one on this machine (see README).</summary>
	public static string NtpServer = "127.0.0.1";

	static partial void Quests()
	{
		// The code opens no check-in panel: its buttons lie in the event button, hidden below LV_EVENT_7.
		Check_7 check = Object.FindObjectOfType<Check_7>();
		check.NtpServer = NtpServer;
		Transform eventBtn = Object.FindObjectOfType<Lobby_UI_Script>().BTN_BOT_EVENT_7.transform;
		foreach (GameObject part in new[] { check.BTN_GET, check.BTN_LOCK, check.BTN_NOTCONNECT, check.Label_LastTime.gameObject, check.RedIcon_Event })
			part.transform.parent = eventBtn;
		foreach (GameObject end in check.UI_REWARD_END) end.transform.parent = eventBtn;
		Blank.Button<UIButtonMessageInt>(check.BTN_GET, check.gameObject, "GetReward");
		Blank.Add<Coupon_Cymelix>();
		Adpopcon_Script offerwall = Blank.Add<Adpopcon_Script>();
		Blank.Add<Adpopcon_Listener>(l => l.SENDGETGOLDOB = offerwall.gameObject);

		GameScript_Lobby_MMS lobby = Object.FindObjectOfType<GameScript_Lobby_MMS>();
		Quest_Script quests = Object.FindObjectOfType<Quest_Script>();
		// The top tabs (the sprites SetUI dims) on the quest page, the middle tabs and pages in the first tab.
		foreach (GameObject tab in lobby.UI_INVEN_QUEST) tab.transform.parent = lobby.UI_INVEN[5].transform;
		foreach (GameObject tab in lobby.UI_INVEN_QUEST_1_MIDDLE) tab.transform.parent = lobby.UI_INVEN_QUEST[0].transform;
		foreach (int tab in new[] { 0, 2, 3 })
		{
			lobby.SPRITE_INVEN_QUEST[tab].transform.parent = lobby.UI_INVEN[5].transform;
			Blank.Button<UIButtonMessageInt>(lobby.SPRITE_INVEN_QUEST[tab].gameObject, lobby.gameObject, "select_quest_top", tab);
		}
		for (int tab = 0; tab < 2; tab++)
		{
			lobby.SPRITE_INVEN_QUEST_1_MIDDLE[tab].transform.parent = lobby.UI_INVEN_QUEST[0].transform;
			Blank.Button<UIButtonMessageInt>(lobby.SPRITE_INVEN_QUEST_1_MIDDLE[tab].gameObject, lobby.gameObject, "select_quest_middle_1_level", tab);
		}

		foreach (int lv in new[] { 5, 7, 10, 15, 20, 25, 30, 35, 40, 45 })
			Blank.Row<Btn_Quest_Level>(lobby.UI_INVEN_QUEST_1_MIDDLE[0], "Quest_Level_" + lv, r =>
			{
				r.Level_This = lv;
				r.Reward_Yet = Blank.Button<UIButtonMessageInt>(Blank.Child(r.name + "_Get", r.transform), quests.gameObject, "QuestEnd_Level");
				r.Collider_Get_Btn = r.Reward_Yet.AddComponent<Collider>();
			});
		for (int i = 6; i <= 11; i++)
			Blank.Row<Btn_Quest_Merge>(lobby.UI_INVEN_QUEST_1_MIDDLE[1], "Quest_Build_" + i, r =>
			{
				r.Index_This = i;
				r.Reward_Yet = Blank.Button<UIButtonMessageInt>(Blank.Child(r.name + "_Get", r.transform), quests.gameObject, "QuestEnd_Build");
				r.Collider_Get_Btn = r.Reward_Yet.AddComponent<Collider>();
			});
		GameObject[] refresh = new GameObject[19];
		for (int i = 1; i <= 10; i++)
			refresh[i - 1] = Blank.Row<Btn_Quest_Normal>(lobby.UI_INVEN_QUEST[2], "Quest_Normal_" + i, r =>
			{
				// The book quests pay gems, the stage and mode quests soul stones.
				string pay = i >= 9 ? "_Gem" : "";
				r.Numb = i;
				r.Btn_Reward = Blank.Button<UIButtonMessageInt>(Blank.Child(r.name + "_Reward", r.transform), quests.gameObject, "QuestEnd_Normal" + pay);
				r.Btn_Video = Blank.Button<BtnMsg>(Blank.Child(r.name + "_Video", r.transform), quests.gameObject, "QuestEnd_Normal_Video" + pay);
			});
		for (int i = 1; i <= 9; i++)
			refresh[9 + i] = Blank.Row<Btn_Quest>(lobby.UI_INVEN_QUEST[3], "Quest_Repeat_" + i, r =>
			{
				r.Numb = i;
				r.Btn_Reward = Blank.Button<UIButtonMessageInt>(Blank.Child(r.name + "_Reward", r.transform), quests.gameObject, "QuestEnd");
				r.Btn_Video = Blank.Button<BtnMsg>(Blank.Child(r.name + "_Video", r.transform), quests.gameObject, "QuestEnd_Video");
			});
		quests.QUEST_ONOFF = refresh;
	}
}
