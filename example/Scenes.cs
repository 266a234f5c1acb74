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
		Host.Register(SelectMon, () => { Tables(); Blank.Add<Script_Select_Mon>(); });
		Host.Register("5_Loading_tolobby_move", () => Blank.Add<loading_tolobby>(l => { l.Time_Next = 1f; l.NextScene = "Gameplay"; }));
		Host.Register("5_Loading_tolobby", () => Blank.Add<loading_tolobby>(l => { l.Time_Next = 1f; l.NextScene = "Gameplay"; }));
		Host.Register("4_Loading_togame", () => Blank.Add<loading_togame>(l => { l.Time_Next = 1f; l.NextScene = Adventure; }));
		Host.Register("8_Loading_toselectmap", () => Blank.Add<loading_tomapselect>(l => { l.Time_Next = 1f; l.NextScene = SelectArea; }));
		Host.Register(SelectArea, () => { Tables(); Blank.Add<Script_Select_Area>(); });
		Host.Register("Gameplay", Lobby.Build);
	}

	/// <summary>The boot scene: the save, the managers that live across scenes, the first loading.</summary>
	static void Logo()
	{
		Blank.Add<DataManager>(d => d.ThisScene = "0_Logo");
		Blank.Add<DataBaseScript>();
		Blank.Add<DataStreamManager>();
		Blank.Add<EffectManager>().gameObject.AddComponent<AudioSource>();
		Blank.Add<EffectManager_Click>().gameObject.AddComponent<AudioSource>();
		Blank.Add<BGM_MANAGER>();
		Blank.Add<loading_tofirst>(l => { l.Time_Next = 2; l.NextScene = "5_Loading_tolobby"; l.NextScene_First = SelectMon; });
	}

	/// <summary>The data tables and fonts a scene's texts read, English and Korean switched on.</summary>
	public static DataTableManager Tables()
	{
		Blank.Add<FontManager>();
		return Blank.Add<DataTableManager>(t =>
		{
			t.EN = t.KR = true;
			foreach (var f in typeof(DataTableManager).GetFields())
				if (f.FieldType == typeof(TextAsset)) f.SetValue(t, Blank.Csv(f.Name.Substring(4)));
		});
	}
}
