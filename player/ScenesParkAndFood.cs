// The player's scenes for the playground (GMainTaman) and the favourite food game (GMakananKesukaan),
// with the food game's prefabs: each animal and food a button with its picture as a child sprite.
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	static void RegisterParkAndFood()
	{
		Engine.Scenes["GMainTaman"] = new SceneDef { Build = MainTaman };
		SceneDef food = new SceneDef { Build = MakananKesukaan };
		food.Sizes["sfx_list"] = 19;
		food.Sizes["komentar_listIndo"] = 11;
		food.Sizes["komentar_listEng"] = 11;
		food.Sizes["BGM.bgmList"] = 1;
		Engine.Scenes["GMakananKesukaan"] = food;
		foreach (string a in new[] { "Anjing", "Ayam", "Beruang", "BeruangEng", "Burung", "Kambing", "Katak", "Kelinci", "Kucing",
			"KucingEng", "Monyet", "Panda", "Semut", "SemutEng", "Singa", "Tikus", "Tupai", "Ulat" })
		{
			Engine.Prefabs["GMakananKesukaan/btnAnim" + a] = () => FoodButton("btnAnim" + a, a);
		}
		Engine.Prefabs["GMakananKesukaan/btnMakanan"] = () => FoodButton("btnMakanan", "Makanan");
	}

	// The eight pieces' buttons where the pieces stand, the five shapes' sprites for each piece
	// (hidden until they walk in) and the sound sources, each with its clip.
	static void MainTaman()
	{
		Add<GMainTaman>("GMainTaman");
		float[] at = { 200, 110, 300, 10, 200, 230, 30, 200, -200, -80, -300, -200, 250, -230, -150, 80 };
		for (int i = 0; i < 8; i++) Add<UIButton>("tombol" + i).transform.position = new Vector3(at[2 * i], at[2 * i + 1], 900f);
		foreach (string s in new[] { "Ketupat", "Kubus", "Bulat", "Balok", "Segitiga" })
			foreach (string p in new[] { "ayun_1", "ayun_2", "kuda", "pipa", "jungkat_1", "jungkat_2", "pasir", "lingkar", "luncur" })
				Add<PackedSprite>(s + "-" + p).Hide(true);
		foreach (string a in new[] { "audioSfxAyunan", "audioSfxJungkatJungkit", "audioSfxLingkaran", "audioSfxLangkah", "audioSfxLompat",
			"audioSfxLuncur", "audioSfxKuda", "audioSfxPasir", "audioKomentar" })
			Sound(a);
	}

	// Bobby aside (off the animal, so a food lands on the animal), with his codes bb106..bb116 in both languages.
	static void MakananKesukaan()
	{
		List<string> codes = new List<string>();
		for (int i = 106; i <= 116; i++) codes.AddRange(new[] { "bb" + i + "Indo", "bb" + i + "Eng" });
		GMakananKesukaan g = Add<GMakananKesukaan>("GMakananKesukaan");
		g.bobby = Codes(Add<UIButtonMaxi>("bobby"), codes.ToArray());
		g.bobby.transform.position = new Vector3(-400f, 150f, 850f);
	}

	static GameObject FoodButton(string name, string picture)
	{
		GameObject root = Add<UIButton>(name).gameObject;
		Add<PackedSprite>(picture).transform.parent = root.transform;
		return root;
	}
}
