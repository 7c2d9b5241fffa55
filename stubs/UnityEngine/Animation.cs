// Stand-in for the Unity engine: Animator and friends. No clips play; the animator keeps the state it
// was told to play and its normalised time runs on with Time.time (clip length from the controller's
// clip of that name, else one second), so code that waits for a state to finish goes on.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Play records, per layer, the state's hashes, name, start time and start normalised time, and
	/// GetCurrentAnimatorStateInfo derives normalizedTime as the start value plus the elapsed time
	/// times speed divided by the clip length. For example, a 2-second clip played at time 3 with
	/// speed 1 reads 0.5 at time 4.
	/// </summary>
	public class Motion : Object { }

	public sealed class AnimationClip : Motion
	{
		public float length { get; set; } = 1f;
		public bool isLooping { get; set; }
	}

	public class RuntimeAnimatorController : Object
	{
		public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
	}

	public sealed class AnimatorOverrideController : RuntimeAnimatorController
	{
	}

	public sealed class Avatar : Object
	{
	}

	public struct AnimatorStateInfo
	{
		internal int m_Name;
		internal int m_FullPath;
		internal float m_NormalizedTime;
		internal float m_Length;
		internal bool m_Loop;

		public int shortNameHash { get { return m_Name; } }
		public int fullPathHash { get { return m_FullPath; } }
		public float normalizedTime { get { return m_NormalizedTime; } }
		public float length { get { return m_Length; } }
		public bool loop { get { return m_Loop; } }

		public bool IsName(string name)
		{
			int hash = Animator.StringToHash(name);
			return hash == m_Name || hash == m_FullPath;
		}
	}

	public class Animator : Behaviour
	{
		class LayerState
		{
			public int hash;
			public int fullPathHash;
			public string name;
			public float startTime;
			public float startNormalized;
		}

		readonly Dictionary<int, LayerState> m_Layers = new Dictionary<int, LayerState>();
		readonly Dictionary<int, float> m_Floats = new Dictionary<int, float>();
		float m_ManualTime;

		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		public float speed { get; set; } = 1f;

		/// <summary>The same hash Unity's animator uses for state names (CRC-32 of the UTF-8 text).</summary>
		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFFu;
			foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name ?? ""))
			{
				crc ^= b;
				for (int k = 0; k < 8; k++)
					crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
			}
			return (int)~crc;
		}

		float Now { get { return Time.time + m_ManualTime; } }

		public void Play(string stateName) { Play(stateName, -1, float.NegativeInfinity); }

		public void Play(string stateName, int layer, float normalizedTime)
		{
			string shortName = stateName ?? "";
			int dot = shortName.LastIndexOf('.');
			if (dot >= 0)
				shortName = shortName.Substring(dot + 1);
			Start(StringToHash(shortName), StringToHash(stateName ?? ""), shortName, layer, normalizedTime);
		}

		public void Play(int stateNameHash) { Play(stateNameHash, -1, float.NegativeInfinity); }

		public void Play(int stateNameHash, int layer, float normalizedTime)
		{
			Start(stateNameHash, stateNameHash, null, layer, normalizedTime);
		}

		void Start(int hash, int fullPath, string name, int layer, float normalizedTime)
		{
			int l = layer < 0 ? 0 : layer;
			m_Layers[l] = new LayerState
			{
				hash = hash,
				fullPathHash = fullPath,
				name = name,
				startTime = Now,
				startNormalized = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime
			};
		}

		AnimationClip FindClip(string name)
		{
			if (runtimeAnimatorController == null || name == null)
				return null;
			foreach (AnimationClip clip in runtimeAnimatorController.animationClips)
			{
				if (clip != null && clip.name == name)
					return clip;
			}
			return null;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			LayerState state;
			if (!m_Layers.TryGetValue(layerIndex, out state))
				return new AnimatorStateInfo { m_Length = 1f };
			AnimationClip clip = FindClip(state.name);
			float length = clip != null && clip.length > 0f ? clip.length : 1f;
			return new AnimatorStateInfo
			{
				m_Name = state.hash,
				m_FullPath = state.fullPathHash,
				m_Length = length,
				m_Loop = clip != null && clip.isLooping,
				m_NormalizedTime = state.startNormalized + (Now - state.startTime) * speed / length
			};
		}

		/// <summary>
		/// This is always false here; in Unity it is true while the layer blends from one state to
		/// another.
		/// </summary>
		public bool IsInTransition(int layerIndex) { return false; }

		/// <summary>Advances the animator's own time by deltaTime.</summary>
		public void Update(float deltaTime) { m_ManualTime += deltaTime * speed; }

		public void StopPlayback() { }

		public void Stop() { m_Layers.Clear(); }

		public void SetFloat(string name, float value) { m_Floats[StringToHash(name)] = value; }
	}

	public abstract class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	/// <summary>Particle systems keep their settings; nothing is emitted.</summary>
	public sealed class ParticleSystem : Component
	{
		bool m_Playing;
		bool m_EmissionEnabled = true;
		Renderer m_ShapeMeshRenderer;
		bool m_ShapeEnabled = true;

		public bool isPlaying { get { return m_Playing; } }
		public bool isStopped { get { return !m_Playing; } }
		public float time { get; set; }
		public float startDelay { get; set; }
		public float startLifetime { get; set; } = 5f;
		public float playbackSpeed { get; set; } = 1f;

		public EmissionModule emission { get { return new EmissionModule(this); } }

		public ShapeModule shape { get { return new ShapeModule(this); } }

		public void Play() { Play(true); }

		public void Play(bool withChildren)
		{
			m_Playing = true;
			if (withChildren)
				foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>())
					child.m_Playing = true;
		}

		public void Clear() { }

		public void Simulate(float t) { time = t; }

		public struct EmissionModule
		{
			readonly ParticleSystem m_System;

			internal EmissionModule(ParticleSystem system) { m_System = system; }

			public bool enabled { get { return m_System.m_EmissionEnabled; } set { m_System.m_EmissionEnabled = value; } }
		}

		public struct ShapeModule
		{
			readonly ParticleSystem m_System;

			internal ShapeModule(ParticleSystem system) { m_System = system; }

			public bool enabled { get { return m_System.m_ShapeEnabled; } set { m_System.m_ShapeEnabled = value; } }

			public MeshRenderer meshRenderer { get { return m_System.m_ShapeMeshRenderer as MeshRenderer; } set { m_System.m_ShapeMeshRenderer = value; } }
		}
	}

	public sealed class ParticleSystemRenderer : Renderer { }
}
