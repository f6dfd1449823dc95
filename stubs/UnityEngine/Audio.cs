// Stand-in for UnityEngine's AudioClip, AudioSource and AudioListener: no sound, a trace line and a play clock.
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public AudioClip(string name, float length) { this.name = name; this.length = length; }
		public float length { get; private set; }
	}

	// Plays on the audio clock (unscaled time, halted while AudioListener.pause).
	public sealed class AudioSource : Component
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		double m_start = -1, m_end;           // audio clock times of the current play

		public bool isPlaying
		{
			get { return m_start >= 0 && (loop || Engine.AudioTime < m_end); }
		}

		public void Play() { Play(0UL); }
		// delay in samples at 44.1 kHz
		public void Play(ulong delay)
		{
			if (clip == null) { Stop(); return; }
			m_start = Engine.AudioTime + delay / 44100.0;
			m_end = m_start + clip.length;
			Engine.Trace("audio", name + ": " + clip.name);
		}
		public void PlayOneShot(AudioClip clip)
		{
			if (clip != null) Engine.Trace("audio", name + ": " + clip.name);
		}
		public void Stop() { m_start = -1; }
	}

	public sealed class AudioListener : Component
	{
		public static bool pause { get; set; }
	}
}
