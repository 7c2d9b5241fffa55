// Stand-in for the Unity engine: Component, Behaviour and MonoBehaviour (messages, coroutines, Invoke).
// Written from the project's calls, not from Unity's source.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_GameObject;

		public GameObject gameObject { get { return m_GameObject; } }

		public Transform transform { get { return m_GameObject.transform; } }

		public override string name
		{
			get { return m_GameObject != null ? m_GameObject.name : base.name; }
			set
			{
				if (m_GameObject != null)
					m_GameObject.name = value;
				else
					base.name = value;
			}
		}

		public bool CompareTag(string tag) { return m_GameObject.CompareTag(tag); }

		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }

		public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }

		public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }

		public T GetComponentInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }

		public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }

		public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }

		public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }

		internal override void DestroyNow()
		{
			if (m_Destroyed)
				return;
			// Unity refuses to destroy a Transform component and logs an error instead; this stub
			// destroys the whole game object.
			if (this is Transform)
			{
				// Destroying a transform destroys its game object.
				m_GameObject.DestroyNow();
				return;
			}
			Behaviour b = this as Behaviour;
			if (b != null && b.m_Enabled && m_GameObject.activeInHierarchy)
				b.OnHierarchyDeactivated();
			DestroyComponentOnly();
			m_GameObject.RemoveComponent(this);
		}

		/// <summary>OnDestroy (for behaviours that woke) and the destroyed mark.</summary>
		internal virtual void DestroyComponentOnly()
		{
			m_Destroyed = true;
		}
	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;
		internal bool m_Awoken;
		internal bool m_OnEnableCalled;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
					return;
				m_Enabled = value;
				if (m_Destroyed || m_GameObject == null || !m_GameObject.activeInHierarchy || !m_Awoken)
					return;
				if (value)
					CallOnEnable();
				else if (m_OnEnableCalled)
					CallOnDisable(false);
			}
		}

		public bool isActiveAndEnabled
		{
			get { return m_Enabled && !m_Destroyed && m_GameObject != null && m_GameObject.activeInHierarchy; }
		}

		internal void OnHierarchyActivated()
		{
			if (m_Destroyed || !m_GameObject.activeInHierarchy)
				return;
			if (!m_Awoken)
			{
				m_Awoken = true;
				PlayerLoop.CallMessage(this, "Awake");
				if (m_Destroyed || !m_GameObject.activeInHierarchy)
					return;
			}
			if (m_Enabled && !m_OnEnableCalled)
				CallOnEnable();
		}

		internal void OnHierarchyDeactivated()
		{
			if (m_OnEnableCalled)
				CallOnDisable(true);
		}

		void CallOnEnable()
		{
			m_OnEnableCalled = true;
			PlayerLoop.CallMessage(this, "OnEnable");
		}

		void CallOnDisable(bool hierarchyDeactivated)
		{
			m_OnEnableCalled = false;
			if (hierarchyDeactivated && this is MonoBehaviour)
				((MonoBehaviour)this).StopAllCoroutines();
			PlayerLoop.CallMessage(this, "OnDisable");
		}

		internal override void DestroyComponentOnly()
		{
			bool awoken = m_Awoken;
			if (this is MonoBehaviour)
			{
				((MonoBehaviour)this).StopAllCoroutines();
				((MonoBehaviour)this).CancelInvoke();
			}
			if (awoken)
				PlayerLoop.CallMessage(this, "OnDestroy");
			m_Destroyed = true;
		}
	}

	/// <summary>
	/// Script base class. The frame driver (PlayerLoop) calls the usual messages by name:
	/// Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool m_Started;
		internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();

		// ---- coroutines ----

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine == null)
				throw new NullReferenceException("routine is null");
			if (m_Destroyed || !m_GameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
				return null;
			}
			var coroutine = new Coroutine(this, routine, null);
			m_Coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		public void StopCoroutine(Coroutine routine)
		{
			if (routine != null)
				routine.Stop();
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in m_Coroutines.ToArray())
				c.Stop();
			m_Coroutines.Clear();
		}

		// ---- Invoke ----

		public void Invoke(string methodName, float time)
		{
			PlayerLoop.AddInvoke(this, methodName, time, -1f);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			PlayerLoop.AddInvoke(this, methodName, time, repeatRate);
		}

		public void CancelInvoke() { PlayerLoop.CancelInvoke(this, null); }

		public void CancelInvoke(string methodName) { PlayerLoop.CancelInvoke(this, methodName); }
	}
}
