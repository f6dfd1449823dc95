// The player's scenes for the main menu: AutoRun with its buttons, the language chooser prefab and
// the credits.
using UnityEngine;

public static partial class Scenes
{
	static void RegisterMenu()
	{
		SceneDef autoRun = new SceneDef { Build = AutoRunScene };
		autoRun.Sizes["sfx_list"] = 1;
		Engine.Scenes["AutoRun"] = autoRun;
		Engine.Prefabs["Common/Pilih Bahasa"] = PilihBahasaPrefab;
		Engine.Scenes["Credit"] = new SceneDef { Build = () => Add<Credit>("Credit") };
		for (int i = 1; i <= 37; i++)
		{
			string name = "nama" + i;
			Engine.Prefabs["Credit/" + name] = () => NameBelowTheScreen(name);
		}
	}

	// The menu buttons; tombol[3] carries the click sound that the language change plays.
	static void AutoRunScene()
	{
		AutoRun menu = Add<AutoRun>("AutoRun");
		for (int i = 0; i < menu.tombol.Length; i++)
			menu.tombol[i] = Add<UIButton>("tombol[" + i + "]");
		menu.tombol[3].soundOnClick = Sound("soundOnClick");
	}

	// A name of the credits waits below the screen until it rises.
	static GameObject NameBelowTheScreen(string name)
	{
		exSprite sprite = Add<exSprite>(name);
		sprite.transform.position = new Vector3(0f, -600f, 0f);
		return sprite.gameObject;
	}

	// The chooser's buttons are its children, so they go when it closes.
	static GameObject PilihBahasaPrefab()
	{
		PilihBahasa chooser = Add<PilihBahasa>("Pilih Bahasa");
		chooser.btnIndo = Add<UIButton>("btnIndo");
		chooser.btnEng = Add<UIButton>("btnEng");
		chooser.lakomIndo = Add<exSprite>("lakomIndo");
		chooser.lakomEng = Add<exSprite>("lakomEng");
		foreach (Component part in new Component[] { chooser.btnIndo, chooser.btnEng, chooser.lakomIndo, chooser.lakomEng })
			part.transform.parent = chooser.transform;
		return chooser.gameObject;
	}
}
