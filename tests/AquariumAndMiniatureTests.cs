using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class AquariumAndMiniatureTests
{
	static Vector3 At(string name) { return GameObject.Find(name).transform.position; }

	[Fact]
	public void AquariumShrimpAndFishPlayedThenBack()
	{
		using (GameRun run = new GameRun().Start("GAquarium"))
		{
			run.Do("wait 1", "click myItem1", "click myItem2", "wait 3", "click myItem8", "click myItem8", "wait 3", "click UIBawah", "wait 3");
			run.InOrder("[audio] komentar_GAquarium: komentar_listIndo[0]", "[audio] sfx_GAquarium: sfx_list[14]", "[anim] myItem1.sprite: anim",
				"[audio] sfx_GAquarium: sfx_list[15]", "[show] myUdang", "[anim] myUdang: anim", "[audio] komentar_GAquarium: komentar_listIndo[2]",
				"[audio] sfx_GAquarium: sfx_list[5]", "[anim] myItem8.sprite: anim", "[anim] myItem8.sprite: jalan",
				"[show] UIKotakTransparan", "[audio] komentar_GAquarium: komentar_listIndo[5]", "[scene] loading", "[scene] SubMenu");
			// Taps during an animation: the rock's neighbour and the fish again.
			Assert.DoesNotContain(run.Lines, l => l.StartsWith("[anim] myItem2"));
			Assert.Single(run.Lines, "[audio] sfx_GAquarium: sfx_list[5]");
		}
	}

	// Items 0-7 by the animation the code picks: its sound; the hidden shell shown.
	[Fact]
	public void EachItemGivesItsAnimationWithItsSound()
	{
		string[] rules = { "anim:13", "anim:14", "anim1:6 anim2:7", "anim1:10 anim2:11", "anim:16", "anim1:0 anim2:1 anim3:8", "anim3:12", "anim:3" };
		using (GameRun run = new GameRun().Start("GAquarium"))
		{
			for (int k = 0; k < 8; k++)
			{
				int from = run.Lines.Count;
				run.Do("click myItem" + k, "wait 3");
				string[] l = run.Lines.Skip(from).ToArray();
				string anim = l.First(s => s.StartsWith("[anim] myItem" + k + ".sprite: ")).Split(' ')[2];
				string sfx = l.First(s => s.StartsWith("[audio] sfx_GAquarium")).Split('[', ']')[3];
				Assert.Contains(anim + ":" + sfx, rules[k].Split(' '));
			}
			Assert.Contains("[show] myItem4.sprite", run.Lines);
		}
	}

	// Every fish is tapped once it swims into view (chain E too, started like the other four): it stops
	// where it is, no exception; the sound of its kind; it swims on, or dashes, or dances first.
	[Fact]
	public void EveryFishInViewTappedGivesItsKindsSoundAndMove()
	{
		int[] sfx = { 5, 17, 9, 2, 4 };
		string[] moves = { "anim jalan", "anim jalan", "anim jalan", "anim anim2 anim3 jalan", "anim jalan" };
		using (GameRun run = new GameRun().Start("GAquarium"))
		{
			bool[] done = new bool[23];
			for (int t = 0; t < 400 && Array.IndexOf(done, false, 8) >= 0; t++)
			{
				run.Do("wait 0.5");
				int k = Enumerable.Range(8, 15).FirstOrDefault(i => !done[i] && Math.Abs(At("myItem" + i).x) < 400);
				if (k == 0) continue;
				int from = run.Lines.Count;
				float x = At("myItem" + k).x;
				run.Do("click myItem" + k);
				Assert.InRange(At("myItem" + k).x, x - 10f, x + 10f);
				run.Do("wait 7");
				string[] l = run.Lines.Skip(from).ToArray();
				Assert.Contains("[audio] sfx_GAquarium: sfx_list[" + sfx[(k - 8) % 5] + "]", l);
				Assert.Equal(moves[(k - 8) % 5], string.Join(" ", l.Where(s => s.StartsWith("[anim] myItem" + k + ".")).Select(s => s.Split(' ')[2])));
				done[k] = true;
			}
			Assert.DoesNotContain(false, done.Skip(8));
			Assert.DoesNotContain(run.Lines, l => l.StartsWith("[exception]"));
		}
	}

	// In English: the sky first (seed 1), where the bird meets the parked plane and gets angry; then the
	// train world played to the end, a second tap on the train while it runs ignored; then back.
	[Fact]
	public void MiniatureBirdMeetsPlaneThenTrainPlayedThenBack()
	{
		using (GameRun run = new GameRun())
		{
			GlobalDefines.Instance.LANGUAGE = "Eng";
			run.Start("GMiniatur").Do("wait 9", "click icon0", "wait 3", "click objek1[0]", "click objek1[0]", "wait 35");
			Assert.Equal(new Vector3(480, -155, 800), At("objek1[0]"));
			run.Do("click UIBawah", "wait 3");
			run.InOrder("[audio] komentar_GMiniatur: komentar_listEng[0]", "[audio] komentar_GMiniatur: komentar_listEng[10]",
				"[audio] sfx_GMiniatur: sfx_list[10]", "[anim] objek2[0]: marah", "[anim] objek2[0]: terbang", "[show] latar[0]",
				"[audio] komentar_GMiniatur: komentar_listEng[9]", "[audio] sfx_GMiniatur: sfx_list[23]", "[anim] objek1[0]: asap",
				"[audio] sfx_GMiniatur: sfx_list[5]", "[anim] objek1[0]: jalan", "[anim] objek1[1]: jalan", "[anim] objek1[3]: darat",
				"[anim] objek1[4]: jalan", "[anim] objek1[5]: menghilang", "[anim] objek1[2]: jalan", "[anim] objek1[0]: jalan",
				"[show] UIKotakTransparan", "[audio] komentar_GMiniatur: komentar_listEng[7]", "[scene] loading", "[scene] SubMenu");
			Assert.Single(run.Lines, "[anim] objek1[0]: asap");
		}
	}

	// The light holds 5, 2, 5, 2 s (frames 1, 2, 3, 0); green is frame 2 for the blue car, 0 for the black.
	// Blue tapped at red waits at the stop line and leaves at its green; black tapped at its green drives
	// straight through. Bobby's prompt after 50 quiet seconds still comes at the crossroads.
	[Fact]
	public void TrafficLightCyclesAndACarTappedAtRedWaitsForGreen()
	{
		using (GameRun run = new GameRun().Start("GMiniatur"))
		{
			run.Do("wait 3", "click icon2", "wait 2.5", "click objek4[4]", "wait 1.5");
			UIButtonMaxi light = GameObject.Find("objek4[0]").GetComponent<UIButtonMaxi>();
			Vector3 stop = new Vector3(132.06f, 115.3284f, 800);
			Assert.Equal(stop, At("objek4[4]"));
			run.Do("wait 1.5");
			Assert.Equal(1, light.GetCurrentFrame());
			Assert.Equal(stop, At("objek4[4]"));
			run.Do("wait 2");
			Assert.Equal(2, light.GetCurrentFrame());
			Assert.True(At("objek4[4]").y < stop.y);
			run.Do("wait 5");
			Assert.Equal(3, light.GetCurrentFrame());
			run.Do("wait 2");
			Assert.Equal(0, light.GetCurrentFrame());
			run.Do("click objek4[5]", "wait 1.5");
			Assert.True(At("objek4[5]").x < 0);
			run.Do("wait 50");
			Assert.Contains(run.Lines, l => l == "[audio] komentar_GMiniatur: komentar_listIndo[3]" || l == "[audio] komentar_GMiniatur: komentar_listIndo[4]");
		}
	}
}
