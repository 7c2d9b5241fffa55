// Stand-in for the Unity engine: UnityEngine.Object (identity, "destroyed object == null",
// Destroy, Instantiate, FindObjectOfType). Written from the project's calls, not from Unity's source.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum HideFlags
	{
		None = 0,
		HideInHierarchy = 1,
		HideInInspector = 2,
		DontSaveInEditor = 4,
		NotEditable = 8,
		DontSaveInBuild = 16,
		DontUnloadUnusedAsset = 32,
		DontSave = 52,
		HideAndDontSave = 61
	}

	public class Object
	{
		static int s_NextInstanceId;
		readonly int m_InstanceId = System.Threading.Interlocked.Increment(ref s_NextInstanceId);
		string m_Name = "";

		/// <summary>Set once the object is really destroyed; from then on it compares equal to null.</summary>
		internal bool m_Destroyed;
		/// <summary>Destroy was asked for; the object goes at the end of the frame.</summary>
		internal bool m_DestroyPending;

		public virtual string name
		{
			get { return m_Name; }
			set { m_Name = value ?? ""; }
		}

		public HideFlags hideFlags { get; set; }

		public int GetInstanceID() { return m_InstanceId; }

		public override int GetHashCode() { return m_InstanceId; }

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if (o == null && other != null && !(other is Object))
				return false;
			return this == o;
		}

		public override string ToString()
		{
			return m_Destroyed ? "null" : name + " (" + GetType().FullName + ")";
		}

		static bool IsNull(Object o)
		{
			return (object)o == null || o.m_Destroyed;
		}

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = IsNull(x), yNull = IsNull(y);
			if (xNull || yNull)
				return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public static implicit operator bool(Object exists) { return !IsNull(exists); }

		// ---- destruction ----

		public static void Destroy(Object obj) { Destroy(obj, 0f); }

		public static void Destroy(Object obj, float t)
		{
			if (IsNull(obj))
				return;
			PlayerLoop.ScheduleDestroy(obj, t);
		}

		public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }

		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
		{
			if (IsNull(obj))
				return;
			obj.DestroyNow();
		}

		/// <summary>Runs the object's teardown (callbacks for components and game objects).</summary>
		internal virtual void DestroyNow()
		{
			m_Destroyed = true;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go == null && target is Component)
				go = ((Component)target).gameObject;
			if (go != null)
				SceneManagement.SceneManager.MoveToDontDestroyOnLoad(go.transform.root.gameObject);
		}

		// ---- instantiation ----

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)Clone(original, null, false, null);
		}

		public static T Instantiate<T>(T original, Transform parent) where T : Object
		{
			return (T)Clone(original, parent, false, null);
		}

		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
		{
			return (T)Clone(original, parent, worldPositionStays, null);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Clone(original, null, false, new Pose(position, rotation));
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
		{
			return (T)Clone(original, parent, false, new Pose(position, rotation));
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Clone(original, null, false, new Pose(position, rotation));
		}

		internal class Pose
		{
			public Vector3 position;
			public Quaternion rotation;
			public Pose(Vector3 p, Quaternion r) { position = p; rotation = r; }
		}

		static Object Clone(Object original, Transform parent, bool worldPositionStays, Pose pose)
		{
			if (IsNull(original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject sourceGo = original as GameObject;
			Component sourceComponent = original as Component;
			if (sourceGo == null && sourceComponent != null)
				sourceGo = sourceComponent.gameObject;
			if (sourceGo == null)
			{
				// Assets (materials, scriptable objects, ...): a shallow copy.
				Object copy = (Object)original.MemberwiseClone();
				copy.ResetCloneIdentity();
				copy.name = original.name + "(Clone)";
				return copy;
			}

			var map = new Dictionary<Object, Object>();
			GameObject clone = GameObject.CloneHierarchy(sourceGo, map);
			clone.name = sourceGo.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is Component && !(pair.Key is Transform))
					CopySerializedFields(pair.Key, pair.Value, map);
			}

			Transform t = clone.transform;
			if (pose != null)
			{
				if (parent != null)
					t.SetParentSilently(parent, false);
				t.position = pose.position;
				t.rotation = pose.rotation;
			}
			else if (parent != null)
			{
				t.SetParentSilently(parent, worldPositionStays);
			}
			clone.AssignSceneRecursive(parent != null ? parent.gameObject.scene : SceneManagement.SceneManager.CurrentTargetScene());
			GameObject.RegisterHierarchy(clone);
			clone.ActivateHierarchyCallbacks();

			if (original is GameObject)
				return clone;
			Object result;
			map.TryGetValue(original, out result);
			return result;
		}

		/// <summary>A copied object is a new object: new id, not destroyed.</summary>
		internal void ResetCloneIdentity()
		{
			typeof(Object).GetField("m_InstanceId", BindingFlags.Instance | BindingFlags.NonPublic)
				.SetValue(this, System.Threading.Interlocked.Increment(ref s_NextInstanceId));
			m_Destroyed = false;
			m_DestroyPending = false;
		}

		/// <summary>
		/// Copies what Unity would serialise (public fields and [SerializeField] ones) from a
		/// component to its clone; references into the copied hierarchy point at the copies,
		/// events and lists get their own instances, everything else is copied shallowly.
		/// </summary>
		static void CopySerializedFields(Object source, Object target, Dictionary<Object, Object> map)
		{
			for (Type type = source.GetType(); type != null && type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component) && type != typeof(Object); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (field.IsInitOnly || field.IsNotSerialized)
						continue;
					if (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null)
						continue;
					field.SetValue(target, CopyValue(field.GetValue(source), map));
				}
			}
		}

		static object CopyValue(object value, Dictionary<Object, Object> map)
		{
			if (value == null)
				return null;
			Object obj = value as Object;
			if (obj != null)
			{
				Object mapped;
				return map.TryGetValue(obj, out mapped) ? mapped : value;
			}
			Events.UnityEventBase evt = value as Events.UnityEventBase;
			if (evt != null)
				return evt.CloneEvent();
			Array array = value as Array;
			if (array != null)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(CopyValue(copy.GetValue(i), map), i);
				return copy;
			}
			Type type = value.GetType();
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList list = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value)
					list.Add(item is Object ? CopyValue(item, map) : item);
				return list;
			}
			return value;
		}

		// ---- finding ----

		public static T FindObjectOfType<T>() where T : Object
		{
			return (T)FindObjectOfType(typeof(T));
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (Object o in PlayerLoop.LiveObjectsOfType(type))
				return o;
			return null;
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			var found = new List<T>();
			foreach (Object o in PlayerLoop.LiveObjectsOfType(typeof(T)))
				found.Add((T)o);
			return found.ToArray();
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			return new List<Object>(PlayerLoop.LiveObjectsOfType(type)).ToArray();
		}
	}

	/// <summary>Stand-in for Unity's ScriptableObject: a plain data asset.</summary>
	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new()
		{
			return new T();
		}

		public static ScriptableObject CreateInstance(Type type)
		{
			return (ScriptableObject)Activator.CreateInstance(type, true);
		}
	}
}
