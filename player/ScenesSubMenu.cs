// The player's scenes for the sub-menu and the purchase screens: SubMenu with its twelve icons, the
// padlocks, Bobby and the small box that follows the held pointer; InAppMenu; the launcher and
// message box prefabs.
using UnityEngine;

public static partial class Scenes
{
	static void RegisterSubMenu()
	{
		SceneDef sub = new SceneDef { Build = SubMenuScene };
		sub.Sizes["userInterface"] = 7;
		Engine.Scenes["SubMenu"] = sub;
		Engine.Scenes["InAppMenu"] = new SceneDef { Build = () => { Add<InAppMenu>("InAppMenu"); Sound("AudioSFX"); } };
		Engine.Prefabs["Launcher/Launcher"] = LauncherPrefab;
		Engine.Prefabs["Launcher/MessageBox"] = () => Add<MessageBox>("MessageBox").gameObject;
	}

	// Icons in four columns and three rows; each has a box for the pointer and the small box to touch.
	static void SubMenuScene()
	{
		SubMenu menu = Add<SubMenu>("ScriptController");
		for (int i = 0; i < menu.bt_Icon.Length; i++)
		{
			menu.bt_Icon[i] = Codes(Add<UIButtonMaxi>("bt_Icon[" + i + "]"), "anim");
			menu.bt_Icon[i].transform.position = new Vector3(-360f + 240f * (i % 4), 200f - 200f * (i / 4), 0f);
			Box(menu.bt_Icon[i], 100f);
		}
		GameObject padlocks = new GameObject("Kumpulan Gembok");
		for (int i = 0; i < menu.bt_Icon.Length; i++)
			if (i != 2 && i != 3)
			{
				UIButtonMaxi padlock = Codes(Add<UIButtonMaxi>("gembok" + i), "kunci");
				padlock.transform.position = menu.bt_Icon[i].transform.position + new Vector3(40f, -40f, 1f);
				padlock.transform.parent = padlocks.transform;
			}
		string[] bobby = { "0indo", "1indo", "2indo", "3indo", "0eng", "1eng", "2eng", "3eng", "0kedip", "1kedip" };
		Codes(Add<UIButtonMaxi>("bobby"), bobby);
		Add<Camera>("Main Camera");
		BoxCollider small = Add<BoxCollider>("KotakKecil");
		small.transform.position = new Vector3(0f, -1000f, 0f);
		Box(small, 10f).gameObject.AddComponent<SubMenu_Collid>();
	}

	static BoxCollider Box(Component c, float side)
	{
		BoxCollider box = c.GetComponent<BoxCollider>() ?? c.gameObject.AddComponent<BoxCollider>();
		box.size = new Vector3(side, side, 10f);
		return box;
	}

	// The launcher: the buy panel, the account and purchase notes and the help start hidden, each with
	// its buttons and labels; the exit button is named as its click handler expects.
	static GameObject LauncherPrefab()
	{
		MaxiLauncher l = Add<MaxiLauncher>("Launcher");
		l.buttExit = Add<UIButton>("KeluarExit");
		l.exsBeli = Panel(l, "exsBeli", l.buttGP = Add<UIButton>("buttGP"), l.buttLauncher = Add<UIButton>("buttLauncher"), l.buttHelp = Add<UIButton>("buttHelp"));
		l.exsInfoAccount = Panel(l, "exsInfoAccount", l.buttLink = Add<UIButton>("buttLink"), l.lblInfo = Add<SpriteText>("lblInfo"));
		l.exsInfoBeli = Panel(l, "exsInfoBeli", l.buttBeli = Add<UIButton>("buttBeli"), l.lblPesan = Add<SpriteText>("lblPesan"));
		Add<SpriteText>("label").transform.parent = l.buttBeli.transform;
		l.exsKeterangan = Panel(l, "exsKeterangan");
		l.buttExit.transform.parent = l.transform;
		return l.gameObject;
	}

	static exSprite Panel(Component owner, string name, params Component[] parts)
	{
		exSprite panel = Add<exSprite>(name);
		panel.transform.parent = owner.transform;
		foreach (Component part in parts) part.transform.parent = panel.transform;
		panel.gameObject.active = false;
		return panel;
	}
}
