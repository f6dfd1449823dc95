/*
 * Plays the letter, number and music scenes with clicks and waits, then checks the trace lines
 * they log in order, along with a few positions and volumes. Run sets the language on
 * GlobalDefines after GameRun has restored the static state and before the scene starts, so the
 * loaded scene reads it. Kinds pulls the randomly drawn object kinds out of the trace, so
 * expectations that depend on the draw can be built from them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LettersTests
{
	static GameRun Run(string scene, string lang)
	{
		GameRun run = new GameRun();
		GlobalDefines.Instance.LANGUAGE = lang;
		return run.Start(scene);
	}

	[Fact]
	public void LetterDropsIsNamedWithItsWordAnimatesAndFadesThenLettersOpenAgain()
	{
		using (GameRun run = Run("GAbjad", "Indo"))
		{
			// huruf12 is tapped while huruf0's sequence is still playing. Twelve seconds later
			// animAbjad[0] stands at y 80.
			run.Do("wait 2", "click huruf0", "click huruf12", "wait 12");
			Assert.Equal(80f, GameObject.Find("animAbjad[0]").transform.position.y);
			// This second tap on huruf12 comes after a's sequence has ended, so it is the one that
			// shows animAbjad[12]. UIBawah then leads through loading back to SubMenu.
			run.Do("click huruf12", "wait 24", "click UIBawah", "wait 3");
			string c = "[audio] AudioSourceComment: commentListIndo[";
			run.InOrder(c + "0]", "[anim] bobby: bb002", "[show] animAbjad[0]", "[anim] animAbjad[0]: anim", c + "2]", "[anim] animAbjad[0]: anim2",
				c + "3]", "[anim] bobby: a", c + "29]", "[anim] bobby: kataA", "[show] animObjekIndo[0]", "[anim] animObjekIndo[0]: anim",
				"[audio] AudioSourceSFX: SFXListIndo[0]", "[hide] animAbjad[0]", "[hide] animObjekIndo[0]", "[log] normal",
				"[show] animAbjad[12]", c + "15]", "[anim] bobby: m", c + "41]", "[anim] bobby: kataM", "[audio] AudioSourceSFX: SFXListIndo[12]",
				c + "55]", "[anim] bobby: bb031", "[show] UIKotakTransparan", c + "57]", "[anim] bobby: bb033", "[scene] loading", "[scene] SubMenu");
			// The tap on m during a's sequence was ignored.
			Assert.Single(run.Lines, "[show] animAbjad[12]");
		}
	}

	[Fact]
	public void InEnglishALetterSaysTheEnglishClipsWithBobbysEnglishCodes()
	{
		using (GameRun run = Run("GAbjad", "Eng"))
		{
			run.Do("wait 2", "click huruf25", "wait 8");
			string c = "[audio] AudioSourceComment: commentListEng[";
			// A letter's clip is commentList[3 + k] and its word clip is [29 + k]. For z, k is 25,
			// which gives 28 and 54. For m above, k is 12, which gives 15 and 41.
			run.InOrder(c + "0]", "[anim] bobby: bb002E", c + "2]", "[anim] bobby: bb004E", c + "28]", "[anim] bobby: zE", c + "54]",
				"[anim] bobby: kataZE", "[show] animObjekEng[25]", "[audio] AudioSourceSFX: SFXListEng[25]");
		}
	}

	// The kinds of object counted, in order (SfxBenda[r] plays with objects of prefab anim<r>).
	static int[] Kinds(GameRun run)
	{
		// Substring(32) skips the 32-character prefix up to the bracket, so "[audio]
		// audioSfxBenda: SfxBenda[4]" yields 4.
		return run.Lines.Where(l => l.StartsWith("[audio] audioSfxBenda: SfxBenda[")).Select(l => int.Parse(l.Substring(32).TrimEnd(']'))).ToArray();
	}

	[Fact]
	public void NumberCountsThatManyObjectsSaysTheNumberAndNamesThem()
	{
		using (GameRun run = new GameRun())
		{
			// With premium saved every sub menu icon loads its game, and icon_1 leads to
			// GBelajarAngka.
			PlayerPrefs.SetInt("UnlockPremium", 1);
			run.Start("SubMenu").Do("wait 5", "click icon_1", "wait 1", "wait 2", "click 3", "wait 2.5", "click 7", "wait 12", "click 1", "wait 22", "click rupa2", "wait 2", "click UIBawah", "wait 3");
			int[] r = Kinds(run);
			// o is the clone name of the first counted object's prefab, anim<r[0]>.
			string c = "[audio] audioComment: commentListIndo[", o = "anim" + r[0] + "(Clone)";
			// Counting uses clips from 5 upward, followed by clip 14 + n (17 for 3, 15 for 1),
			// then the object's name clip at 25 + kind.
			run.InOrder("[scene] GBelajarAngka", c + "0]", "[anim] Bobby: indo0", "[audio] audioSfxKlik: audioSfxKlik", "[anim] 3: angka", "[audio] audioSfxAngka: SfxAngkaList[2]",
				c + "7]", "[anim] Bobby: indo7", "[show] " + o, c + "5]", "[show] " + o, c + "6]", "[show] " + o, c + "7]", c + "17]", c + (25 + r[0]) + "]",
				"[anim] " + o + ": 0", "[audio] audioSfxBenda: SfxBenda[" + r[0] + "]",
				"[anim] 1: angka", "[audio] audioSfxAngka: SfxAngkaList[0]", c + "5]", c + "5]", c + "15]", c + (25 + r[1]) + "]",
				"[audio] audioSfxRupa2: audioSfxRupa2", "[anim] rupa2: rupa", "[show] UIKotakTransparan", "[scene] loading", "[scene] SubMenu");
			// The tap on 7 while counting was not taken as a number; idle [1|2] and farewell [3|4] were heard.
			Assert.DoesNotContain("[anim] 7: angka", run.Lines);
			Assert.Contains(run.Lines, l => l == c + "1]" || l == c + "2]");
			Assert.Contains(run.Lines, l => l == c + "3]" || l == c + "4]");
		}
	}

	[Fact]
	public void InEnglishTheObjectsNameIsPluralForMoreThanOne()
	{
		using (GameRun run = Run("GBelajarAngka", "Eng"))
		{
			run.Do("wait 2", "click 2", "wait 12", "click 1", "wait 10");
			int[] r = Kinds(run);
			string c = "[audio] audioComment: commentListEng[";
			// For 2 the name clip is 40 + kind, and bobby's code carries the same number. For 1 it
			// stays at 25 + kind, as in Indo.
			run.InOrder(c + "6]", c + "5]", c + "6]", c + "16]", c + (40 + r[0]) + "]", "[anim] Bobby: eng" + (40 + r[0]),
				c + "5]", c + "5]", c + "15]", c + (25 + r[1]) + "]");
		}
	}

	[Fact]
	public void InstrumentPlaysItsSongWithTheMusicLoweredAndTheOverlayStopsIt()
	{
		using (GameRun run = Run("GMusik", "Indo"))
		{
			AudioSource bgm = GameObject.Find("bgm_GMusik").GetComponent<AudioSource>();
			// A tap during the explanation cuts it and is taken; one during Bobby's line is not.
			run.Do("wait 0.5", "click alatMusik0", "wait 0.2", "click alatMusik3", "wait 1");
			// While alatMusik0's song plays the music is at volume 0.
			Assert.Equal(0f, bgm.volume);
			run.Do("wait 4");
			// Four seconds on, with the song over, the music is back at 1.
			Assert.Equal(1f, bgm.volume);
			// Tapping kotakTransparan stops alatMusik2's song, and half a second later the volume
			// is already 1.
			run.Do("click alatMusik2", "wait 1.5", "click kotakTransparan", "wait 0.5");
			Assert.Equal(1f, bgm.volume);
			string c = "[audio] komentar_GMusik: komentar_listIndo[";
			run.InOrder(c + "0]", "[anim] bobby: bb117I", "[audio] bgm_GMusik: bgmList[0]", c + "1]", "[anim] bobby: biolaI", "[show] alatMusik[0]",
				"[anim] alatMusik[0]: lagu1", "[anim] alatMusik1: ayomama", "[audio] sfx_GMusik: sfx_list[2]", "[anim] bobby: joget", "[show] kotakTransparan",
				"[hide] kotakTransparan", "[hide] alatMusik[0]", "[show] alatMusik0", c + "3]", "[anim] bobby: gitarI", "[anim] alatMusik[6]: lagu1",
				"[anim] alatMusik0: becak", "[audio] sfx_GMusik: sfx_list[6]", "[show] kotakTransparan", "[hide] kotakTransparan", "[show] alatMusik2");
			// Clips follow 1 + instrument index (alatMusik0 gives 1, alatMusik2 gives 3), so 4
			// would have been alatMusik3's.
			Assert.DoesNotContain(c + "4]", run.Lines);
			run.Do("wait 51", "click UIBawah", "wait 3");
			// After the 51 quiet seconds, bb119I and clip 8 come before UIBawah leaves for
			// SubMenu.
			run.InOrder("[show] alatMusik2", "[anim] bobby: bb119I", c + "8]", "[show] UIKotakTransparan", "[scene] loading", "[scene] SubMenu");
		}
	}

	// Bobby's farewell and its clip come from the same draw: bb121 with clip 10, bb122 with 11 (one each).
	[Fact]
	public void FarewellClipMatchesBobbysFarewellInBothLanguages()
	{
		// seen records which farewell each language drew, so the last assert proves both branches
		// were checked.
		bool[] seen = new bool[2];
		foreach (string lang in new[] { "Indo", "Eng" })
			using (GameRun run = Run("GMusik", lang))
			{
				// The seed is set after the scene has loaded, and seeds 1 and 0 give different
				// draws across the two runs.
				Random.seed = lang == "Indo" ? 1 : 0;
				run.Do("wait 2", "click UIBawah", "wait 2");
				string code = run.Lines.Last(l => l.StartsWith("[anim] bobby: bb12")), clip = run.Lines.Last(l => l.StartsWith("[audio] komentar_GMusik"));
				// k is 0 for bb121 and 1 otherwise, and the clip expected is 10 + k.
				int k = code.Contains("bb121") ? 0 : 1;
				seen[k] = true;
				Assert.Equal("[audio] komentar_GMusik: komentar_list" + lang + "[" + (10 + k) + "]", clip);
				// In Indo the code ends with I, and in English it is bare bb121 or bb122.
				Assert.EndsWith(lang == "Indo" ? "I" : "bb12" + (1 + k), code);
			}
		Assert.Equal(new[] { true, true }, seen);
	}

	// The music plays its first clip, looping.
	[Fact]
	public void MusicLoopsItsFirstClip()
	{
		using (GameRun run = new GameRun())
		{
			run.Start("GAbjad").Do("wait 0.1");
			BGM bgm = GameObject.Find("bgm_GAbjad").GetComponent<BGM>();
			Assert.Same(bgm.bgmList[0], bgm.audioSource.clip);
			Assert.True(bgm.audioSource.loop && bgm.audioSource.isPlaying);
		}
	}
}
