// Stand-in for the Unity engine: audio. Nothing is heard; a source reports playing for its clip's length.
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length { get; set; }
		public int samples { get; set; }
		public int channels { get; set; } = 2;
		public int frequency { get; set; } = 44100;
	}

	public sealed class AudioSource : Behaviour
	{
		float m_PlayedAt = float.NegativeInfinity;
		float m_PlayLength;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool mute { get; set; }
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float time { get { return isPlaying ? Time.time - m_PlayedAt : 0f; } set { } }

		public bool isPlaying
		{
			get { return !float.IsNegativeInfinity(m_PlayedAt) && (loop || Time.time - m_PlayedAt < m_PlayLength); }
		}

		public void Play()
		{
			m_PlayedAt = Time.time;
			m_PlayLength = clip != null ? clip.length : 0f;
		}

		public void Play(ulong delay) { Play(); }

		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }

		public void PlayOneShot(AudioClip clip, float volumeScale) { }

		public void Stop() { m_PlayedAt = float.NegativeInfinity; }

		public void Pause() { Stop(); }

		public void UnPause() { }
	}

	public sealed class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}
}
