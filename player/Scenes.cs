// The player's table of scenes and prefabs: what Unity's scene files would hold. Each scene puts its
// script on an object and adds the named objects that the code looks up; the engine stand-in fills
// the script's unset public fields with blank placeholders.
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		Engine.Scenes["Logo"] = new SceneDef { Build = Logo };
		SceneDef loading = new SceneDef { Build = () => Add<LoadingScript>("LoadingScript") };
		loading.Sizes["LoadingSprite"] = 1;
		Engine.Scenes["loading"] = loading;
		RegisterMenu();
		RegisterSubMenu();
		RegisterComponents();
		RegisterParkAndFood();
		RegisterLetters();
		RegisterAquariumAndMiniature();
		RegisterFindAndColour();
	}

	static T Add<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	// An audio source with a blank clip of its own name, as placeholders have.
	static AudioSource Sound(string name)
	{
		AudioSource source = Add<AudioSource>(name);
		source.clip = new AudioClip(name, 1f);
		return source;
	}

	// The music object: its BGM on its own AudioSource (the clip list sized by the scene).
	static BGM MusicBgm(string name)
	{
		BGM b = Add<BGM>(name);
		b.audioSource = b.gameObject.AddComponent<AudioSource>();
		return b;
	}

	// Placeholder anim codes of these names (scene data): four blank frames, 0.1 s each, not looping.
	public static T Codes<T>(T button, params string[] names) where T : UIButtonMaxi
	{
		if (button.AnimasiAnimCode == null) button.AnimasiAnimCode = new System.Collections.Generic.List<AnimCodeCls>();
		foreach (string n in names) button.AnimasiAnimCode.Add(new AnimCodeCls { name = n, animCode = "1,2,3,4", delay = 0.1f });
		return button;
	}

	// The intro: movielogo with its PlayMovie and MobileMovieTexture objects.
	static void Logo()
	{
		movielogo logo = Add<movielogo>("movielogo");
		logo.playMovie = Add<PlayMovie>("PlayMovie");
		logo.playMobileMovie = Add<MobileMovieTexture>("MobileMovieTexture");
		logo.playMobileMovie.gameObject.AddComponent<AudioSource>();
	}
}
