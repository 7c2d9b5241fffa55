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
		/// <summary>
		/// Ids start at 1 and only grow, so every object here, clones included, gets a positive id.
		/// Unity gives objects created at run time negative ids.
		/// </summary>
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

		/// <summary>
		/// Null, destroyed, or a component made with new rather than AddComponent (it has no game
		/// object): Unity's == treats all of these as null.
		/// </summary>
		static bool IsNull(Object o)
		{
			if ((object)o == null || o.m_Destroyed)
				return true;
			Component c = o as Component;
			return (object)c != null && (object)c.m_GameObject == null;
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
			// This moves the root of the hierarchy even when target sits under a parent. Unity
			// only works on root objects or components on them, and warns otherwise.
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

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			return (T)Clone(original, null, false, new Pose(position, rotation));
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
		{
			return (T)Clone(original, parent, false, new Pose(position, rotation));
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
				// The memberwise copy keeps the same list, array and [Serializable] object
				// references, so these stay shared between the asset and its copy. Unity's
				// Instantiate gives the copy its own serialised data.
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
					CopySerializedFields(pair.Key, pair.Value, map, 0);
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
		/// Copies what Unity would serialise (public fields and [SerializeField] ones of serialisable
		/// types) from a component to its clone: references into the copied hierarchy point at the
		/// copies, events, lists and [Serializable] classes get their own instances, and fields of
		/// types Unity does not serialise (dictionaries, delegates, interfaces) keep the clone's own
		/// initial values.
		/// </summary>
		static void CopySerializedFields(object source, object target, Dictionary<Object, Object> map, int depth)
		{
			for (Type type = source.GetType(); type != null && type != typeof(MonoBehaviour) && type != typeof(Behaviour) && type != typeof(Component) && type != typeof(Object) && type != typeof(object); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (field.IsInitOnly || (field.Attributes & FieldAttributes.NotSerialized) != 0)
						continue;
					if (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null)
						continue;
					object copy;
					if (TryCopyValue(field.GetValue(source), field.FieldType, map, depth, out copy))
						field.SetValue(target, copy);
				}
			}
		}

		/// <summary>
		/// What Unity's serialiser gives a new component or asset: serialised fields left null get
		/// empty values (strings "", empty arrays and lists, new [Serializable] objects and events),
		/// also inside [Serializable] objects the component's own initialisers made; references to
		/// Unity objects stay null.
		/// </summary>
		internal static void InitSerializedFields(object target, int depth)
		{
			for (Type type = target.GetType(); type != null && type.Assembly != typeof(Object).Assembly && type != typeof(object); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (field.IsInitOnly || (field.Attributes & FieldAttributes.NotSerialized) != 0)
						continue;
					if (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null)
						continue;
					Type ft = field.FieldType;
					object current = field.GetValue(target);
					if (current != null && depth < 7 && !ft.IsValueType && !ft.IsGenericType && !ft.IsArray && ft != typeof(string) && IsSerializableType(ft) && !typeof(Object).IsAssignableFrom(ft) && !(current is Events.UnityEventBase))
						InitSerializedFields(current, depth + 1);
					if (current != null || ft.IsValueType || !IsSerializableType(ft) || typeof(Object).IsAssignableFrom(ft))
						continue;
					if (ft == typeof(string))
						field.SetValue(target, "");
					else if (ft.IsArray)
						field.SetValue(target, Array.CreateInstance(ft.GetElementType(), 0));
					else if (ft.IsGenericType || depth < 7)
					{
						object value = ft.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
							? Activator.CreateInstance(ft, true)
							: System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(ft);
						if (!ft.IsGenericType && !(value is Events.UnityEventBase))
							InitSerializedFields(value, depth + 1);
						field.SetValue(target, value);
					}
				}
			}
		}

		static bool IsSerializableType(Type type)
		{
			if (type.IsPrimitive || type.IsEnum || type == typeof(string) || typeof(Object).IsAssignableFrom(type) || typeof(Events.UnityEventBase).IsAssignableFrom(type))
				return true;
			if (type.IsArray)
				return type.GetArrayRank() == 1 && IsSerializableType(type.GetElementType());
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
				return IsSerializableType(type.GetGenericArguments()[0]);
			if (type.IsValueType)
				return type.Assembly == typeof(Object).Assembly || type.IsSerializable;
			return type.IsSerializable && !type.IsAbstract && !type.IsInterface && !typeof(Delegate).IsAssignableFrom(type) && !typeof(IDictionary).IsAssignableFrom(type) && type.Namespace != "System.Collections.Generic";
		}

		static bool TryCopyValue(object value, Type declared, Dictionary<Object, Object> map, int depth, out object copy)
		{
			copy = value;
			if (!IsSerializableType(declared))
				return false;
			if (value == null)
				return true;
			Object obj = value as Object;
			if (obj != null)
			{
				Object mapped;
				if (map.TryGetValue(obj, out mapped))
					copy = mapped;
				return true;
			}
			Events.UnityEventBase evt = value as Events.UnityEventBase;
			if (evt != null)
			{
				copy = evt.CloneEvent();
				return true;
			}
			Type type = value.GetType();
			if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type.IsValueType)
				return true;
			if (depth > 7)
				return false;
			Array array = value as Array;
			if (array != null)
			{
				Type element = type.GetElementType();
				Array result = Array.CreateInstance(element, array.Length);
				for (int i = 0; i < array.Length; i++)
				{
					object item;
					if (TryCopyValue(array.GetValue(i), element, map, depth + 1, out item))
						result.SetValue(item, i);
				}
				copy = result;
				return true;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				Type element = type.GetGenericArguments()[0];
				IList list = (IList)Activator.CreateInstance(type);
				foreach (object entry in (IList)value)
				{
					object item;
					list.Add(TryCopyValue(entry, element, map, depth + 1, out item) ? item : null);
				}
				copy = list;
				return true;
			}
			object instance = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
				? Activator.CreateInstance(type, true)
				: System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
			CopySerializedFields(value, instance, map, depth + 1);
			copy = instance;
			return true;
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
	}

	/// <summary>Stand-in for Unity's ScriptableObject: a plain data asset.</summary>
	public class ScriptableObject : Object
	{
	}
}
