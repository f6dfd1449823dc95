// A run of the game as the player makes it, for the tests: its own PlayerPrefs folder, the trace
// collected, and the game's static state as a fresh start has it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameRun : IDisposable
{
	public readonly List<string> Lines = new List<string>();
	readonly string dir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	public GameRun()
	{
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", dir);
		Environment.SetEnvironmentVariable("GAME_SEED", "1");
		Engine.Reset();
		foreach (Type t in typeof(GlobalDefines).Assembly.GetTypes())
			if (t.Namespace == null && !t.IsGenericTypeDefinition && !t.IsDefined(typeof(StandInAttribute), false))
				ResetStatics(t);
		AndroidInAppPurchaseManager.OwnedProducts.Clear();
		Engine.Output = Lines.Add;
		Scenes.Register();
	}

	// Static fields back to the values a new process gives them.
	static void ResetStatics(Type t)
	{
		foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			if (!f.IsLiteral && !f.IsInitOnly && !f.FieldType.IsSubclassOf(typeof(Delegate)))
				f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		if (t.TypeInitializer != null) t.TypeInitializer.Invoke(null, null);
	}

	public GameRun Start(string scene = Player.FirstScene)
	{
		Engine.LoadLevelNow(scene);
		return this;
	}

	public GameRun Do(params string[] commands)
	{
		foreach (string c in commands) Player.Command(c);
		return this;
	}

	// The lines from the first that equals one of these, in order; fails if one is missing.
	public void InOrder(params string[] expected)
	{
		int at = 0;
		foreach (string e in expected)
		{
			int i = Lines.IndexOf(e, at);
			Assert.True(i >= 0, "missing after line " + at + ": " + e + "\n" + string.Join("\n", Lines));
			at = i + 1;
		}
	}

	public void Dispose()
	{
		Engine.Reset();
		Engine.Output = Console.WriteLine;
		if (Directory.Exists(dir)) Directory.Delete(dir, true);
	}
}
