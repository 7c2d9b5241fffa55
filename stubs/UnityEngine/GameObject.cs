// Stand-in for the Unity engine: GameObject (components, hierarchy activation, tags, scene membership).
// Written from the project's calls, not from Unity's source.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		Transform m_Transform;
		bool m_ActiveSelf = true;
		string m_Tag = "Untagged";
		internal int m_SceneHandle;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, true) { }

		public GameObject(string name, params Type[] components) : this(name, true)
		{
			foreach (Type type in components)
				AddComponent(type);
		}

		GameObject(string name, bool register, bool rectTransform = false)
		{
			this.name = name;
			m_Transform = rectTransform ? new RectTransform() : new Transform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			if (register)
			{
				m_SceneHandle = SceneManager.CurrentTargetScene().handle;
				PlayerLoop.Register(this);
			}
		}

		public Transform transform { get { return m_Transform; } }

		public GameObject gameObject { get { return this; } }

		public Scene scene { get { return SceneManager.SceneFromHandle(m_SceneHandle); } }

		int m_Layer;

		public int layer
		{
			get { return m_Layer; }
			set
			{
				if (value < 0 || value > 31)
				{
					Debug.LogError("A game object can only be in one layer. The layer needs to be in the range [0...31]");
					return;
				}
				m_Layer = value;
			}
		}

		public string tag
		{
			get { return m_Tag; }
			// Any string is stored, with null becoming "Untagged". Unity instead throws when the
			// tag is not defined in the project's tag list.
			set { m_Tag = value ?? "Untagged"; }
		}

		/// <summary>
		/// This is a plain string comparison, so an undefined tag simply gives false. Unity reports
		/// an error for a tag that is not defined.
		/// </summary>
		public bool CompareTag(string tag) { return m_Tag == tag; }

		public bool activeSelf { get { return m_ActiveSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				if (!m_ActiveSelf)
					return false;
				Transform parent = m_Transform.parent;
				return (object)parent == null || parent.gameObject.activeInHierarchy;
			}
		}

		public void SetActive(bool value)
		{
			// On a destroyed object this quietly does nothing. Unity throws
			// MissingReferenceException when a destroyed GameObject is used.
			if (m_ActiveSelf == value || m_Destroyed)
				return;
			bool wasActive = activeInHierarchy;
			m_ActiveSelf = value;
			bool isActive = activeInHierarchy;
			if (!wasActive && isActive)
				ActivateHierarchyCallbacks();
			else if (wasActive && !isActive)
				DeactivateHierarchyCallbacks();
		}

		/// <summary>Awake and OnEnable for every behaviour below that is now active in the hierarchy.</summary>
		internal void ActivateHierarchyCallbacks()
		{
			if (m_Destroyed || !activeInHierarchy)
				return;
			foreach (Component c in m_Components.ToArray())
			{
				Behaviour b = c as Behaviour;
				if (b != null)
					b.OnHierarchyActivated();
			}
			foreach (Transform child in m_Transform.ChildrenSnapshot())
			{
				if (child.gameObject.m_ActiveSelf)
					child.gameObject.ActivateHierarchyCallbacks();
			}
		}

		/// <summary>OnDisable for every enabled behaviour below; their coroutines stop.</summary>
		internal void DeactivateHierarchyCallbacks()
		{
			foreach (Component c in m_Components.ToArray())
			{
				Behaviour b = c as Behaviour;
				if (b != null)
					b.OnHierarchyDeactivated();
			}
			foreach (Transform child in m_Transform.ChildrenSnapshot())
			{
				if (child.gameObject.m_ActiveSelf)
					child.gameObject.DeactivateHierarchyCallbacks();
			}
		}

		// ---- components ----

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			// This throws InvalidOperationException. Unity throws MissingReferenceException with
			// this message.
			if (m_Destroyed)
				throw new InvalidOperationException("The object of type 'GameObject' has been destroyed but you are still trying to access it.");
			Component component = AddComponentSilently(componentType);
			Behaviour behaviour = component as Behaviour;
			if (behaviour != null && activeInHierarchy)
				behaviour.OnHierarchyActivated();
			return component;
		}

		internal Component AddComponentSilently(Type componentType)
		{
			if (componentType == typeof(Transform))
				return m_Transform;
			if (componentType == typeof(RectTransform))
				return EnsureRectTransform();
			foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				foreach (Type needed in new[] { require.m_Type0, require.m_Type1, require.m_Type2 })
				{
					if (needed != null && GetComponent(needed) == null)
						AddComponent(needed);
				}
			}
			Component component = (Component)Activator.CreateInstance(componentType, true);
			Object.InitSerializedFields(component, 0);
			component.m_GameObject = this;
			m_Components.Add(component);
			PlayerLoop.Register(component);
			return component;
		}

		RectTransform EnsureRectTransform()
		{
			RectTransform rt = m_Transform as RectTransform;
			if (rt != null)
				return rt;
			rt = new RectTransform();
			rt.m_GameObject = this;
			m_Transform.MoveStateTo(rt);
			m_Components[m_Components.IndexOf(m_Transform)] = rt;
			m_Transform = rt;
			PlayerLoop.Register(rt);
			return rt;
		}

		internal void RemoveComponent(Component component)
		{
			m_Components.Remove(component);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in m_Components)
			{
				if (c is T && !c.m_Destroyed)
					return (T)(object)c;
			}
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
			{
				if (type.IsInstanceOfType(c) && !c.m_Destroyed)
					return c;
			}
			return null;
		}

		public T[] GetComponents<T>()
		{
			var list = new List<T>();
			GetComponents(list);
			return list.ToArray();
		}

		public void GetComponents<T>(List<T> results)
		{
			results.Clear();
			CollectComponents(results);
		}

		void CollectComponents<T>(List<T> results)
		{
			foreach (Component c in m_Components)
			{
				if (c is T && !c.m_Destroyed)
					results.Add((T)(object)c);
			}
		}

		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			if (!includeInactive && !activeInHierarchy)
				return default(T);
			T own = GetComponent<T>();
			if (own != null && !IsDestroyedObject(own))
				return own;
			foreach (Transform child in m_Transform.ChildrenSnapshot())
			{
				T found = child.gameObject.GetComponentInChildren<T>(includeInactive);
				if (found != null && !IsDestroyedObject(found))
					return found;
			}
			return default(T);
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var list = new List<T>();
			GetComponentsInChildren(includeInactive, list);
			return list.ToArray();
		}

		public void GetComponentsInChildren<T>(bool includeInactive, List<T> results)
		{
			results.Clear();
			CollectInChildren(includeInactive, results);
		}

		void CollectInChildren<T>(bool includeInactive, List<T> results)
		{
			if (!includeInactive && !activeInHierarchy)
				return;
			CollectComponents(results);
			foreach (Transform child in m_Transform.ChildrenSnapshot())
				child.gameObject.CollectInChildren(includeInactive, results);
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = m_Transform; (object)t != null; t = t.parent)
			{
				if (!t.gameObject.activeInHierarchy)
					continue;
				T found = t.gameObject.GetComponent<T>();
				if (found != null)
					return found;
			}
			return default(T);
		}

		static bool IsDestroyedObject(object o)
		{
			Object uo = o as Object;
			return uo is Object && uo.m_Destroyed;
		}

		// ---- messages ----

		// ---- finding ----

		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }

		public static GameObject FindGameObjectWithTag(string tag)
		{
			foreach (Object o in PlayerLoop.LiveObjectsOfType(typeof(GameObject)))
			{
				// This matches any stored tag string, including ones Unity would reject. Unity
				// throws for a tag that is not defined in the project.
				if (((GameObject)o).m_Tag == tag)
					return (GameObject)o;
			}
			return null;
		}

		// ---- lifetime, cloning, scenes ----

		internal override void DestroyNow()
		{
			if (m_Destroyed)
				return;
			if (activeInHierarchy)
				DeactivateHierarchyCallbacks();
			DestroyTree();
			Transform parent = m_Transform.parent;
			if ((object)parent != null)
				parent.RemoveChild(m_Transform);
		}

		void DestroyTree()
		{
			foreach (Transform child in m_Transform.ChildrenSnapshot())
				child.gameObject.DestroyTree();
			for (int i = m_Components.Count - 1; i >= 0; i--)
			{
				Component c = m_Components[i];
				if (!c.m_Destroyed)
					c.DestroyComponentOnly();
			}
			m_Destroyed = true;
		}

		internal static GameObject CloneHierarchy(GameObject source, Dictionary<Object, Object> map)
		{
			var clone = new GameObject(source.name, false, source.m_Transform is RectTransform);
			clone.m_ActiveSelf = source.m_ActiveSelf;
			clone.m_Tag = source.m_Tag;
			clone.layer = source.layer;
			clone.hideFlags = source.hideFlags;
			map[source] = clone;
			source.m_Transform.CopyLocalStateTo(clone.m_Transform);
			map[source.m_Transform] = clone.m_Transform;
			foreach (Component c in source.m_Components)
			{
				if (c is Transform || c.m_Destroyed)
					continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.m_GameObject = clone;
				Behaviour b = c as Behaviour;
				if (b != null)
					((Behaviour)copy).m_Enabled = b.m_Enabled;
				clone.m_Components.Add(copy);
				map[c] = copy;
			}
			foreach (Transform child in source.m_Transform.ChildrenSnapshot())
			{
				GameObject childClone = CloneHierarchy(child.gameObject, map);
				childClone.m_Transform.SetParentSilently(clone.m_Transform, false);
			}
			return clone;
		}

		internal static void RegisterHierarchy(GameObject go)
		{
			PlayerLoop.Register(go);
			foreach (Component c in go.m_Components)
				PlayerLoop.Register(c);
			foreach (Transform child in go.m_Transform.ChildrenSnapshot())
				RegisterHierarchy(child.gameObject);
		}

		internal void AssignSceneRecursive(Scene scene)
		{
			m_SceneHandle = scene.handle;
			foreach (Transform child in m_Transform.ChildrenSnapshot())
				child.gameObject.AssignSceneRecursive(scene);
		}
	}
}
