// Stand-in for UnityEngine's coroutine types: Coroutine, YieldInstruction, WaitForSeconds, WaitForEndOfFrame.
// The scheduler is in Engine (EngineMessages.cs).
using System.Collections;

namespace UnityEngine
{
	public class YieldInstruction { }

	// Waits game (scaled) time.
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_seconds;
		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_owner;
		internal IEnumerator m_routine;
		internal string m_method;        // set when started by name (StopCoroutine(string))
		internal bool m_done;
		internal int m_resumeFrame;      // not before this frame
		internal double m_resumeTime;    // not before this game time
		internal int m_endOfFrame = -1;  // resumes in the end-of-frame pass of this frame
		internal object m_waitFor;       // a Coroutine or WWW to finish first
	}
}
