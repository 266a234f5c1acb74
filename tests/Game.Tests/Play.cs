using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A player with a fresh save folder, driving the game through the example's host.</summary>
public sealed class Play : IDisposable
{
	public readonly string Folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	/// <summary>Random is seeded, so that a run of the game is the same each time.</summary>
	public Play()
	{
		Host.Quiet = true;
		UnityEngine.Random.InitState(1);
		Program.Start(Folder);
	}

	public DataManager.GameData Data { get { return Singleton<DataManager>.Instance.gameData; } }

	/// <summary>Runs the player's commands, one a line, and returns what `screen` printed.</summary>
	public string Do(params string[] lines)
	{
		StringWriter output = new StringWriter();
		foreach (string line in lines) Program.Execute(line, output);
		return output.ToString();
	}

	/// <summary>The text of the active label on the object of that name.</summary>
	public string Label(string name) { return GameObject.Find(name).GetComponent<UILabel>().text; }

	/// <summary>A new player: the starter of that area picked, the lobby reached, the first tutorial closed.</summary>
	public static Play InLobby(int area = 1)
	{
		Play play = new Play();
		play.Do("wait 5", "send Script_Select_Mon Select_Area " + area, "send Script_Select_Mon togo_area", "wait 5");
		play.Do("send Popup_Tutorial_0(Clone) DesThis");
		return play;
	}

	/// <summary>The player comes back to a save changed as edit says (what an earlier run left).</summary>
	public void Saved(Action<DataManager.GameData> edit)
	{
		edit(Data);
		Singleton<DataManager>.Instance.SaveData();
		Restart();
		Do("wait 5");
	}

	/// <summary>Quits and starts the game again on the same save.</summary>
	public void Restart() { Host.Quit(); Program.Start(Folder); }

	public void Dispose()
	{
		Host.Quit();
		try { Directory.Delete(Folder, true); } catch (IOException) { }
	}
}
