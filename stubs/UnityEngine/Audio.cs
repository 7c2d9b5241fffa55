// Stand-in for the Unity engine: audio. Nothing is heard; a source reports playing for its clip's length.
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length { get; set; }
	}

	public sealed class AudioSource : Behaviour
	{
		float m_PlayedAt = float.NegativeInfinity;
		float m_PlayLength;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool mute { get; set; }
		public bool loop { get; set; }

		public bool isPlaying
		{
			get { return !float.IsNegativeInfinity(m_PlayedAt) && (loop || Time.time - m_PlayedAt < m_PlayLength); }
		}

		public void Play()
		{
			m_PlayedAt = Time.time;
			m_PlayLength = clip != null ? clip.length : 0f;
		}

		public void PlayOneShot(AudioClip clip) { PlayOneShot(clip, 1f); }

		public void PlayOneShot(AudioClip clip, float volumeScale) { }

		public void Stop() { m_PlayedAt = float.NegativeInfinity; }
	}
}
