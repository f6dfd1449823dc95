// The player's scenes for GKenalBenda (find the object) and GKenalWarna (colouring).
using UnityEngine;

public static partial class Scenes
{
	static void RegisterFindAndColour()
	{
		SceneDef benda = new SceneDef { Build = KenalBenda };
		benda.Sizes["komentar_listIndo"] = benda.Sizes["komentar_listEng"] = 53;
		benda.Sizes["BGM.bgmList"] = 1;
		Engine.Scenes["GKenalBenda"] = benda;
		Engine.Scenes["GKenalWarna"] = new SceneDef { Build = KenalWarna };
		Engine.Prefabs["GKenalWarna/MaxiDot"] = MaxiDot;
	}

	// The music on its own source; the five rooms' objects with their "anim" code, out of sight until
	// the code places a room's.
	static void KenalBenda()
	{
		GKenalBenda game = Add<GKenalBenda>("GKenalBenda");
		game.bgm_GKenalBenda = MusicBgm("bgm_GKenalBenda");
		UIButtonMaxi[][] rooms = { game.objekLatar1, game.objekLatar2, game.objekLatar3, game.objekLatar4, game.objekLatar5 };
		for (int r = 0; r < rooms.Length; r++)
			for (int i = 0; i < rooms[r].Length; i++)
			{
				rooms[r][i] = Codes(Add<UIButtonMaxi>("objekLatar" + (r + 1) + "[" + i + "]"), "anim");
				rooms[r][i].transform.position = new Vector3(-1000f, -1000f, 0f);
			}
	}

	// The pictures soal0..9 behind the dots, the paint pots Kotak0..9 in a row below them; the dot
	// slots hold the prefab until Start puts the copies there.
	static void KenalWarna()
	{
		GKenalWarna game = Add<GKenalWarna>("GKenalWarna");
		Add<Camera>("Main Camera");
		for (int i = 0; i < 10; i++)
		{
			game.buttonSoal[i] = Add<UIButton>("soal" + i);
			game.buttonSoal[i].transform.position = new Vector3(0f, 0f, 900f);
			UIButton pot = game.buttonTintaWarna[i] = Add<UIButton>("Kotak" + i);
			pot.transform.position = new Vector3(-405f + 90f * i, -340f, 0f);
			pot.width = pot.height = 80f;
		}
		UIButtonMaxi dot = (UIButtonMaxi)Resources.Load("GKenalWarna/MaxiDot", typeof(UIButtonMaxi));
		for (int i = 0; i < game.btDotMaxi.Length; i++) game.btDotMaxi[i] = dot;
	}

	// A dot: 16 units wide, its collider as big, with the script that paints it.
	static GameObject MaxiDot()
	{
		UIButtonMaxi dot = Add<UIButtonMaxi>("MaxiDot");
		dot.width = dot.height = 16f;
		dot.gameObject.AddComponent<BoxCollider>().size = new Vector3(16f, 16f, 1f);
		dot.gameObject.AddComponent<isikolotrigger>();
		return dot.gameObject;
	}
}
