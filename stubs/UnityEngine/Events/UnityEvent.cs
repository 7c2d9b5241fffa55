// Stand-in for the Unity engine: UnityEngine.Events (UnityEvent and UnityAction). Listeners added in
// code run in the order they were added; there are no inspector (persistent) listeners.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public delegate void UnityAction<T0>(T0 arg0);

	[Serializable]
	public abstract class UnityEventBase
	{
		internal readonly List<Delegate> m_Listeners = new List<Delegate>();

		internal void Add(Delegate call)
		{
			if (call != null)
				m_Listeners.Add(call);
		}

		internal void Remove(Delegate call)
		{
			int index = m_Listeners.FindIndex(d => d.Equals(call));
			if (index >= 0)
				m_Listeners.RemoveAt(index);
		}

		internal Delegate[] Snapshot() { return m_Listeners.ToArray(); }

		public void RemoveAllListeners() { m_Listeners.Clear(); }

		/// <summary>For Instantiate: a copy with its own listener list.</summary>
		internal UnityEventBase CloneEvent()
		{
			UnityEventBase copy = (UnityEventBase)Activator.CreateInstance(GetType(), true);
			copy.m_Listeners.AddRange(m_Listeners);
			return copy;
		}
	}

	[Serializable]
	public class UnityEvent : UnityEventBase
	{
		public void AddListener(UnityAction call) { Add(call); }

		public void RemoveListener(UnityAction call) { Remove(call); }

		public void Invoke()
		{
			foreach (Delegate d in Snapshot())
				((UnityAction)d)();
		}
	}

	[Serializable]
	public abstract class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call) { Add(call); }

		public void RemoveListener(UnityAction<T0> call) { Remove(call); }

		public void Invoke(T0 arg0)
		{
			foreach (Delegate d in Snapshot())
				((UnityAction<T0>)d)(arg0);
		}
	}
}
