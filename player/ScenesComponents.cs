// The player's scenes for the components that a scene places or other code calls: each puts the
// script on an object with what a scene would give it (a renderer, a movie, a camera, a caller).
using UnityEngine;

public static partial class Scenes
{
	static void RegisterComponents()
	{
		Engine.Scenes["DebugLogAdv"] = new SceneDef { Build = () => { Add<DebugLogAdv>("DebugLogAdv"); Add<LogSource>("LogSource"); } };
		Engine.Scenes["Popup"] = new SceneDef { Build = () => Add<PopupCaller>("PopupCaller") };
		Engine.Scenes["TestMobileTexture"] = new SceneDef { Build = () => Add<TestMobileTexture>("Movie").GetComponent<MobileMovieTexture>().Path = "Movie/Logo.ogv" };
		Engine.Scenes["ScrollUV"] = new SceneDef { Build = () => Add<Renderer>("Water").gameObject.AddComponent<ScrollUV>() };
		SceneDef rain = new SceneDef { Build = () => Add<Renderer>("Rain").gameObject.AddComponent<RainAnimator>() };
		rain.Sizes["frames"] = 4;
		Engine.Scenes["RainAnimator"] = rain;
		Engine.Scenes["RainScreenEffectPro"] = new SceneDef { Build = RainScreen };
	}

	// The effect's camera looks down 20 degrees, so the bump amount has somewhere to go.
	static void RainScreen()
	{
		Camera cam = Add<Camera>("Main Camera");
		cam.transform.localEulerAngles = new Vector3(20f, 0f, 0f);
		Add<Renderer>("RainScreen").gameObject.AddComponent<RainScreenEffectPro>().cam1 = cam.gameObject;
	}

	// Something for DebugLogAdv to collect: an exception at the first second, then a line a second.
	class LogSource : MonoBehaviour
	{
		int n;

		void Start()
		{
			InvokeRepeating("Tick", 1f, 1f);
		}

		void Tick()
		{
			if (++n == 1) throw new System.Exception("tick " + n);
			Debug.Log("tick " + n);
		}
	}

	// A caller of Popup.List as the game's IMGUI code would be: a label over a list of three.
	class PopupCaller : MonoBehaviour
	{
		static readonly object[] items = { "Indo", "Eng", "Bobby" };
		bool showList;
		int entry;

		void OnGUI()
		{
			if (Popup.List(new Rect(100, 100, 200, 20), ref showList, ref entry, new GUIContent(items[entry].ToString()), items, "list", Closed))
				Debug.Log("chosen " + items[entry]);
		}

		void Closed()
		{
			Debug.Log("list closed");
		}
	}
}
