// The player's table of scenes and prefabs: what Unity's scene files would hold. Each scene puts its
// script on an object and adds the named objects that the code looks up; the engine stand-in fills
// the script's unset public fields with blank placeholders.
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		Engine.Scenes["Logo"] = new SceneDef { Build = Logo };
	}

	static T Add<T>(string name) where T : Component
	{
		return new GameObject(name).AddComponent<T>();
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
