using System;
using UnityEngine;

/// <summary>
/// One builder per scene the game loads: the objects, the game's components in the script
/// execution order (DataManager, DataBaseScript, DataStreamManager, DataTableManager first) and
/// the inspector values they need. Every other reference gets a blank object (Blank.Fill).
/// </summary>
public static class Scenes
{
	public const string SelectMon = "1_Select_Mon", Adventure = "6_Game_Adv", SelectArea = "9_Select_Area";

	public static void Register()
	{
		Host.Register("0_Logo", Logo);
		Host.Register("0_Promo", Promo);
		Host.Register(SelectMon, () => { Tables(); Areas(Blank.Add<Script_Select_Mon>(), m => m.Sprite_alpha_btn_go); });
		Action toLobby = () => Loading<loading_tolobby>(l => { l.Time_Next = 1f; l.NextScene = "Gameplay"; });
		Host.Register("5_Loading_tolobby_move", toLobby);
		Host.Register("5_Loading_tolobby", toLobby);
		Host.Register("4_Loading_togame", () => Loading<loading_togame>(l => { l.Time_Next = 1f; l.NextScene = Adventure; }));
		Host.Register("8_Loading_toselectmap", () => Loading<loading_tomapselect>(l => { l.Time_Next = 1f; l.NextScene = SelectArea; }));
		Host.Register(Adventure, global::Adventure.Build);
		Host.Register(SelectArea, () => { Tables(); Areas(Blank.Add<Script_Select_Area>(), a => a.Sprite_alpha_btn_go); });
		Host.Register("Gameplay", Lobby.Build);
	}

	/// <summary>A loading screen: its script, which moves on after Time_Next, and a tip from the tables.</summary>
	static void Loading<T>(Action<T> set) where T : MonoBehaviour
	{
		Tables();
		Blank.Add(set);
		Blank.Add<TipText>();
	}

	/// <summary>
	/// The cross-promotion splash: the promoted game's picture opens its page, the close button
	/// and the 15 s timer go on to 0_Logo.
	/// </summary>
	static void Promo()
	{
		opernurl promo = Blank.Add<opernurl>(o => { o.Android_Game = true; o.NEXTSCENE = "0_Logo"; });
		Blank.Button<UIButtonMessageInt>(promo.uitexture.gameObject, promo.gameObject, "intoad");
		Blank.Tap("Btn_Exit", promo.gameObject, promo.gameObject, "exitbtn");
	}

	/// <summary>The area buttons of a pick (1 to 5) and its go button, the sprite the pick dims.</summary>
	static void Areas<T>(T pick, Func<T, UISprite> go) where T : MonoBehaviour
	{
		for (int area = 1; area <= 5; area++) Blank.Tap("Btn_Area_" + area, pick.gameObject, pick.gameObject, "Select_Area", area);
		Blank.Button<UIButtonMessageInt>(go(pick).gameObject, pick.gameObject, "togo_area");
	}

	/// <summary>The boot scene: the save, the managers that live across scenes, the first loading.</summary>
	static void Logo()
	{
		Blank.Add<DataManager>(d => d.ThisScene = "0_Logo");
		Blank.Add<DataBaseScript>();
		Blank.Add<DataStreamManager>();
		Blank.Add<EffectManager>(Popups).gameObject.AddComponent<AudioSource>();
		Blank.Add<EffectManager_Click>().gameObject.AddComponent<AudioSource>();
		Blank.Add<BGM_MANAGER>();
		Blank.Add<loading_tofirst>(l => { l.Time_Next = 2; l.NextScene = "5_Loading_tolobby"; l.NextScene_First = SelectMon; });
	}

	/// <summary>
	/// The popups EffectManager spawns: messages that go by themselves, and panels that wait for
	/// the player's tap (DesThis).
	/// </summary>
	static void Popups(EffectManager e)
	{
		e.SystemMessageOb = Messages("SystemMessage");
		e.SystemMessageOb_Gem = Messages("SystemMessage_Gem");
		e.SystemMessageOb_Ruby = Messages("SystemMessage_Ruby");
		e.SystemMessageOb_Gold = Messages("SystemMessage_Gold");
		e.SystemMessageOb_Soulstone = Messages("SystemMessage_Soulstone");
		e.SystemMessageOb_Cristal = Messages("SystemMessage_Cristal");
		e.SystemMessageOb_Lvup = Blank.Popup("Popup_Lvup", null, typeof(UI_LV_Up));
		e.SystemMessageOb_Tutorial = new GameObject[14];
		for (int i = 0; i < e.SystemMessageOb_Tutorial.Length; i++)
		{
			int type = i;
			e.SystemMessageOb_Tutorial[i] = Blank.Popup("Popup_Tutorial_" + i, go => go.GetComponent<UI_Tuto_Popup>().Type_This = type, typeof(UI_Tuto_Popup));
		}
		e.OB_GET_Mergemon = Blank.Popup("Popup_Get_Mergemon", null, typeof(UI_Get_Mergemon));
		e.OB_GET_Mergemon_With_Egg = Blank.Popup("Popup_Get_Mergemon_With_Egg", null, typeof(UI_Get_Mergemon));
		e.OB_GET_Mergemon_With_Evol = Blank.Popup("Popup_Get_Mergemon_With_Evol", null, typeof(UI_Get_Mergemon));
		e.OB_GET_SKIN_DRAW = Blank.Popup("Popup_Skin_Draw", null, typeof(Skin_Draw_Item));
		e.OB_GET_SKIN_11X_DRAW = Blank.Popup("Popup_Skin_Draw_11x", go =>
		{
			// Eleven cards, one a skin drawn.
			GameObject[] cards = go.GetComponent<Draw_Skin_10X>().WEAPONOB = new GameObject[11];
			for (int i = 0; i < cards.Length; i++)
			{
				cards[i] = new GameObject("Skin_Card_" + i);
				cards[i].transform.parent = go.transform;
				cards[i].AddComponent<Skin_Draw_Item>().bool_10x = true;
			}
		}, typeof(Draw_Skin_10X));
		e.SystemMessageOb_Clear = Blank.Effect("SystemMessage_Clear");
		e.SystemMessageOb_Fail = Blank.Effect("SystemMessage_Fail");
		e.SystemMessageOb_BossWarning = Blank.Effect("SystemMessage_BossWarning");
		e.SystemMessageOb_GoalPack = Effects("SystemMessage_GoalPack", 17);
		e.SystemMessageOb_ShopPack = Effects("SystemMessage_ShopPack", 17);
	}

	/// <summary>A message in each colour: a label that shows for a moment.</summary>
	static GameObject[] Messages(string name)
	{
		GameObject[] all = new GameObject[6];
		for (int i = 0; i < all.Length; i++) all[i] = Blank.Prefab(name + "_" + i, null, typeof(Label_Message), typeof(Des_Second));
		return all;
	}

	static GameObject[] Effects(string name, int count)
	{
		GameObject[] all = new GameObject[count];
		for (int i = 0; i < count; i++) all[i] = Blank.Effect(name + "_" + i);
		return all;
	}

	/// <summary>The data tables and fonts a scene's texts read, English and Korean switched on.</summary>
	public static void Tables()
	{
		Blank.Add<FontManager>();
		Blank.Add<DataTableManager>(t =>
		{
			t.EN = t.KR = true;
			foreach (var f in typeof(DataTableManager).GetFields())
				if (f.FieldType == typeof(TextAsset)) f.SetValue(t, Blank.Csv(f.Name.Substring(4)));
		});
	}
}
