/*
 * Checks the main menu's language buttons, play, credits, exit and full screen through the trace,
 * then tests UIButtonMaxi's frame playback directly. Button builds a lone UIButtonMaxi and steps
 * the engine once before playing. Frames advances a tenth of a second per step and reads the frame
 * index. The index is 0-based, although codes list frames 1-based.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void ChoosingEnglishSwapsTheButtonsAndIsKeptForTheNextRun()
	{
		using (GameRun run = new GameRun().Start("AutoRun"))
		{
			run.Do("wait 3", "click BtnLangIndo", "wait 1", "click btnEng", "wait 1");
			run.InOrder("[audio] soundOnClick: soundOnClick", "[hide] BtnLangIndo", "[show] BtnLangEng", "[hide] tombol0", "[show] tombol4", "[hide] tombol1", "[show] tombol5");
			// Choosing a language also closes the Pilih Bahasa panel.
			Assert.Null(GameObject.Find("Pilih Bahasa"));
			Assert.Equal("Eng", PlayerPrefs.GetString("Language"));
		}
	}

	[Fact]
	public void PlayGoesThroughLoadingToTheSubMenuInTheChosenLanguage()
	{
		using (GameRun run = new GameRun())
		{
			GlobalDefines.Instance.LANGUAGE = "Eng";
			run.Start("AutoRun").Do("wait 3", "click tombol4", "wait 3");
			run.InOrder("[scene] loading", "[scene] SubMenu", "[audio] audioSourceKomentar: commentListEng[0]");
		}
	}

	[Fact]
	public void CreditNamesRiseOneByOneThenTheMenuReturnsOrATapEndsThem()
	{
		using (GameRun run = new GameRun().Start("AutoRun"))
		{
			run.Do("wait 3", "click tombol3", "wait 2", "wait 4");
			// Six seconds into the credits nama1 is above 0 while nama2 is still below, so the
			// names rise one at a time.
			Assert.True(GameObject.Find("nama1(Clone)").transform.position.y > 0f);
			Assert.True(GameObject.Find("nama2(Clone)").transform.position.y < 0f);
			run.Do("wait 200");
			// After 200 seconds the last name is gone and loading has returned to AutoRun.
			Assert.Null(GameObject.Find("nama36(Clone)"));
			run.InOrder("[scene] Credit", "[scene] loading", "[scene] AutoRun");
		}
		using (GameRun run = new GameRun().Start("Credit"))
		{
			// A press and release anywhere ends the credits early.
			run.Do("wait 1", "press 10 10", "release", "wait 1");
			run.InOrder("[scene] Credit", "[scene] loading", "[scene] AutoRun");
		}
	}

	[Fact]
	public void ExitQuitsWhenNoAdIsReadyAndFullScreenSetsTheResolution()
	{
		using (GameRun run = new GameRun().Start("AutoRun"))
		{
			run.Do("wait 3", "click btnFullScreen");
			Assert.Contains("[screen] 1024x768 fullscreen=true", run.Lines);
			// The resolution request is logged, yet Module.isFullScreen stays false.
			Assert.False(Module.isFullScreen);
			run.Do("click tombol1");
			// With no ad ready, tombol1 quits at once.
			Assert.True(Engine.QuitRequested);
			Assert.Contains("[quit]", run.Lines);
		}
	}

	// A button with one anim code "x" of the given frames (1-based), a tenth of a second each.
	static UIButtonMaxi Button(string frames, bool loop, List<string> ends)
	{
		UIButtonMaxi b = new GameObject("b").AddComponent<UIButtonMaxi>();
		b.AnimasiAnimCode = new List<AnimCodeCls> { new AnimCodeCls { name = "x", animCode = frames, delay = 0.1f, loop = loop } };
		// The delegate records the name of the button that finished, so ends lists each completed
		// play.
		b.SetAnimCompleteDelegate(s => ends.Add(s.name));
		Engine.Step();
		return b;
	}

	static List<int> Frames(UIButtonMaxi b, int steps)
	{
		List<int> seen = new List<int>();
		for (int i = 0; i < steps; i++) { Engine.Run(0.1f); seen.Add(b.GetCurrentFrame()); }
		return seen;
	}

	[Fact]
	public void AnimCodesPlayTheirFramesInOrderThenStopOrLoop()
	{
		using (new GameRun())
		{
			List<string> ends = new List<string>();
			UIButtonMaxi once = Button("3,1,2", false, ends);
			// ends is cleared after Button, so only ends from the play below count.
			ends.Clear();
			once.playAnimCode("x");
			// Codes 3,1,2 give indexes 2, 0, 1. With loop off, the fourth step holds at 1 and one
			// end is raised.
			Assert.Equal(new List<int> { 2, 0, 1, 1 }, Frames(once, 4));
			Assert.False(once.IsAnimating());
			Assert.Equal(new List<string> { "b" }, ends);

			UIButtonMaxi loop = Button("3,1,2", true, ends);
			ends.Clear();
			loop.playAnimCode(0);
			// Looping wraps from the last frame back to index 2, the first of the code.
			Assert.Equal(new List<int> { 2, 0, 1, 2, 0 }, Frames(loop, 5));
			Assert.True(loop.IsAnimating());
			// An unknown code changes nothing: the loop keeps running and no end is raised.
			loop.playAnimCode("no such code");
			Assert.True(loop.IsAnimating());
			Assert.Empty(ends);
		}
	}

	[Fact]
	public void GotoAndStopHoldsAFrameAndGotoAndPlayThenStopOrThenLoopKeepToTheirFrames()
	{
		using (new GameRun())
		{
			List<string> ends = new List<string>();
			UIButtonMaxi b = Button("1,2", true, ends);
			b.playAnimCode("x");
			Engine.Run(0.2f);
			// gotoAndStop(3) holds index 3 and stops playback.
			b.gotoAndStop(3);
			Assert.Equal(new List<int> { 3, 3 }, Frames(b, 2));
			Assert.False(b.IsAnimating());

			ends.Clear();
			// Playback runs from 1 to 2, holds at 2 and raises one end.
			b.gotoAndPlayThenStop(1, 2);
			Assert.Equal(new List<int> { 1, 2, 2 }, Frames(b, 3));
			Assert.False(b.IsAnimating());
			Assert.Single(ends);

			// A loop between two frames holds until another play: PlayAnim runs every frame once.
			b.gotoAndPlayThenLoop(1, 2);
			Assert.Equal(new List<int> { 1, 2, 1, 2 }, Frames(b, 4));
			b.PlayAnim();
			// The index runs from 0 and holds at 3 once playback stops.
			Assert.Equal(new List<int> { 0, 1, 2, 3, 3 }, Frames(b, 5));
			Assert.False(b.IsAnimating());
		}
	}
}
