// Stand-in for the Unity engine: Animator and friends. No clips play; the animator keeps the state it
// was told to play and its normalised time runs on with Time.time (clip length from the controller's
// clip of that name, else one second), so code that waits for a state to finish goes on.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Motion : Object { }

	public sealed class AnimationClip : Motion
	{
		public float length { get; set; } = 1f;
		public bool isLooping { get; set; }
		public float frameRate { get; set; } = 30f;
	}

	public class RuntimeAnimatorController : Object
	{
		public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
	}

	public sealed class AnimatorOverrideController : RuntimeAnimatorController
	{
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
	}

	public sealed class Avatar : Object
	{
		public bool isValid { get { return true; } }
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
		public int nameHash { get { return m_FullPath; } }
		public float normalizedTime { get { return m_NormalizedTime; } }
		public float length { get { return m_Length; } }
		public bool loop { get { return m_Loop; } }
		public float speed { get { return 1f; } }

		public bool IsName(string name)
		{
			int hash = Animator.StringToHash(name);
			return hash == m_Name || hash == m_FullPath;
		}
	}

	public enum AnimatorCullingMode { AlwaysAnimate, CullUpdateTransforms, CullCompletely }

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
		readonly Dictionary<int, int> m_Ints = new Dictionary<int, int>();
		readonly Dictionary<int, bool> m_Bools = new Dictionary<int, bool>();
		float m_ManualTime;

		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		public Avatar avatar { get; set; }
		public float speed { get; set; } = 1f;
		public bool applyRootMotion { get; set; }
		public AnimatorCullingMode cullingMode { get; set; }
		public bool isInitialized { get { return true; } }
		public int layerCount { get { return 1; } }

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

		public void Play(string stateName, int layer) { Play(stateName, layer, float.NegativeInfinity); }

		public void Play(string stateName, int layer, float normalizedTime)
		{
			string shortName = stateName ?? "";
			int dot = shortName.LastIndexOf('.');
			if (dot >= 0)
				shortName = shortName.Substring(dot + 1);
			Start(StringToHash(shortName), StringToHash(stateName ?? ""), shortName, layer, normalizedTime);
		}

		public void Play(int stateNameHash) { Play(stateNameHash, -1, float.NegativeInfinity); }

		public void Play(int stateNameHash, int layer) { Play(stateNameHash, layer, float.NegativeInfinity); }

		public void Play(int stateNameHash, int layer, float normalizedTime)
		{
			Start(stateNameHash, stateNameHash, null, layer, normalizedTime);
		}

		public void CrossFade(string stateName, float transitionDuration) { Play(stateName); }

		public void CrossFade(int stateHashName, float transitionDuration) { Play(stateHashName); }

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

		public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }

		public bool IsInTransition(int layerIndex) { return false; }

		/// <summary>Advances the animator's own time by deltaTime.</summary>
		public void Update(float deltaTime) { m_ManualTime += deltaTime * speed; }

		public void StopPlayback() { }

		public void StartPlayback() { }

		public void Stop() { m_Layers.Clear(); }

		public void Rebind() { m_Layers.Clear(); }

		public void SetFloat(string name, float value) { m_Floats[StringToHash(name)] = value; }

		public void SetFloat(int id, float value) { m_Floats[id] = value; }

		public float GetFloat(string name)
		{
			float v;
			return m_Floats.TryGetValue(StringToHash(name), out v) ? v : 0f;
		}

		public void SetInteger(string name, int value) { m_Ints[StringToHash(name)] = value; }

		public int GetInteger(string name)
		{
			int v;
			return m_Ints.TryGetValue(StringToHash(name), out v) ? v : 0;
		}

		public void SetBool(string name, bool value) { m_Bools[StringToHash(name)] = value; }

		public bool GetBool(string name)
		{
			bool v;
			return m_Bools.TryGetValue(StringToHash(name), out v) && v;
		}

		public void SetTrigger(string name) { }

		public void ResetTrigger(string name) { }
	}

	public abstract class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }

		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }

		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
	}

	public sealed class Animation : Behaviour
	{
		public bool isPlaying { get { return false; } }

		public bool Play() { return false; }

		public bool Play(string animation) { return false; }

		public void Stop() { }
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
		public bool isPaused { get { return false; } }
		public float time { get; set; }
		public float startDelay { get; set; }
		public float startLifetime { get; set; } = 5f;
		public float startSpeed { get; set; } = 5f;
		public float startSize { get; set; } = 1f;
		public Color startColor { get; set; } = Color.white;
		public float playbackSpeed { get; set; } = 1f;
		public float duration { get; set; } = 5f;
		public bool loop { get; set; } = true;
		public int particleCount { get { return 0; } }

		public EmissionModule emission { get { return new EmissionModule(this); } }

		public ShapeModule shape { get { return new ShapeModule(this); } }

		public MainModule main { get { return new MainModule(this); } }

		public void Play() { Play(true); }

		public void Play(bool withChildren)
		{
			m_Playing = true;
			if (withChildren)
				foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>())
					child.m_Playing = true;
		}

		public void Stop() { Stop(true); }

		public void Stop(bool withChildren)
		{
			m_Playing = false;
			if (withChildren)
				foreach (ParticleSystem child in GetComponentsInChildren<ParticleSystem>())
					child.m_Playing = false;
		}

		public void Pause() { m_Playing = false; }

		public void Clear() { }

		public void Clear(bool withChildren) { }

		public void Simulate(float t) { time = t; }

		public void Simulate(float t, bool withChildren) { time = t; }

		public void Simulate(float t, bool withChildren, bool restart) { time = t; }

		public void Emit(int count) { }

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

		public struct MainModule
		{
			readonly ParticleSystem m_System;

			internal MainModule(ParticleSystem system) { m_System = system; }

			public float duration { get { return m_System.duration; } set { m_System.duration = value; } }

			public bool loop { get { return m_System.loop; } set { m_System.loop = value; } }

			public float simulationSpeed { get { return m_System.playbackSpeed; } set { m_System.playbackSpeed = value; } }
		}
	}

	public sealed class ParticleSystemRenderer : Renderer { }
}
