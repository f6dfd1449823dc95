// Stand-in for EZ GUI's sprite core (SpriteRoot/SpriteBase, AutoSpriteBase, PackedSprite, UVAnimation,
// SPRITE_FRAME, SpriteMesh): no drawing. A sprite has a frame, a colour, a hidden flag and named
// animations; an animation the scene lacks plays as 4 blank frames at 15 fps, once. Sprite animations
// advance each frame on game time (UIManager.Frame); `[anim] OBJ: NAME` when one starts, `[show]`/`[hide]`.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

[StandIn]
public abstract class SpriteBase : MonoBehaviour, IScreenItem
{
	public delegate void AnimCompleteDelegate(SpriteBase sprite);

	static readonly List<SpriteBase> s_playing = new List<SpriteBase>();

	// Size in world units: also the hit rect of a control (UIManager).
	public float width = 100f, height = 100f;
	protected new bool m_started;
	protected bool m_hidden;
	protected bool deleted;
	protected SPRITE_FRAME frameInfo;
	protected Vector2 sizeUnitsPerUV = new Vector2(256f, 256f);
	protected SpriteMesh m_spriteMesh = new SpriteMesh();
	protected AnimCompleteDelegate animCompleteDelegate;
	internal Color m_color = Color.white;
	internal UVAnimation m_anim;        // the animation shown
	internal string m_animName;         // its name, for `screen` (null: none played)
	internal int m_frame;
	float m_animTime;
	int m_animStart;
	bool m_animating;

	protected SpriteBase() { UIManager.Hook(); }

	// A subclass that animates by code sets this itself (UIButtonMaxi's anim codes): that start is traced.
	protected bool animating
	{
		get { return m_animating; }
		set
		{
			m_animating = value;
			if (!value) return;
			m_anim = null;
			m_animName = CodeName();
			if (!Engine.Building) Engine.Trace("anim", name + ": " + m_animName);
		}
	}

	public virtual void Start() { m_started = true; }
	public virtual void OnDestroy() { deleted = true; }

	public void Hide(bool tf)
	{
		if (m_hidden == tf) return;
		m_hidden = tf;
		if (!Engine.Building) Engine.Trace(tf ? "hide" : "show", name);
	}
	public bool IsHidden() { return m_hidden; }
	public bool IsAnimating() { return m_animating; }
	public void SetAnimCompleteDelegate(AnimCompleteDelegate del) { animCompleteDelegate = del; }
	// Stops where it is, without the completion delegate.
	public virtual void StopAnim() { m_animating = false; }
	public void PauseAnim() { m_animating = false; }

	internal void Play(UVAnimation anim)
	{
		m_anim = anim;
		m_animName = anim.name;
		m_animTime = 0f;
		m_animStart = Time.frameCount;
		m_frame = 0;
		m_animating = true;
		if (!s_playing.Exists(s => ReferenceEquals(s, this))) s_playing.Add(this);
		if (!Engine.Building) Engine.Trace("anim", name + ": " + anim.name);
	}

	// One frame of every playing sprite animation: an animation that runs out ends with the delegate.
	internal static void Tick(float dt)
	{
		foreach (SpriteBase s in s_playing.ToArray())
		{
			if (s == null || !s.m_animating || s.m_anim == null || s.m_animStart == Time.frameCount) continue;
			UVAnimation a = s.m_anim;
			int count = Math.Max(1, a.GetFrameCount());
			s.m_animTime += dt;
			int n = (int)(s.m_animTime * a.framerate + 1e-4f);
			if (a.loopCycles >= 0 && n >= count * (a.loopCycles + 1))
			{
				s.m_frame = count - 1;
				s.m_animating = false;
				if (s.animCompleteDelegate != null)
					try { s.animCompleteDelegate(s); } catch (Exception e) { Debug.LogException(e); }
			}
			else s.m_frame = n % count;
		}
		s_playing.RemoveAll(s => s == null || !s.m_animating || s.m_anim == null);
	}

	// UIButtonMaxi's code in play: its public Index_Anim_Code into its AnimasiAnimCode list, -1 its default.
	string CodeName()
	{
		FieldInfo idx = GetType().GetField("Index_Anim_Code"), list = GetType().GetField("AnimasiAnimCode");
		if (idx == null || list == null) return "code";
		int i = (int)idx.GetValue(this);
		IList codes = list.GetValue(this) as IList;
		if (i < 0) return "DefaultAnim";
		if (codes == null || i >= codes.Count || codes[i] == null) return "code";
		FieldInfo n = codes[i].GetType().GetField("name");
		return n != null ? n.GetValue(codes[i]) as string : "code";
	}

	internal bool Contains(Vector3 p)
	{
		Vector3 c = transform.position, s = transform.lossyScale;
		float w = Math.Abs(width * s.x) / 2f, h = Math.Abs(height * s.y) / 2f;
		return p.x >= c.x - w && p.x <= c.x + w && p.y >= c.y - h && p.y <= c.y + h;
	}

	// `sprite NAME anim=ANIM frame=N` (hidden: nothing).
	public virtual string ScreenLine()
	{
		if (m_hidden) return null;
		return "sprite " + name + AnimText(true);
	}
	internal string AnimText(bool frame)
	{
		string t = m_animName != null ? " anim=" + m_animName : "";
		if (frame || m_animName != null || m_frame != 0) t += " frame=" + m_frame;
		if (m_color.a < 1f) t += " alpha=" + m_color.a.ToString("0.00", CultureInfo.InvariantCulture);
		return t;
	}
}

[StandIn]
public abstract class AutoSpriteBase : SpriteBase
{
	// The sprite's animations as the scene gives them (none: every name is a blank one).
	public UVAnimation[] animations = new UVAnimation[0];

	public void PlayAnim(string name)
	{
		foreach (UVAnimation a in animations)
			if (a != null && a.name == name) { Play(a); return; }
		Play(Blank(name));
	}
	public void PlayAnim(int index)
	{
		if (index >= 0 && index < animations.Length && animations[index] != null) Play(animations[index]);
		else Play(Blank(index.ToString()));
	}
	public void SetCurFrame(int index) { m_frame = index; }
	public UVAnimation GetCurAnim()
	{
		if (m_anim == null) m_anim = animations.Length > 0 && animations[0] != null ? animations[0] : Blank("");
		return m_anim;
	}
	// An animation the scene lacks: 4 blank frames at 15 fps, once.
	static UVAnimation Blank(string name) { return new UVAnimation(name, 4, 15f, 0); }
}

[StandIn]
public class PackedSprite : AutoSpriteBase
{
}

// A named run of frames: framerate in frames a second, loopCycles extra times round (-1: for ever).
public class UVAnimation
{
	public string name;
	public float framerate;
	public int loopCycles;
	int m_frames;

	public UVAnimation(string name, int frames, float framerate, int loopCycles)
	{
		this.name = name;
		m_frames = frames;
		this.framerate = framerate;
		this.loopCycles = loopCycles;
	}
	public int GetFrameCount() { return m_frames; }
}

public struct SPRITE_FRAME
{
	public Rect uvs;
}

// The sprite's mesh: only its texture, blank art (opaque white, so alpha hit tests pass).
public class SpriteMesh
{
	Texture2D m_texture;
	public Texture texture
	{
		get { if (m_texture == null) m_texture = new Texture2D(); return m_texture; }
	}
}
