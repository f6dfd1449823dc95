// The player's scenes for the letters (GAbjad), numbers (GBelajarAngka) and music (GMusik) games: the
// objects each finds by name, Bobby and the buttons with the anim codes the steps play or wait on, the
// letters' sprites hidden above where they drop to, and each game's music (BGM) with one clip.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	static readonly string[] songs = { "ayomama", "anginmamiri", "balonku", "drum1", "drum2", "drum3", "becak", "ka", "sepeda",
		"layang", "puncak", "sayonara", "bangun", "bebek", "hujan", "delman", "bintang", "sayang", "gelang", "kutilang", "soleram" };

	static void RegisterLetters()
	{
		SceneDef abjad = new SceneDef { Build = Abjad };
		abjad.Sizes["BGM.bgmList"] = 1;
		Engine.Scenes["GAbjad"] = abjad;
		Engine.Scenes["GBelajarAngka"] = new SceneDef { Build = BelajarAngka };
		SceneDef musik = new SceneDef { Build = Musik };
		musik.Sizes["BGM.bgmList"] = 1;
		musik.Sizes["sfx_list"] = 21;
		musik.Sizes["komentar_listIndo"] = 12;
		musik.Sizes["komentar_listEng"] = 12;
		Engine.Scenes["GMusik"] = musik;
	}

	// Bobby says each letter (a..z) and its word (kataA..kataZ); "E" ends his English codes.
	static void Abjad()
	{
		GAbjad g = Add<GAbjad>("GAbjad");
		List<string> codes = new List<string> { "bb002", "bb004", "bb031", "bb032", "bb033", "bb034" };
		for (char c = 'a'; c <= 'z'; c++) { codes.Add(c.ToString()); codes.Add("kata" + char.ToUpperInvariant(c)); }
		foreach (string c in codes.ToArray()) codes.Add(c + "E");
		CodedMaxi("bobby", codes.ToArray());
		for (int i = 0; i < 26; i++)
		{
			(g.animAbjad[i] = Add<PackedSprite>("animAbjad[" + i + "]")).transform.position = new Vector3(0f, 380f, 0f);
			(g.animObjekIndo[i] = Add<PackedSprite>("animObjekIndo[" + i + "]")).Hide(true);
			(g.animObjekEng[i] = Add<PackedSprite>("animObjekEng[" + i + "]")).Hide(true);
			g.animAbjad[i].Hide(true);
		}
		foreach (string s in new[] { "AudioSourceComment", "AudioSourceSFX", "SFXKlik" }) Sound(s);
		g.bgm_GAbjad = MusicBgm("bgm_GAbjad");
	}

	// The number buttons 1..10 along the bottom, the four decorations in the corners, each with its
	// code 0; Bobby's codes are the language and the clip's index ("indo7", "eng42").
	static void BelajarAngka()
	{
		GBelajarAngka g = Add<GBelajarAngka>("GBelajarAngka");
		for (int i = 0; i < 10; i++)
			(g.btAngka[i] = CodedMaxi((i + 1).ToString(), "angka")).transform.position = new Vector3(-405f + 90f * i, -320f, 0f);
		for (int i = 0; i < 4; i++)
		{
			(g.animRupa[i] = CodedMaxi("rupa" + i, "rupa")).transform.position = new Vector3(i % 2 == 0 ? -420f : 420f, i < 2 ? 250f : -150f, 0f);
			Sound("audioSfxRupa" + i);
		}
		foreach (string s in new[] { "audioSfxAngka", "audioSfxKlik", "audioSfxBenda" }) Sound(s);
		g.audioSourceKomentar = Sound("audioComment");
		// The slots for the counted objects are empty in the scene: nothing to show until they are made.
		for (int i = 0; i < 10; i++) (g.objBenda[i] = Add<PackedSprite>("objBenda[" + i + "]")).Hide(true);
		List<string> codes = new List<string>();
		for (int i = 0; i < 55; i++) { if (i < 40) codes.Add("indo" + i); codes.Add("eng" + i); }
		CodedMaxi("Bobby", codes.ToArray());
	}

	// Seven instruments in a row, each its two musicians then its icon: a musician's song (lagu1..3)
	// lasts 3 s, the icons dance to any song; Bobby names each instrument ("biolaI" in Indonesian).
	static void Musik()
	{
		GMusik g = Add<GMusik>("GMusik");
		string[] tools = { "biola", "drum", "gitar", "harmonika", "piano", "seruling", "terompet" };
		List<string> codes = new List<string> { "joget", "bb117", "bb119", "bb120", "bb121", "bb122" };
		codes.AddRange(tools);
		foreach (string c in codes.ToArray()) if (c != "joget") codes.Add(c + "I");
		g.bobby = CodedMaxi("bobby", codes.ToArray());
		for (int i = 0; i < 21; i++)
		{
			g.alatMusik[i] = i % 3 == 2 ? CodedMaxi("alatMusik[" + i + "]", songs) : CodedMaxi("alatMusik[" + i + "]", "lagu1", "lagu2", "lagu3");
			g.alatMusik[i].transform.position = new Vector3(-390f + 130f * (i / 3), 250f, 0f);
			if (i % 3 != 2) foreach (AnimCodeCls c in g.alatMusik[i].AnimasiAnimCode) c.delay = 0.75f;
		}
		g.bgm_GMusik = MusicBgm("bgm_GMusik");
	}

	static UIButtonMaxi CodedMaxi(string name, params string[] codes)
	{
		return Codes(Add<UIButtonMaxi>(name), codes);
	}
}
