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

	// The game's static fields as a new process has them, kept before any test runs.
	static readonly List<KeyValuePair<FieldInfo, object>> fresh = new List<KeyValuePair<FieldInfo, object>>();

	static GameRun()
	{
		foreach (Type t in typeof(GlobalDefines).Assembly.GetTypes())
		{
			if (t.Namespace != null || t.IsGenericTypeDefinition || t.IsDefined(typeof(StandInAttribute), false)) continue;
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly && !f.FieldType.IsSubclassOf(typeof(Delegate)))
					fresh.Add(new KeyValuePair<FieldInfo, object>(f, f.GetValue(null)));
		}
	}

	public GameRun()
	{
		Environment.SetEnvironmentVariable("GAME_DATA_PATH", dir);
		Environment.SetEnvironmentVariable("GAME_SEED", "1");
		Engine.Reset();
		// An empty collection is made anew, since the last run may have filled it.
		foreach (KeyValuePair<FieldInfo, object> f in fresh)
			f.Key.SetValue(null, f.Value is System.Collections.ICollection && ((System.Collections.ICollection)f.Value).Count == 0 ? Activator.CreateInstance(f.Value.GetType()) : f.Value);
		AndroidInAppPurchaseManager.OwnedProducts.Clear();
		Engine.Output = Lines.Add;
		Scenes.Register();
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
