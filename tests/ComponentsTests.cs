// SerializationInfo carries what ISerializable writes; .NET marks its formatter side obsolete.
#pragma warning disable SYSLIB0050
using System.Runtime.Serialization;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test either starts a scene in a GameRun and checks what Engine.ScreenLines shows or what
/// run.Lines logged after a run of commands, or calls a game class directly with no run.
/// </summary>
public class ComponentsTests
{
	/// <summary>
	/// The commands run first and the screen is read only afterwards, so the result is the state
	/// after the last command. Callers that compare with Equal fail on any extra line.
	/// </summary>
	static string[] Screen(GameRun run, params string[] commands)
	{
		run.Do(commands);
		return Engine.ScreenLines().ToArray();
	}

	[Fact]
	public void DebugLogAdvIsShownWithTheLinesClearedAndHidden()
	{
		using (GameRun run = new GameRun().Start("DebugLogAdv"))
		{
			Assert.Equal(new[] { "[gui] button \"Show\"" }, Screen(run, "wait 0.1"));
			string[] shown = Screen(run, "click Show", "wait 1.5");
			// Only the start is compared, because the exception line is followed by further text
			// from Scenes.LogSource.
			Assert.StartsWith("[gui] textarea \"\\n [Exception] : Exception: tick 1\\n   at Scenes.LogSource.T", shown[0]);
			// shown[1..] skips the textarea and leaves the buttons in the order they are drawn.
			Assert.Equal(new[] { "[gui] button \"Hide\"", "[gui] button \"Clear\"" }, shown[1..]);
			Assert.Equal("[gui] textarea \"\"", Screen(run, "click Clear", "wait 0.1")[0]);
			Assert.Equal(new[] { "[gui] button \"Show\"" }, Screen(run, "click Hide", "wait 0.1"));
		}
	}

	[Fact]
	public void DebugLogAdvKeepsTheLastLinesOfItsLimit()
	{
		using (GameRun run = new GameRun().Start("DebugLogAdv"))
		{
			// With a limit of 2, the wait logs ticks 1 to 3, but only ticks 2 and 3 remain: the
			// oldest line is dropped.
			GameObject.Find("DebugLogAdv").GetComponent<DebugLogAdv>().Init(2);
			Assert.Equal("[gui] textarea \"\\n [Log] : tick 2\\n [Log] : tick 3\"", Screen(run, "click Show", "wait 3.5")[0]);
		}
	}

	[Fact]
	public void PopupOpensOnAPressOnItsLabelAndChoosesOnRelease()
	{
		using (GameRun run = new GameRun().Start("Popup"))
		{
			// A press and release at 500 100 open nothing, so only the label is drawn. The press
			// at 150 658 opens the grid with entry 0 selected before any release. Moving to 150
			// 618 and releasing there picks Bobby and closes the list.
			Assert.Equal(new[] { "[gui] label \"Indo\"" }, Screen(run, "press 500 100", "release", "wait 0.1"));
			Assert.Contains("[gui] grid Indo | Eng | Bobby selected=0", Screen(run, "press 150 658", "wait 0.1"));
			Assert.Equal(new[] { "[gui] label \"Bobby\"" }, Screen(run, "move 150 618", "release", "wait 0.1"));
			// Nothing else is logged, and the list is closed before the choice is reported.
			Assert.Equal(new[] { "[scene] Popup", "[log] list closed", "[log] chosen Bobby" }, run.Lines);
		}
	}

	[Fact]
	public void TestMobileTexturePausesResumesAndLogsTheEnd()
	{
		using (GameRun run = new GameRun().Start("TestMobileTexture"))
		{
			Assert.Contains("[gui] button \"Pause\"", Screen(run, "click Play", "wait 1"));
			Assert.Contains("[movie] Movie: Movie/Logo.ogv (paused)", Screen(run, "click Pause", "wait 5"));
			Assert.Contains("[gui] button \"Pause\"", Screen(run, "click Play", "wait 1.5"));
			run.Do("wait 1");
			// The end is logged only after the last wait, with the five paused seconds in between.
			// The trailing space in the expected line is part of the match.
			Assert.Equal(new[] { "[scene] TestMobileTexture", "[movie] Movie/Logo.ogv", "[log] Movie/Logo.ogv has finished " }, run.Lines);
		}
	}

	[Fact]
	public void EffectsChangeTheirMaterialOverTime()
	{
		using (GameRun run = new GameRun().Start("ScrollUV"))
		{
			Assert.Equal(new[] { "[material] Water: _MainTex.offset=(0.5, 0.5)" }, Screen(run, "wait 1"));
			// The offset grows by 0.5 a second: 0.5 after 1 s and 1.5 after 3 s.
			Assert.Equal(new[] { "[material] Water: _MainTex.offset=(1.5, 1.5)" }, Screen(run, "wait 2"));
		}
		using (GameRun run = new GameRun().Start("RainAnimator"))
		{
			Assert.Equal(new[] { "[material] Rain: _BumpMap=frames[1]" }, Screen(run, "wait 0.1"));
			Assert.Equal(new[] { "[material] Rain: _BumpMap=frames[3]" }, Screen(run, "wait 0.1"));
		}
		using (GameRun run = new GameRun().Start("RainScreenEffectPro"))
		{
			Assert.Equal(new[] { "[material] RainScreen: _BumpAmt=2.376" }, Screen(run, "wait 1"));
			Assert.Equal(new[] { "[material] RainScreen: _BumpAmt=5.202" }, Screen(run, "wait 3"));
		}
	}

	[Fact]
	public void SaveStructureGameItemsReadBackWhatTheyWrite()
	{
		SaveStructure.GameItems saved = new SaveStructure.GameItems();
		saved.userName = "Bobby";
		saved.customCursor = false;
		saved.musicVolume = 0.25f;
		saved.itemState.carKey = SaveStructure.GameItems.ItemState.Used;
		SerializationInfo info = new SerializationInfo(typeof(SaveStructure.GameItems), new FormatterConverter());
		saved.GetObjectData(info, new StreamingContext());
		SaveStructure.GameItems read = new SaveStructure.GameItems(info, new StreamingContext());
		// soundVolume is never set, so the expected 0.5 is what GameItems itself gives when
		// written and read back.
		Assert.Equal(new object[] { "Bobby", false, 0.5f, 0.25f, SaveStructure.GameItems.ItemState.Used },
			new object[] { read.userName, read.customCursor, read.soundVolume, read.musicVolume, read.itemState.carKey });
	}

	[Fact]
	public void ComponentMemberListAddsEachNameOnceRemovesAndSorts()
	{
		ComponentMemberList members = new ComponentMemberList();
		Assert.True(members.IsEmpty());
		members.AddField("volume");
		members.AddField("clip");
		members.AddField("volume");
		members.AddProperty("loop");
		members.RemoveField("pitch");
		members.RemoveProperty("loop");
		// The second "volume" is not added again, and removing "pitch", which was never added,
		// changes nothing. Insertion order is kept until SortMembers.
		Assert.Equal(new[] { "volume", "clip" }, members.fields);
		Assert.Empty(members.properties);
		members.AddField("audio");
		members.SortMembers();
		// SortMembers puts the names in alphabetical order.
		Assert.Equal(new[] { "audio", "clip", "volume" }, members.fields);
		Assert.False(members.IsEmpty());
	}
}
