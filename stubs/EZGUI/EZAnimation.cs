// Stand-in for EZ GUI's tweens: EZAnimation with AnimatePosition (localPosition), FadeSprite (a
// sprite's colour) and FadeAudio (an AudioSource's volume). Each Do makes a fresh tween (no pooling)
// that waits its delay, then runs on game time from the next frame; To and On go to the given value,
// By by it. When it runs out (at once for a duration of 0 or less) the
// value is set to the end and the completion delegate is called. End() does the same if it is still
// running; Stop() leaves the value where it is, without the delegate.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class EZAnimation
{
	public enum ANIM_MODE { By, To, On }
	public delegate void CompletionDelegate(EZAnimation anim);
	public delegate void StartDelegate(EZAnimation anim);
	public delegate float Interpolator(float time, float start, float delta, float duration);

	static readonly List<EZAnimation> s_running = new List<EZAnimation>();

	ANIM_MODE m_mode;
	Interpolator m_interp;
	float m_duration, m_wait, m_time;
	float[] m_begin, m_value, m_from, m_to;
	int m_made;
	bool m_running, m_started;
	StartDelegate m_startDel;
	CompletionDelegate m_doneDel;

	public static float linear(float time, float start, float delta, float duration)
	{
		return delta * time / duration + start;
	}

	public static float sinusIn(float time, float start, float delta, float duration)
	{
		return -delta * (float)Math.Cos(time / duration * (Math.PI / 2)) + delta + start;
	}

	// The animated values of the subject; Alive is false once the subject is gone.
	protected abstract float[] Get();
	protected abstract void Set(float[] v);
	protected abstract bool Alive();

	// begin: an explicit start value (FadeAudio), else the subject's value when the tween starts.
	protected void Begin(ANIM_MODE mode, float[] begin, float[] value, Interpolator interp, float dur, float delay, StartDelegate startDel, CompletionDelegate del)
	{
		UIManager.Hook();
		m_mode = mode;
		m_begin = begin;
		m_value = value;
		m_interp = interp ?? linear;
		m_duration = dur;
		m_wait = delay;
		m_startDel = startDel;
		m_doneDel = del;
		m_made = Time.frameCount;
		m_running = true;
		s_running.Add(this);
		if (m_wait <= 0f) Run();
	}

	void Run()
	{
		m_started = true;
		m_from = m_begin ?? Get();
		m_to = new float[m_from.Length];
		for (int i = 0; i < m_to.Length; i++) m_to[i] = m_mode == ANIM_MODE.By ? m_from[i] + m_value[i] : m_value[i];
		if (m_begin != null) Set(m_from);
		if (m_startDel != null) m_startDel(this);
	}

	public void End()
	{
		if (!m_running) return;
		if (!m_started) Run();
		Finish();
	}

	public void Stop()
	{
		m_running = false;
		s_running.Remove(this);
	}

	void Finish()
	{
		m_running = false;
		s_running.Remove(this);
		if (Alive()) Set(m_to);
		if (m_doneDel != null) m_doneDel(this);
	}

	void Step(float dt)
	{
		if (!Alive()) { Stop(); return; }
		if (!m_started)
		{
			m_wait -= dt;
			if (m_wait > 0f) return;
			Run();
		}
		m_time += dt;
		if (m_time >= m_duration - 1e-4f) { Finish(); return; }
		float[] v = new float[m_from.Length];
		for (int i = 0; i < v.Length; i++) v[i] = m_interp(m_time, m_from[i], m_to[i] - m_from[i], m_duration);
		Set(v);
	}

	internal static void Tick(float dt)
	{
		foreach (EZAnimation a in s_running.ToArray())
		{
			if (!a.m_running || a.m_made == Time.frameCount) continue;
			try { a.Step(dt); } catch (Exception e) { Debug.LogException(e); }
		}
	}
}

public class AnimatePosition : EZAnimation
{
	GameObject m_subject;

	public static AnimatePosition Do(GameObject sub, ANIM_MODE mode, Vector3 pos, Interpolator interp, float dur, float delay, StartDelegate startDel, CompletionDelegate del)
	{
		AnimatePosition a = new AnimatePosition();
		a.m_subject = sub;
		a.Begin(mode, null, new float[] { pos.x, pos.y, pos.z }, interp, dur, delay, startDel, del);
		return a;
	}

	protected override float[] Get()
	{
		Vector3 p = m_subject.transform.localPosition;
		return new float[] { p.x, p.y, p.z };
	}
	protected override void Set(float[] v) { m_subject.transform.localPosition = new Vector3(v[0], v[1], v[2]); }
	protected override bool Alive() { return m_subject != null; }
}

public class FadeSprite : EZAnimation
{
	SpriteBase m_sprite;

	public static FadeSprite Do(SpriteBase sprite, ANIM_MODE mode, Color color, Interpolator interp, float dur, float delay, StartDelegate startDel, CompletionDelegate del)
	{
		FadeSprite a = new FadeSprite();
		a.m_sprite = sprite;
		a.Begin(mode, null, new float[] { color.r, color.g, color.b, color.a }, interp, dur, delay, startDel, del);
		return a;
	}

	protected override float[] Get()
	{
		Color c = m_sprite.m_color;
		return new float[] { c.r, c.g, c.b, c.a };
	}
	protected override void Set(float[] v) { m_sprite.m_color = new Color(v[0], v[1], v[2], v[3]); }
	protected override bool Alive() { return m_sprite != null; }
}

public class FadeAudio : EZAnimation
{
	AudioSource m_audio;

	// begin is the start volume; dest the end (By: the change), kept within 0..1.
	public static FadeAudio Do(AudioSource audio, ANIM_MODE mode, float begin, float dest, Interpolator interp, float dur, float delay, StartDelegate startDel, CompletionDelegate del)
	{
		FadeAudio a = new FadeAudio();
		a.m_audio = audio;
		a.Begin(mode, new float[] { begin }, new float[] { dest }, interp, dur, delay, startDel, del);
		return a;
	}

	protected override float[] Get() { return new float[] { m_audio.volume }; }
	protected override void Set(float[] v) { m_audio.volume = Mathf.Clamp01(v[0]); }
	protected override bool Alive() { return m_audio != null; }
}
