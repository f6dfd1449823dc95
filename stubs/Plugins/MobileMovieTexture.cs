// Stand-in for the MobileMovieTexture plug-in (Ogg Theora movie player): it shows no picture; a movie
// plays as a blank placeholder for PlaceholderSeconds of game time, then raises onFinished.
using UnityEngine;

public class MobileMovieTexture : MonoBehaviour, IScreenItem
{
	public delegate void OnFinished(MobileMovieTexture sender);
	public event OnFinished onFinished;

	public const float PlaceholderSeconds = 3f;

	string path;
	bool playing;
	float played;

	public string Path
	{
		get { return path; }
		set { path = value; }
	}

	public bool pause { get; set; }

	public bool isPlaying
	{
		get { return playing && !pause; }
	}

	public void Play()
	{
		Engine.Trace("movie", path);
		playing = true;
		pause = false;
		played = 0f;
	}

	// A stopped movie has ended: the callers (movielogo's tap to skip) go on from onFinished.
	public void Stop()
	{
		if (playing)
			Finish();
	}

	void Update()
	{
		if (!playing || pause)
			return;
		played += Time.deltaTime;
		if (played >= PlaceholderSeconds)
			Finish();
	}

	public string ScreenLine()
	{
		return playing ? "[movie] " + name + ": " + path + (pause ? " (paused)" : " (blank placeholder)") : null;
	}

	void Finish()
	{
		playing = false;
		pause = false;
		if (onFinished != null)
			onFinished(this);
	}
}
