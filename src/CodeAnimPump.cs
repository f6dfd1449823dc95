/*
 * The frame pump for code animations (UIButtonMaxi's anim codes). Add and Remove keep a doubly linked
 * list through each object's prev_IFA and next_IFA links; Add puts the object first. The pump lives on
 * a lasting object of its own, made on the first Add, and in its Update it steps every listed object
 * once by the frame's time. An object stays listed until Remove, whatever StepAnimCode returns, since
 * UIButtonMaxi loops its codes itself and always returns false; a destroyed object is dropped.
 * A step may remove and add objects (StopAnim removes, the completion delegate may play again). The
 * pass keeps its next object up to date on every Remove, so a removed object is not stepped, and an
 * object added during the pass goes first, behind the pass, so it waits for the next frame.
 */
using UnityEngine;
using System;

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
			try
			{
				// a destroyed object that never had its OnDestroy (never active) leaves here
				if(anim is Component && (Component)anim == null) Remove(anim);
				else anim.StepAnimCode(time);
			}
			catch(Exception e)
			{
				Debug.LogException(e);
				Remove(anim);
			}
			anim = passNext;
		}
		passNext = null;
	}
}
