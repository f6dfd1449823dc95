/*
 * Drives GKenalBenda and GKenalWarna through GameRun with clicks, pointer presses, moves and
 * waits, then checks either the order of logged lines with InOrder or what Engine.ScreenLines
 * shows. Small helpers build the expected voice lines from clip numbers and read a clip number
 * back from a line. They also turn a dot's position into a screen point, which Paint uses to drag
 * a held pointer over a run of dots. The waits place each tap inside or outside the moments the
 * scene accepts it, so changing a wait can change what is logged.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

// GKenalBenda and GKenalWarna. With the tests' seed Benda opens in room 2 (baju, bantal, bed, boneka
// asked in turn, then room 3 with lampu); Warna shows picture 1 (78 dots), then picture 7 (40 dots).
public class FindAndColourTests
{
	/// <summary>
	/// The two scenes log their voices under different source and list names; both helpers build
	/// the Indo list line.
	/// </summary>
	static string Benda(int clip) { return "[audio] komentar_GKenalBenda: komentar_listIndo[" + clip + "]"; }
	static string Warna(int clip) { return "[audio] audioSourceKomentar: commentListIndo[" + clip + "]"; }
	/// <summary>
	/// Reads the number after the last '[': "...komentar_listEng[47]" gives "47]", which trims to
	/// 47.
	/// </summary>
	static int Clip(string line) { return int.Parse(line.Substring(line.LastIndexOf('[') + 1).TrimEnd(']')); }

	// The screen point of a dot.
	static string At(int dot)
	{
		Vector3 p = GameObject.Find("MaxiDot" + dot).transform.position;
		// Adds 512 and 384 to the world x and y; a dot at (-12, 16) gives "500 400". The invariant
		// culture writes fractions with a dot in any locale.
		return string.Format(CultureInfo.InvariantCulture, "{0} {1}", p.x + 512f, p.y + 384f);
	}

	// A held pointer laid on dot `from`, moved over each dot to `to`, lifted.
	static void Paint(GameRun run, int from, int to)
	{
		// Only the first dot gets "press", so the pointer stays held across the range. When from
		// equals to, this gives one press and one release on that dot.
		for (int i = from; i <= to; i++) run.Do((i == from ? "press " : "move ") + At(i));
		run.Do("release");
	}

	/// <summary>
	/// Matches a whole screen line exactly, not part of one.
	/// </summary>
	static bool Shows(string line) { return Engine.ScreenLines().Contains(line); }

	[Fact]
	public void BendaAsksAgainAfterAWrongTapAndReviewsTheFourFoundBeforeTheNextRoom()
	{
		using (GameRun run = new GameRun().Start("GKenalBenda"))
		{
			// The first tap on objekLatar2_3 comes while baju is asked, so it logs SALAH and baju
			// is asked again. Objects 1 to 4 are then tapped in the order they are asked.
			run.Do("wait 3", "click objekLatar2_3", "wait 3.5", "click objekLatar2_1", "wait 2.5", "click objekLatar2_2", "wait 2.5",
				"click objekLatar2_3", "wait 2.5", "click objekLatar2_4", "wait 3");
			Assert.True(Shows("button objekLatar2_2 state=NORMAL anim=anim frame=1"));
			run.Do("wait 5", "click UIBawah", "wait 2");
			// After the fourth find, jlhBenar 4 is logged and the four found objects' clips are
			// played again before room 3.
			run.InOrder(Benda(0), Benda(1), "[log] cari baju", Benda(12), "[log] SALAH", Benda(44), Benda(2), "[log] cari baju", Benda(12),
				"[log] BENAR", "[anim] objekLatar2_1: anim", Benda(41), "[log] cari bantal", Benda(13), "[log] BENAR", "[log] cari bed", Benda(17),
				"[log] BENAR", "[log] cari boneka", Benda(14), "[log] BENAR", "[anim] objekLatar2_4: anim", "[log] jlhBenar: 4",
				Benda(12), Benda(13), Benda(17), Benda(14), Benda(45), Benda(2), "[log] cari lampu", Benda(8),
				"[show] UIKotakTransparan", Benda(52), "[scene] loading", "[scene] SubMenu");
		}
	}

	[Fact]
	public void BendaTakesATapOnlyWhileAnObjectIsAskedAndEachFoundObjectOnce()
	{
		using (GameRun run = new GameRun().Start("GKenalBenda"))
		{
			// The first tap comes before any object is asked and logs nothing. The second logs
			// BENAR for baju. The third, on the already found object, is ignored, so bantal is
			// asked next.
			run.Do("wait 0.5", "click objekLatar2_1", "wait 2", "click objekLatar2_1", "wait 2.5", "click objekLatar2_1", "wait 1");
			Assert.Single(run.Lines, "[log] BENAR");
			Assert.DoesNotContain("[log] SALAH", run.Lines);
			run.InOrder(Benda(0), Benda(1), "[log] cari baju", "[log] BENAR", "[log] cari bantal");
		}
	}

	[Fact]
	public void BendaCheersInSilenceThenPromptsAfterFiftySecondsATapSkipsAndTheFarewellIsItsOwnInEnglish()
	{
		using (GameRun run = new GameRun())
		{
			GlobalDefines.Instance.LANGUAGE = "Eng";
			// After 50.1 s with no input, the voice is still playing.
			run.Start("GKenalBenda").Do("wait 50.1");
			AudioSource voice = GameObject.Find("komentar_GKenalBenda").GetComponent<AudioSource>();
			Assert.True(voice.isPlaying);
			// A press anywhere, even far from any object, stops the playing voice.
			run.Do("press 10 10");
			Assert.False(voice.isPlaying);
			run.Do("release", "click UIBawah", "wait 2");
			int[] said = run.Lines.Where(l => l.StartsWith("[audio] komentar_GKenalBenda: komentar_listEng[")).Select(Clip).ToArray();
			Assert.Equal(new[] { 0, 1, 12 }, said.Take(3));
			Assert.Equal(6, said.Length);
			// The last three clips are each checked against a pair, so either clip of each pair
			// passes.
			Assert.InRange(said[3], 47, 48);
			Assert.InRange(said[4], 49, 50);
			Assert.InRange(said[5], 51, 52);
			run.InOrder("[scene] loading", "[scene] SubMenu");
		}
	}

	[Fact]
	public void WarnaIgnoresAPotDuringTheIntroAndNamesThePictureAndItsTwoColoursWhenPainted()
	{
		using (GameRun run = new GameRun().Start("GKenalWarna"))
		{
			// The tap at 0.5 s falls in the intro and is ignored; only the two later pot taps log
			// "Klik".
			run.Do("wait 0.5", "click Kotak3", "wait 1", "click Kotak3");
			Paint(run, 0, 30);
			run.Do("click Kotak5");
			// The 63 painted dots are at least 80% of picture 1's 78, which ends the picture.
			Paint(run, 31, 62);
			run.Do("wait 8", "click UIBawah", "wait 2");
			Assert.Equal(2, run.Lines.Count(l => l == "[log] Klik"));
			run.InOrder("[show] soal1", Warna(0), "[log] Klik", "[log] Klik", Warna(4), Warna(5), Warna(14), Warna(7),
				Warna(26), Warna(34), Warna(28), "[hide] soal1", "[show] soal7", "[show] UIKotakTransparan", Warna(11), "[scene] loading", "[scene] SubMenu");
		}
	}

	[Fact]
	public void WarnaEndsAtEightyPercentFillingTheRestAndNamesOneColourOrSaysColourful()
	{
		using (GameRun run = new GameRun().Start("GKenalWarna"))
		{
			// 62 painted of picture 1's 78 are under 80%, 63 not.
			run.Do("wait 1.5", "click Kotak7");
			Paint(run, 0, 61);
			run.Do("wait 0.5");
			// Frame 10 is the unpainted frame: dot 62 is still untouched after 62 dots.
			Assert.True(Shows("button MaxiDot62 state=NORMAL frame=10"));
			Paint(run, 62, 62);
			run.Do("wait 0.5");
			// After the 63rd dot, the untouched dot 77 shows frame 7, the same number as the only
			// pot chosen, Kotak7.
			Assert.True(Shows("button MaxiDot77 state=NORMAL frame=7"));
			run.Do("wait 5");
			for (int i = 0; i < 3; i++)
			{
				run.Do("click Kotak" + i);
				// Pots 0 and 1 paint ten dots each and pot 2 paints dots 20 to 31: 32 of picture
				// 7's 40 dots, exactly 80%.
				Paint(run, 10 * i, i < 2 ? 10 * i + 9 : 31);
			}
			run.Do("wait 6");
			run.InOrder(Warna(14), Warna(30), "[show] soal7", Warna(20), Warna(33), "[show] soal2");
			// Clip 34, which the two-colour picture in the first Warna test gives, never comes
			// with these two pictures.
			Assert.DoesNotContain(Warna(34), run.Lines);
		}
	}

	[Fact]
	public void WarnaPaintsOnlyUnderTheHeldPointerAfterTheIntroAndPromptsWhenIdleInEnglish()
	{
		using (GameRun run = new GameRun())
		{
			GlobalDefines.Instance.LANGUAGE = "Eng";
			run.Start("GKenalWarna").Do("wait 0.1");
			// This press falls in the intro, so dot 0 stays unpainted, as checked below.
			Paint(run, 0, 0);
			run.Do("wait 0.5");
			// A move without a held pointer paints nothing, so dot 1 keeps frame 10.
			run.Do("move " + At(1));
			Paint(run, 2, 2);
			Assert.True(Shows("button MaxiDot0 state=NORMAL frame=10") && Shows("button MaxiDot1 state=NORMAL frame=10"));
			Assert.True(Shows("button MaxiDot2 state=NORMAL frame=9"));
			// Each 12 s of quiet gives one prompt: one before and one after the pot tap, on top of
			// the first clip, which is not checked.
			run.Do("wait 12", "click Kotak4", "wait 12");
			int[] said = run.Lines.Where(l => l.StartsWith("[audio] audioSourceKomentar: commentListEng[")).Select(Clip).ToArray();
			Assert.Equal(3, said.Length);
			Assert.InRange(said[1], 9, 10);
			Assert.InRange(said[2], 1, 2);
		}
	}
}
