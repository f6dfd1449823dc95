// The player's scenes for the aquarium (GAquarium) and the miniature world (GMiniatur): the items and
// toys the code taps and moves, each with its sprite or anim codes, the back button and the screen-wide
// box that blocks taps on the way out, the sources and clip lists, and each game's music (BGM).
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	static void RegisterAquariumAndMiniature()
	{
		foreach (string game in new[] { "GAquarium", "GMiniatur" })
		{
			bool aq = game == "GAquarium";
			SceneDef s = new SceneDef { Build = aq ? (System.Action)Aquarium : Miniatur };
			s.Sizes["BGM.bgmList"] = 1;
			s.Sizes["sfx_list"] = aq ? 18 : 24;
			s.Sizes["komentar_listIndo"] = s.Sizes["komentar_listEng"] = aq ? 7 : 14;
			Engine.Scenes[game] = s;
		}
	}

	// Items 0-7 (plants, shells, the shrimp's rock, the peeking eyes) along the bottom; fish 1-15 are
	// myItem8..22, each a button round its sprite that swims ("jalan", looping). Fish 1-5 start in view,
	// the others wait off-screen on the side they first swim from (kiri: swims left, waits right).
	static void Aquarium()
	{
		GAquarium g = Add<GAquarium>("GAquarium");
		float[] startX = { 250f, 450f, -250f, 50f, -450f };
		for (int k = 0; k < 23; k++)
		{
			UIButton b = g.myItem[k] = Add<UIButton>("myItem" + k);
			PackedSprite s = Add<PackedSprite>("myItem" + k + ".sprite");
			s.transform.parent = b.transform;
			int f = k - 7;
			if (f < 1) { b.transform.position = new Vector3(-420f + 120f * k, -240f, 870f); continue; }
			s.animations = new[] { new UVAnimation("jalan", 4, 15f, -1) };
			float wait = "LLRLRRRLRLLLRLR"[f - 1] == 'L' ? 750f : -750f;
			b.transform.position = new Vector3(f <= 5 ? startX[f - 1] : wait, f % 2 == 0 ? 15f : 150f, 860f);
		}
		g.myUdang = Add<PackedSprite>("myUdang");
		g.myMata1 = Add<PackedSprite>("myMata1");
		g.myMata2 = Add<PackedSprite>("myMata2");
		g.myArus1 = Add<PackedSprite>("myArus1");
		g.myArus2 = Add<PackedSprite>("myArus2");
		BackButtons(out g.UIBawah, out g.UIKotakTransparan);
	}

	// The back button at the bottom left; the transparent box over the whole screen, in front.
	static void BackButtons(out UIButton back, out UIButton box)
	{
		back = Add<UIButton>("UIBawah");
		back.transform.position = new Vector3(-460f, -340f, 0f);
		box = Add<UIButton>("UIKotakTransparan");
		box.width = 1024f;
		box.height = 768f;
		box.transform.position = new Vector3(0f, 0f, -1f);
	}

	// The five icons along the top. The toys wait where the code parks them (removeLatar1..5), each
	// with the anim codes the steps play; a code lasts 1 s (10 frames); those that play while a toy
	// moves, and the ships' idle "anim", loop ("name*"). The bird (objek2[0]) and the planes (objek2[2], [4]) carry colliders
	// tall enough to meet as the bird flies over the parked plane; the bird has GMiniatur_Trigger.
	static void Miniatur()
	{
		GMiniatur g = Add<GMiniatur>("GMiniatur");
		for (int i = 0; i < 5; i++) (g.icon[i] = Add<UIButton>("icon" + i)).transform.position = new Vector3(-300f + 150f * i, 320f, 0f);
		string[][] codes = {
			new[] { "asap", "jalan*" }, new[] { "jalan*" }, new[] { "jalan*" }, new[] { "jalan*", "darat" }, new[] { "jalan*" }, new[] { "menghilang" },
			new[] { "terbang*", "marah" }, new[] { "anim" }, new[] { "awal", "terbang*" }, new[] { "terbang" }, new[] { "awal", "terbang*" }, new[] { "terbang" },
			new[] { "angkut", "jalanMaju", "ban", "jalanMundur" }, new string[0], new string[0], new[] { "tuangPergi", "datangPergi" },
			new string[0], new string[0], new string[0], new string[0], new string[0], new string[0], new[] { "masuk", "keluar1", "cuci", "keluarCuci" }, new[] { "anim" },
			new[] { "anim*" }, new[] { "anim*", "jalan" }, new[] { "jalan1", "layar*", "sampai2" }, new[] { "lompat", "pergi*", "datang*", "balik" } };
		float[] parked = { 350.0098f, -415.4108f, -527.3177f, 2f, 448.4113f, 144f, -470.2982f, 207.561f, -123.6314f, -384.3091f, 485f, 147f,
			-466.2401f, 35f, -243.7148f, 431.3436f, 334.8592f, -427.0817f, -219.984f, 220.7815f, 342.6672f, -427.508f, -218.7971f, 220.1836f };
		UIButtonMaxi[][] sets = { g.objek1, g.objek2, g.objek3, g.objek4, g.objek5 };
		int n = 0;
		for (int set = 0; set < 5; set++)
			for (int i = 0; i < sets[set].Length; i++, n++)
			{
				UIButtonMaxi b = sets[set][i] = ToyMaxi("objek" + (set + 1) + "[" + i + "]", codes[n]);
				b.transform.position = n < 12 ? new Vector3(parked[2 * n], parked[2 * n + 1], 800f)
					: new Vector3(set == 2 ? 700f : 0f, set == 2 ? 0f : set == 3 ? 1500f : 500f, 800f);
			}
		foreach (UIButtonMaxi b in new[] { g.objek2[0], g.objek2[2], g.objek2[4] })
			b.gameObject.AddComponent<BoxCollider>().size = b == g.objek2[0] ? new Vector3(60f, 120f, 1000f) : new Vector3(150f, 100f, 1000f);
		g.objek2[0].gameObject.AddComponent<GMiniatur_Trigger>().gameMiniatur = g;
		(g.sfx_GMiniaturLoop = Add<AudioSource>("sfx_GMiniaturLoop")).loop = true;
		BackButtons(out g.UIBawah, out g.UIKotakTransparan);
	}

	// A toy with its anim codes; "angkut" runs 87 frames, as the bulldozer's sounds wait on its frames up to 86.
	static UIButtonMaxi ToyMaxi(string name, string[] codes)
	{
		UIButtonMaxi b = Add<UIButtonMaxi>(name);
		b.AnimasiAnimCode = new List<AnimCodeCls>();
		foreach (string c in codes)
		{
			int frames = c == "angkut" ? 87 : 10;
			string seq = "1";
			for (int f = 2; f <= frames; f++) seq += "," + f;
			b.AnimasiAnimCode.Add(new AnimCodeCls { name = c.TrimEnd('*'), animCode = seq, delay = 0.1f, loop = c.EndsWith("*") });
		}
		return b;
	}
}
