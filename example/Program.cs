using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// The start: does the host's part. It builds the scenes, loads the first one (0_Logo), runs frames
/// and reads the player's input, one command a line (see README.md).
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		string folder = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GAME_SAVE_DIR") ?? "save";
		Start(folder, args.Length > 1 ? args[1] : "0_Logo");
		Run(Console.In, Console.Out);
	}

	/// <summary>A fresh world whose PlayerPrefs live in folder, started at the first scene (the promo splash is 0_Promo).</summary>
	public static void Start(string folder, string first = "0_Logo")
	{
		Host.Reset(folder);
		Scenes.Register();
		Host.Load(first);
		Host.Step();
	}

	public static void Run(TextReader input, TextWriter output)
	{
		string line;
		while (!Host.QuitRequested && (line = input.ReadLine()) != null) Execute(line, output);
		if (!Host.QuitRequested) Host.Quit();
	}

	/// <summary>One command of the player: wait, click, send, drag, key, screen or quit.</summary>
	public static void Execute(string line, TextWriter output)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0) return;
		switch (w[0])
		{
			case "wait": Host.RunSeconds(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
			case "click": Host.Click(w[1]); break;
			case "send":
				if (!Host.Press(w[1], w[2], w.Length > 3 ? int.Parse(w[3]) : (int?)null))
					output.WriteLine("no button on show sends " + string.Join(" ", w.Skip(1)));
				break;
			case "drag":
				float[] p = w.Skip(1).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
				Host.Drag(new Vector3(p[0], p[1], 0f), new Vector3(p[2], p[3], 0f));
				break;
			case "key": Host.Key(KeyCode.Escape); break;
			case "screen": output.Write(Screen()); break;
			case "quit": Host.Quit(); break;
			default: output.WriteLine("unknown command: " + w[0]); break;
		}
	}

	/// <summary>The renderer's stand-in: the texts on show and what can be dragged or tapped, once the scene has started.</summary>
	public static string Screen()
	{
		Host.Settle();
		StringBuilder s = new StringBuilder("== " + Application.loadedLevelName + "\n");
		foreach (GameObject go in Host.SceneObjects().Where(g => g.activeInHierarchy).ToArray())
		{
			UILabel label = go.GetComponent<UILabel>();
			if (label != null && label.enabled && label.text != "") s.Append(go.name + ": " + label.text + "\n");
			if (go.GetComponent<Collider2D>() != null)
				s.Append(go.name + " [" + go.tag + "] at " + ((Vector2)go.transform.position) + "\n");
		}
		foreach (MonoBehaviour button in Host.Buttons().ToArray())
		{
			Host.Sends(button, out GameObject target, out string function, out int num);
			s.Append(button.name + " -> send " + target.name + " " + function + " " + num + "\n");
		}
		return s.ToString();
	}
}
