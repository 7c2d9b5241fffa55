// Stand-in for the Unity engine: the player's frame loop. HOST-SIDE API (not part of Unity):
// the program that plays Unity's part (stubs/UnityPlayer, tests) drives frames with
//   PlayerLoop.RunFrame();            // one frame, time taken from the clock
//   PlayerLoop.RunFrame(0.5f);        // one frame that lasts at least 0.5 s of game time
//   PlayerLoop.RunFrames(n) / PlayerLoop.RunUntil(condition, maxFrames)
// Like Unity's player, a frame waits for Application.targetFrameRate when that is set (RunFrame with
// a minimum duration skips game time instead of waiting). A frame: pending scene loads complete, Start for new behaviours, Update, Invoke timers,
// coroutines, LateUpdate, WaitForEndOfFrame coroutines, then objects passed to Destroy go.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		static readonly List<Object> s_Objects = new List<Object>();
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<PendingDestroy> s_Destroys = new List<PendingDestroy>();
		static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
		static readonly Dictionary<string, MethodInfo> s_Messages = new Dictionary<string, MethodInfo>();
		static readonly System.Diagnostics.Stopwatch s_FrameClock = System.Diagnostics.Stopwatch.StartNew();

		/// <summary>Raised at the start of each frame, before scene loads and Start (host hook).</summary>
		public static event Action frameStarting;

		struct PendingDestroy
		{
			public Object target;
			public float time;
		}

		class InvokeEntry
		{
			public MonoBehaviour owner;
			public string method;
			public float time;
			public float repeat;
		}

		/// <summary>Runs one frame with the time taken from the clock.</summary>
		public static void RunFrame()
		{
			RunFrame(0f);
		}

		/// <summary>Runs one frame lasting at least <paramref name="minimumSeconds"/> of game time.</summary>
		public static void RunFrame(float minimumSeconds)
		{
			if (Application.targetFrameRate > 0 && minimumSeconds <= 0f)
			{
				double remaining = 1.0 / Application.targetFrameRate - s_FrameClock.Elapsed.TotalSeconds;
				if (remaining > 0)
					System.Threading.Thread.Sleep(System.TimeSpan.FromSeconds(remaining));
			}
			s_FrameClock.Restart();
			Application.s_MainThreadId = Environment.CurrentManagedThreadId;
			Time.BeginFrame(minimumSeconds);
			if (frameStarting != null)
				frameStarting();
			SceneManagement.SceneManager.ProcessPendingOperations();

			foreach (MonoBehaviour b in Behaviours())
			{
				if (!b.m_Started && b.isActiveAndEnabled)
				{
					b.m_Started = true;
					CallStart(b);
				}
			}
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.m_Started && b.isActiveAndEnabled)
					CallMessage(b, "FixedUpdate");
			}
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.m_Started && b.isActiveAndEnabled)
					CallMessage(b, "Update");
			}
			RunInvokes();
			RunCoroutines(false);
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.m_Started && b.isActiveAndEnabled)
					CallMessage(b, "LateUpdate");
			}
			RunCoroutines(true);
			RunDestroys();
		}

		public static void RunFrames(int count)
		{
			for (int i = 0; i < count; i++)
				RunFrame();
		}

		/// <summary>Runs frames until the condition holds; false if it did not within maxFrames.</summary>
		public static bool RunUntil(Func<bool> condition, int maxFrames)
		{
			for (int i = 0; i < maxFrames; i++)
			{
				if (condition())
					return true;
				RunFrame();
			}
			return condition();
		}

		/// <summary>Calls OnApplicationQuit on every live behaviour (host hook).</summary>
		public static void SendApplicationQuit()
		{
			foreach (MonoBehaviour b in Behaviours())
				CallMessage(b, "OnApplicationQuit");
		}

		static void CallStart(MonoBehaviour b)
		{
			MethodInfo start = FindMessage(b.GetType(), "Start", 0);
			if (start == null)
				return;
			try
			{
				object result = start.Invoke(b, null);
				var routine = result as System.Collections.IEnumerator;
				if (routine != null)
					b.StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
		}

		// ---- bookkeeping used by the stand-in ----

		internal static void Register(Object o)
		{
			s_Objects.Add(o);
		}

		static List<MonoBehaviour> Behaviours()
		{
			var list = new List<MonoBehaviour>();
			s_Objects.RemoveAll(o => o.m_Destroyed);
			foreach (Object o in s_Objects)
			{
				MonoBehaviour b = o as MonoBehaviour;
				if (b != null)
					list.Add(b);
			}
			return list;
		}

		/// <summary>Live objects of a type on active game objects (what FindObjectOfType sees).</summary>
		internal static IEnumerable<Object> LiveObjectsOfType(Type type)
		{
			foreach (Object o in s_Objects.ToArray())
			{
				if (o.m_Destroyed || !type.IsInstanceOfType(o))
					continue;
				GameObject go = o as GameObject ?? (o is Component ? ((Component)o).gameObject : null);
				if (go != null && !go.activeInHierarchy)
					continue;
				yield return o;
			}
		}

		internal static IEnumerable<GameObject> LiveGameObjects()
		{
			foreach (Object o in s_Objects.ToArray())
			{
				if (!o.m_Destroyed && o is GameObject)
					yield return (GameObject)o;
			}
		}

		internal static MethodInfo FindMessage(Type type, string name, int parameterCount)
		{
			string key = type.FullName + "::" + name + "/" + parameterCount;
			MethodInfo found;
			if (s_Messages.TryGetValue(key, out found))
				return found;
			for (Type t = type; t != null && t != typeof(Object); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length == parameterCount && !m.IsGenericMethodDefinition)
					{
						found = m;
						break;
					}
				}
				if (found != null)
					break;
			}
			s_Messages[key] = found;
			return found;
		}

		/// <summary>Calls a message method by name if the behaviour has it; exceptions are logged.</summary>
		internal static bool CallMessage(Behaviour target, string name, object argument = null)
		{
			MethodInfo m = FindMessage(target.GetType(), name, 0);
			object[] args = null;
			if (argument != null)
			{
				MethodInfo withArg = FindMessage(target.GetType(), name, 1);
				if (withArg != null)
				{
					m = withArg;
					args = new[] { argument };
				}
			}
			if (m == null)
				return false;
			try
			{
				object result = m.Invoke(target, args);
				var routine = result as System.Collections.IEnumerator;
				if (routine != null && target is MonoBehaviour)
					((MonoBehaviour)target).StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			return true;
		}

		// ---- coroutines ----

		internal static void AddCoroutine(Coroutine c)
		{
			s_Coroutines.Add(c);
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (c.m_Done)
					continue;
				if (c.m_Owner == null || c.m_Owner.m_Destroyed)
				{
					c.Stop();
					continue;
				}
				if (c.IsReady(endOfFrame))
					c.Step();
			}
			s_Coroutines.RemoveAll(c => c.m_Done);
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
		{
			s_Invokes.Add(new InvokeEntry { owner = owner, method = method, time = Time.time + delay, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			s_Invokes.RemoveAll(e => e.owner == (object)owner && (method == null || e.method == method));
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry e in s_Invokes.ToArray())
			{
				if (!s_Invokes.Contains(e) || Time.time < e.time)
					continue;
				if (e.owner.m_Destroyed)
				{
					s_Invokes.Remove(e);
					continue;
				}
				if (e.repeat > 0f)
					e.time += e.repeat;
				else
					s_Invokes.Remove(e);
				if (!CallMessage(e.owner, e.method))
					Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
			}
		}

		// ---- deferred destroy ----

		internal static void ScheduleDestroy(Object target, float delay)
		{
			if (target.m_DestroyPending && delay > 0f)
				return;
			target.m_DestroyPending = true;
			s_Destroys.Add(new PendingDestroy { target = target, time = Time.time + delay });
		}

		static void RunDestroys()
		{
			foreach (PendingDestroy d in s_Destroys.ToArray())
			{
				if (d.time > Time.time)
					continue;
				s_Destroys.Remove(d);
				if (!d.target.m_Destroyed)
					d.target.DestroyNow();
			}
			s_Destroys.RemoveAll(d => d.target.m_Destroyed);
		}
	}
}
