/*
 * The frame pump for code animations (UIButtonMaxi's anim codes): each frame it steps every object
 * listed by Add, until Remove, by the frame's time. A destroyed object is dropped; an object added
 * during a pass waits for the next frame.
 */
using UnityEngine;

public class CodeAnimPump : MonoBehaviour {
	static CodeAnimPump pump;
	static IFrameAnimatable first;
	static IFrameAnimatable passNext;

	public static void Add(IFrameAnimatable anim)
	{
		if(anim == null) return;
		StartPump();
		if(IsListed(anim)) return;

		anim.prev_IFA = null;
		anim.next_IFA = first;
		if(first != null) first.prev_IFA = anim;
		first = anim;
	}

	public static void Remove(IFrameAnimatable anim)
	{
		if(anim == null || !IsListed(anim)) return;

		if(anim == passNext) passNext = anim.next_IFA;
		if(anim.prev_IFA != null) anim.prev_IFA.next_IFA = anim.next_IFA;
		else first = anim.next_IFA;
		if(anim.next_IFA != null) anim.next_IFA.prev_IFA = anim.prev_IFA;
		anim.prev_IFA = null;
		anim.next_IFA = null;
	}

	static bool IsListed(IFrameAnimatable anim)
	{
		return anim == first || anim.prev_IFA != null;
	}

	// A new pump starts with an empty list: objects listed with an old one went with its world.
	static void StartPump()
	{
		if(pump != null) return;

		first = null;
		passNext = null;
		GameObject go = new GameObject("CodeAnimPump");
		DontDestroyOnLoad(go);
		pump = go.AddComponent<CodeAnimPump>();
	}

	void Update()
	{
		float time = Time.deltaTime;
		IFrameAnimatable anim = first;
		while(anim != null)
		{
			passNext = anim.next_IFA;
			// a destroyed object that never had its OnDestroy (never active) leaves here
			if(anim is Component && (Component)anim == null) Remove(anim);
			else anim.StepAnimCode(time);
			anim = passNext;
		}
		passNext = null;
	}
}
