/*
 * Plays the playground scene GMainTaman and the food scene GMakananKesukaan with clicks, drags and
 * waits, then checks trace order and object positions. A drag names a food slot (kiri, tengah or
 * kanan) and an animal. The foods offered log in slot order as "mkn" plus a number, and Food
 * builds the expected number, with an Eng prefix for some.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ParkAndFoodTests
{
	[Fact]
	public void PlaygroundSwingAndHorsePlayedToTheEndThenBack()
	{
		using (GameRun run = new GameRun().Start("GMainTaman"))
		{
			// The second tap on tombol0 comes a second in, while the swing is still busy.
			run.Do("wait 2", "click tombol0", "wait 1", "click tombol0", "wait 20", "click tombol2", "wait 20", "click UIBawah", "wait 3");
			run.InOrder("[audio] audioKomentar: commentListIndo[0]", "[show] Bulat-ayun_1", "[anim] Bulat-ayun_1: masuk-ayun",
				"[anim] Bulat-ayun_1: serong-masuk-ayun", "[hide] tombol0", "[anim] Bulat-ayun_1: ayun0", "[audio] audioSfxAyunan: audioSfxAyunan",
				"[show] tombol0", "[anim] Bulat-ayun_1: turun-ayun", "[anim] Bulat-ayun_1: keluar-ayun", "[hide] Bulat-ayun_1",
				"[show] Kubus-kuda", "[anim] Kubus-kuda: masuk-kuda", "[hide] tombol2", "[audio] audioSfxKuda: audioSfxKuda",
				"[anim] Kubus-kuda: main-kuda", "[anim] Kubus-kuda: keluar-kuda", "[hide] Kubus-kuda",
				"[show] UIKotakTransparan", "[audio] audioKomentar: commentListIndo[5]", "[scene] loading", "[scene] SubMenu");
			// The second tap came while the swing was busy: no second child.
			Assert.Single(run.Lines, l => l.StartsWith("[show]") && l.EndsWith("-ayun_1"));
		}
	}

	// A tap during the how-to-play only cuts it short; after 11 quiet seconds Bobby asks for a tap; in English.
	[Fact]
	public void PlaygroundCommentsInTheGamesLanguage()
	{
		using (GameRun run = new GameRun())
		{
			GlobalDefines.Instance.LANGUAGE = "Eng";
			// The tap comes 0.3 s in, during the opening comment, and stops its audio.
			run.Start("GMainTaman").Do("wait 0.3", "click tombol0");
			Assert.False(GameObject.Find("audioKomentar").GetComponent<AudioSource>().isPlaying);
			run.Do("wait 12");
			// No [show] line means the tap did not start a ride.
			Assert.DoesNotContain(run.Lines, l => l.StartsWith("[show]"));
			run.InOrder("[audio] audioKomentar: commentListEng[0]");
			// Either clip 3 or clip 4 may be the one heard.
			Assert.Contains(run.Lines, l => l == "[audio] audioKomentar: commentListEng[3]" || l == "[audio] audioKomentar: commentListEng[4]");
		}
	}

	// The walks go to the absolute spots of the scene: the seesaw's partner comes and goes back to where it stood.
	[Fact]
	public void SeesawPartnerWalksToTheSeesawAndBack()
	{
		using (GameRun run = new GameRun().Start("GMainTaman"))
		{
			run.Do("wait 2", "click tombol4", "wait 5");
			// Five seconds in, the partner stands at x -107 beside the seesaw.
			Assert.Equal(new Vector3(-107, -90, 888), GameObject.Find("Bulat-jungkat_2").transform.position);
			run.Do("wait 10");
			run.InOrder("[hide] tombol4", "[anim] Bulat-jungkat_1: main-jungkat", "[anim] Bulat-jungkat_2: kedua-jalan-keluar-jungkat", "[show] tombol4");
			// After play it is back at x -445.
			Assert.Equal(new Vector3(-445, -90, 888), GameObject.Find("Bulat-jungkat_2").transform.position);
		}
	}

	[Fact]
	public void FoodWrongThenRightForTwoAnimalsThenBack()
	{
		using (GameRun run = new GameRun().Start("GMakananKesukaan"))
		{
			// Kambing is animal 5, and its first foods log mkn5, mkn6, mkn7, so kiri holds its own
			// and tengah a wrong one. Katak's round logs 7, 8, 6, so its mkn6 is in kanan.
			run.Do("wait 2", "drag makanan tengah kambing", "wait 2", "drag makanan kiri kambing", "wait 6", "drag makanan kanan katak", "wait 6",
				"click UIBawah", "wait 3");
			run.InOrder("[anim] bobby: bb106Indo", "[audio] komentar_GMakananKesukaan: komentar_listIndo[0]", "[anim] myPintu: buka",
				"[anim] Makanan: mkn5", "[anim] Makanan: mkn6", "[anim] Makanan: mkn7",
				"[log] dropped", "[audio] sfx_GMakananKesukaan: sfx_list[17]", "[anim] Kambing: salah", "[anim] bobby: bb108Indo",
				"[audio] komentar_GMakananKesukaan: komentar_listIndo[2]",
				"[log] dropped", "[audio] sfx_GMakananKesukaan: sfx_list[16]", "[hide] makanan kiri", "[anim] Kambing: wait",
				"[audio] komentar_GMakananKesukaan: komentar_listIndo[6]", "[audio] sfx_GMakananKesukaan: sfx_list[5]", "[anim] Kambing: benar",
				"[anim] myPintu: tutup1", "[hide] kambing", "[anim] myPintu: tutup2", "[anim] myPintu: buka",
				"[anim] Makanan: mkn7", "[anim] Makanan: mkn8", "[anim] Makanan: mkn6",
				"[log] dropped", "[hide] makanan kanan", "[anim] Katak: benar", "[hide] katak",
				"[show] UIKotakTransparan", "[scene] loading", "[scene] SubMenu");
		}
	}

	// Each animal is offered its own food and the next two animals', in turn; English pictures in English.
	[Fact]
	public void FoodsOfferedAreTheAnimalsOwnAndTheNextTwo()
	{
		string[] slots = { "kiri", "tengah", "kanan" }, animals = { "kambing", "katak", "kelinci", "kucing" };
		using (GameRun run = new GameRun())
		{
			GlobalDefines.Instance.LANGUAGE = "Eng";
			run.Start("GMakananKesukaan").Do("wait 2");
			// Animals 5 to 8 are kambing, katak, kelinci and kucing. Each round logs three mkn
			// lines, so Skip(3 * (a - 5)) reaches that round's.
			for (int a = 5; a <= 8; a++)
			{
				// Substring(19) strips "[anim] Makanan: mkn", leaving for example "5" or "Eng8".
				string[] foods = run.Lines.Where(l => l.StartsWith("[anim] Makanan: mkn")).Skip(3 * (a - 5)).Select(l => l.Substring(19)).ToArray();
				string own = Food(a);
				// The foods are compared sorted because the slots are shuffled: animal 5 expects
				// 5, 6, 7, and animal 8 expects Eng8, 9, 10.
				Assert.Equal(new[] { own, Food(a + 1), Food(a + 2) }.OrderBy(f => f), foods.OrderBy(f => f));
				// Log order is slot order, so the own food's index picks its slot.
				run.Do("drag makanan " + slots[System.Array.IndexOf(foods, own)] + " " + animals[a - 5], "wait 6");
			}
			run.InOrder("[audio] komentar_GMakananKesukaan: komentar_listEng[0]", "[log] ranHewan: 8", "[anim] KucingEng: benar");
		}
	}

	static string Food(int n)
	{
		// Only 3, 8 and 11 get the prefix, so Food(8) is "Eng8" and Food(9) is "9".
		return (n == 3 || n == 8 || n == 11 ? "Eng" : "") + n;
	}

	// The idle animation waits for the animal's sad reaction to end.
	[Fact]
	public void IdleDoesNotCutTheSadReaction()
	{
		using (GameRun run = new GameRun().Start("GMakananKesukaan"))
		{
			run.Do("wait 4.6", "drag makanan tengah kambing", "wait 0.4");
			// The wrong drop at 4.6 s makes salah the latest Kambing animation 0.4 s later.
			Assert.Equal("[anim] Kambing: salah", run.Lines.Last(l => l.StartsWith("[anim] Kambing")));
			run.Do("wait 5.5");
			// Idle follows only after 5.5 s more.
			Assert.Equal("[anim] Kambing: idle", run.Lines.Last(l => l.StartsWith("[anim] Kambing")));
		}
	}
}
