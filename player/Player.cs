// The player: does Unity's part for the game's scripts. It loads the first scene (or the one named
// on the command line), then reads a person's commands from standard input (README.md).
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Player
{
	public const string FirstScene = "Logo";

	public static void Main(string[] args)
	{
		Run(Console.In, args.Length > 0 ? args[0] : FirstScene);
	}

	public static void Run(TextReader input, string scene)
	{
		Scenes.Register();
		Engine.LoadLevelNow(scene);
		string line;
		while (!Engine.QuitRequested && (line = input.ReadLine()) != null)
			if (!Command(line)) break;
	}

	// One command of a person; false on quit.
	public static bool Command(string line)
	{
		string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0 || w[0].StartsWith("#")) return true;
		switch (w[0])
		{
			case "click": Click(line.Trim().Substring(5).Trim()); break;
			case "drag": Drag(w); break;
			case "press": Input.SetMouse(Point(w)); Input.SetButton(true); Engine.Step(); break;
			case "move": Input.SetMouse(Point(w)); Engine.Step(); break;
			case "release": Input.SetButton(false); Engine.Step(); break;
			case "wait": Engine.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
			case "screen": foreach (string l in Engine.ScreenLines()) Engine.Output(l); break;
			case "quit": return false;
			default: Engine.Trace("player", "unknown command: " + line.Trim()); break;
		}
		return true;
	}

	static Vector3 Point(string[] w)
	{
		return new Vector3(float.Parse(w[1], CultureInfo.InvariantCulture), float.Parse(w[2], CultureInfo.InvariantCulture), 0f);
	}

	// A tap on the EZ GUI control named so (a finger reaches only what is on the screen), else on the
	// IMGUI button with that label.
	static void Click(string name)
	{
		GameObject go = GameObject.Find(name);
		Vector3 at = go != null ? go.transform.position : Vector3.zero;
		if (Mathf.Abs(at.x) > Screen.width / 2f || Mathf.Abs(at.y) > Screen.height / 2f) { Engine.Trace("player", name + " is off the screen"); return; }
		if (go != null && UIManager.Tap(go)) { Engine.Run(0.1f); return; }
		Engine.Step();
		if (!Engine.HasGuiButton(name)) { Engine.Trace("player", "nothing to click named " + name); return; }
		Engine.ClickGui(name);
		Engine.Step();
	}

	// Names may hold spaces ("makanan kiri"): the first split of the words that names two objects.
	static void Drag(string[] w)
	{
		GameObject a = null, b = null;
		for (int k = 2; k < w.Length && (a == null || b == null); k++)
		{
			a = GameObject.Find(string.Join(" ", w, 1, k - 1));
			b = GameObject.Find(string.Join(" ", w, k, w.Length - k));
		}
		if (a == null || b == null || !UIManager.DragDrop(a, b)) { Engine.Trace("player", "cannot drag " + string.Join(" ", w, 1, w.Length - 1)); return; }
		Engine.Run(0.3f);
	}
}
