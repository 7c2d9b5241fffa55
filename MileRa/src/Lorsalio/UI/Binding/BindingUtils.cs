#define ENABLE_OUTPUT_ERRORS

namespace Lorsalio.UI.Binding
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using Lorsalio.Localisation;
	using Lorsalio.Utils;
	using MileRa;
	using UnityEngine;

	/// <summary>
	/// Static caches keyed by Type live for the whole app domain and are never cleared, so
	/// reflection results are computed once per type.
	/// </summary>
	public static class BindingUtils
	{
		/// <summary>
		/// DictionaryWithNew lets cachedMembers[type] be indexed for a type not yet seen, which
		/// GetMemberInfo relies on before any insert.
		/// </summary>
		private static DictionaryWithNew<Type, Dictionary<string, MemberInfo>> cachedMembers = new DictionaryWithNew<Type, Dictionary<string, MemberInfo>>();
		private static Dictionary<Type, MethodInfo[]> cachedMethods = new Dictionary<Type, MethodInfo[]>();
		private static Dictionary<Type, DictionaryInfo> cachedDictionaryInfo = new Dictionary<Type, DictionaryInfo>();
		/// <summary>
		/// One shared argument array is reused by every SetMethodValue call, so concurrent calls
		/// from several threads would overwrite each other's argument.
		/// </summary>
		private static object[] methodInvokeArray = new object[1];
		private static object[] emptyMethodInvokeArray = new object[0];

		private struct DictionaryInfo
		{
			public Type keyType;
			public Type valueType;
		}

		// Returns the type a member can be read as, or null if it can't be read.
		public static Type UnderlyingGetType(MemberInfo member)
		{
			if (member is FieldInfo field)
				return field.FieldType;

			if (member is PropertyInfo pInfo)
			{
				return pInfo.CanRead ? pInfo.PropertyType : null;
			}

			if (member is MethodInfo method)
			{
				Type returnType = method.ReturnType;
				return method.GetParameters().Length == 0 && returnType != typeof(void) ? returnType : null;
			}

			return null;
		}

		public static Type UnderlyingPropertyGetType(PropertyInfo property)
		{
			return property.CanRead ? property.PropertyType : null;
		}

		public static Type UnderlyingMethodGetType(MethodInfo method)
		{
			Type type = method.ReturnType;
			return method.GetParameters().Length == 0 && type != typeof(void) ? type : null;
		}

		public static Type UnderlyingSetType(MemberInfo member)
		{
			if (member is FieldInfo field && !field.IsInitOnly)
				return field.FieldType;

			if (member is PropertyInfo pInfo)
			{
				return pInfo.CanWrite ? pInfo.PropertyType : null;
			}

			if (member is MethodInfo method)
			{
				// A setter-like method takes exactly one parameter, returns void and has no open
				// generic parameters; anything else cannot be invoked with a single value.
				return !method.ContainsGenericParameters && method.GetParameters().Length == 1 && method.ReturnType == typeof(void) ? method.GetParameters()[0].ParameterType : null;
			}

			return null;
		}

		public static Type UnderlyingFieldSetType(FieldInfo field)
		{
			return !field.IsInitOnly ? field.FieldType : null;
		}

		public static Type UnderlyingPropertySetType(PropertyInfo property)
		{
			return property.CanWrite ? property.PropertyType : null;
		}

		public static Type UnderlyingMethodSetType(MethodInfo method)
		{
			return !method.ContainsGenericParameters && method.GetParameters().Length == 1 && method.ReturnType == typeof(void) ? method.GetParameters()[0].ParameterType : null;
		}

		// Get the member of the Type with that name. Each Type caches its fields, properties, and methods.
		public static MemberInfo GetMemberInfo(Type type, string memberName, BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy)
		{
			if (cachedMembers[type].TryGetValue(memberName, out MemberInfo result))
				return result;

			result = type.GetField(memberName, flags);
			if (result != null)
			{
				cachedMembers[type][memberName] = result;
				return result;
			}

			result = type.GetProperty(memberName, flags);
			if (result != null)
			{
				cachedMembers[type][memberName] = result;
				return result;
			}

			if (!cachedMethods.TryGetValue(type, out MethodInfo[] methods))
			{
				methods = type.GetMethods(flags);
				cachedMethods[type] = methods;
			}

			foreach (var method in methods)
			{
				if (method.Name == memberName)
				{
					cachedMembers[type][memberName] = method;
					return method;
				}
			}

			return null;
		}

		// Populates a list of all the public/nonpublic fields and properties on the target type that are settable by binders (Bindable members)
		public static List<MemberInfo> SettableMembers(Type type, BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy)
		{
			List<MemberInfo> setterMembers = new List<MemberInfo>();
			var properties = new List<PropertyInfo>();
			MemberInfo[] members = type.GetMembers(flags);
			foreach (MemberInfo m in members)
			{
				// Each member is resolved through GetMemberInfo by name, so overloads and
				// duplicate names collapse to one entry and the Contains check drops repeats.
				var oMemberInfo = GetMemberInfo(type, m.Name, flags);
				if (!setterMembers.Contains(oMemberInfo) && UnderlyingSetType(oMemberInfo) != null)
				{
					setterMembers.Add(oMemberInfo);
					if (m is PropertyInfo pInfo)
					{
						properties.Add(m as PropertyInfo);
					}
				}
			}

			// A writable property also shows up as its compiler-made set_Name method; removing
			// that method keeps each property listed once.
			foreach (PropertyInfo property in properties)
			{
				if (property.CanWrite)
				{
					string setterName = "set_" + property.Name;
					setterMembers.RemoveAll((m) => { return m.Name == setterName; });
				}
			}

			// Obsolete and HideInBinder members are removed last, after set-type filtering, so
			// they never reach the binder lists.
			setterMembers.RemoveAll((m) => { return m.IsDefined<ObsoleteAttribute>(true) || m.IsDefined<HideInBinder>(true); });
			return setterMembers;
		}

		// Populates a list of all of the public/nonpublic fields and properties on the target type that are gettable by binders (not returning void)
		public static List<MemberInfo> GettableBindableMembers(Type type, BindingFlags flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy)
		{
			List<MemberInfo> getterMembers = new List<MemberInfo>();
			List<PropertyInfo> properties = new List<PropertyInfo>();
			MemberInfo[] members = type.GetMembers(flags);
			foreach (MemberInfo m in members)
			{
				var oMemberInfo = GetMemberInfo(type, m.Name, flags);
				Type fieldType = UnderlyingGetType(oMemberInfo);
				// Only members whose type is a Bindable, a BindableAsset, or an enum-keyed
				// dictionary of them count as gettable; plain values are skipped.
				if (!getterMembers.Contains(oMemberInfo) && fieldType != null && UnifiedBindableValueType(fieldType) != null)
				{
					getterMembers.Add(oMemberInfo);
					if (m is PropertyInfo pInfo)
					{
						properties.Add(m as PropertyInfo);
					}
				}
			}
			// Same as the setter pass: drop the get_Name method that duplicates each readable
			// property.
			foreach (PropertyInfo property in properties)
			{
				if (property.CanRead)
				{
					string getterName = "get_" + property.Name;
					getterMembers.RemoveAll((m) => { return m.Name == getterName; });
				}
			}
			getterMembers.RemoveAll((m) => { return m.IsDefined<ObsoleteAttribute>(true) || m.IsDefined<HideInBinder>(true); });
			return getterMembers;
		}

		public static string FormatMemberName(MemberInfo member)
		{
			if (member == null) return string.Empty;
			if (member is MethodInfo) return member.Name + "()";
			return member.Name;
		}

		// Sets the value of a member stored on a target object.
		public static void SetMemberValue(MemberInfo member, object target, object value)
		{
			if (SetFieldValue(member as FieldInfo, target, value)) return;
			if (SetPropertyValue(member as PropertyInfo, target, value)) return;
			SetMethodValue(member as MethodInfo, target, value);
		}

		// Sets the value of the given field stored on the target object. Returns true on success, false otherwise.
		public static bool SetFieldValue(FieldInfo field, object target, object value)
		{
			if (field == null || field.IsInitOnly) return false;
			field.SetValue(target, value);
			return true;
		}

		// Sets the value of the given property stored on the target object. Returns true on success, false otherwise.
		public static bool SetPropertyValue(PropertyInfo property, object target, object value)
		{
			if (property == null || !property.CanWrite) return false;
			try
			{
				property.SetValue(target, value, null);
			}
			catch (TargetInvocationException e)
			{
				if (e.InnerException != null)
				{
					HLOutput.LogError(e.InnerException.Message + '\n' + e.InnerException.StackTrace);
					throw e;
				}
			}
			return true;
		}

		// Sets the value of the given method, assuming it is a setter method (one parameter and returns void). Returns true on success, false otherwise.
		public static bool SetMethodValue(MethodInfo method, object target, object value)
		{
			if (method == null || method.ContainsGenericParameters || method.GetParameters().Length != 1 || method.ReturnType != typeof(void)) return false;
			methodInvokeArray[0] = value;
			try
			{
				method.Invoke(target, methodInvokeArray);
			}
			catch (TargetInvocationException)
			{
			}
			return true;
		}

		// Get the value of a given member from a target object.
		public static object GetMemberValue(MemberInfo member, object target)
		{
			if (member is FieldInfo field)
				return field.GetValue(target);

			if (member is PropertyInfo property)
				return GetPropertyValue(property, target);

			if (member is MethodInfo method)
				return GetMethodValue(method, target);

			return null;
		}

		// Get the value of a given property from a target object.
		public static object GetPropertyValue(PropertyInfo property, object target)
		{
			return property.CanRead ? property.GetValue(target, null) : null;
		}

		// Get the value of a given method from a target object (assuming it is a getter method (no parameters and not returning void)).
		public static object GetMethodValue(MethodInfo method, object target)
		{
			return
				method.GetParameters().Length == 0 && method.ReturnType != typeof(void) ?
				method.Invoke(target, emptyMethodInvokeArray) : null;
		}

		// Given a type, returns whether or not that type is some variant of Dictionary<enum, Bindable<>>, and if so, what the value type is (the return value), and what the enum type is.
		public static Type GetBindableDictionaryValueType(Type memberType, ref Type keyType)
		{
			if (memberType == null)
			{
				keyType = null;
				return null;
			}

			// Both positive and negative results are cached, so a non-dictionary type is inspected
			// only once.
			if (cachedDictionaryInfo.TryGetValue(memberType, out DictionaryInfo dictionaryInfo))
			{
				keyType = dictionaryInfo.keyType;
				return dictionaryInfo.valueType;
			}

			dictionaryInfo = new DictionaryInfo { keyType = null, valueType = null };
			Type dictionaryType = null;

			// Is the type itself a dictionary type?
			if (memberType.IsGenericType && memberType.GetGenericTypeDefinition() == typeof(System.Collections.Generic.IDictionary<,>))
			{
				dictionaryType = memberType;
			}
			// If not, see if it implements one.
			else
			{
				// The first matching IDictionary<,> interface wins; a type implementing several is
				// judged by that one only.
				Type[] allInterfaces = memberType.GetInterfaces();
				for (int i = 0; i < allInterfaces.Length; i++)
				{
					if (allInterfaces[i].IsGenericType && allInterfaces[i].GetGenericTypeDefinition() == typeof(System.Collections.Generic.IDictionary<,>))
					{
						dictionaryType = allInterfaces[i];
						break;
					}
				}
			}

			// If it still wasn't found to implement/inherit from it, return null.
			if (dictionaryType == null)
			{
				cachedDictionaryInfo[memberType] = dictionaryInfo;
				keyType = dictionaryInfo.keyType;
				return dictionaryInfo.valueType;
			}

			Type[] dictionaryGenericTypeArguments = dictionaryType.GetGenericArguments();

			// If the key type is not an enum, it's not what we're looking for. Return null.
			if (!dictionaryGenericTypeArguments[0].IsEnum)
			{
				cachedDictionaryInfo[memberType] = dictionaryInfo;
				keyType = dictionaryInfo.keyType;
				return dictionaryInfo.valueType;
			}

			// If he value type is not Bindable or BindableAsset, it's not what we're looking for. Return null.
			if (!(dictionaryGenericTypeArguments[1].IsGenericType &&
				((dictionaryGenericTypeArguments[1].GetGenericTypeDefinition() == typeof(Bindable<>)) ||
				(dictionaryGenericTypeArguments[1].GetGenericTypeDefinition() == typeof(BindableAsset<>)))))
			{
				cachedDictionaryInfo[memberType] = dictionaryInfo;
				keyType = dictionaryInfo.keyType;
				return dictionaryInfo.valueType;
			}

			// We've concluded that it is indeed a dictionary of (enum to Bindable/BindableAsset<>), and can return the key and value types.
			dictionaryInfo.keyType = dictionaryGenericTypeArguments[0];
			// For IDictionary<MyEnum, Bindable<int>> this yields keyType MyEnum and returns int.
			dictionaryInfo.valueType = dictionaryGenericTypeArguments[1].GetGenericArguments()[0];
			cachedDictionaryInfo[memberType] = dictionaryInfo;
			keyType = dictionaryInfo.keyType;
			return dictionaryInfo.valueType;
		}

		// Given a type, return whether or not that type is some variant of Bindable<> and if so, what the value type is.
		public static Type GetBindableValueType(Type memberType)
		{
			if (memberType == null) return null;

			if (!(memberType.IsGenericType &&
				((memberType.GetGenericTypeDefinition() == typeof(Bindable<>)) ||
				(memberType.GetGenericTypeDefinition() == typeof(BindableAsset<>)))))
				return null;

			return memberType.GetGenericArguments()[0];
		}

		// Given a type that may or may not be Dictionary of (enum to Bindable<>), or a Bindable<> type, extract the value type.
		public static Type UnifiedBindableValueType(Type memberType)
		{
			Type _ = null;
			return UnifiedBindableValueType(memberType, ref _);
		}

		// Given a type that may or may not be Dictionary of (enum to Bindable<>) or a Bindable<> type, extract the value type or the key/value types.
		public static Type UnifiedBindableValueType(Type memberType, ref Type keyType)
		{
			// The dictionary check runs first; a plain Bindable type falls through to
			// GetBindableValueType.
			return GetBindableDictionaryValueType(memberType, ref keyType) ?? GetBindableValueType(memberType);
		}

		public static T GetAttribute<T>(MemberInfo member) where T : Attribute
		{
			return GetAttribute<T>(member, true);
		}

		public static T GetAttribute<T>(MemberInfo member, bool inherit) where T : Attribute
		{
			object[] attributes = member.GetCustomAttributes(typeof(T), inherit);
			if (attributes.Length > 0)
			{
				return attributes[0] as T;
			}
			return null;
		}

		public static T GetAttribute<T>(Type type) where T : Attribute
		{
			return GetAttribute<T>(type, true);
		}

		public static T GetAttribute<T>(Type type, bool inherit) where T : Attribute
		{
			object[] attributes = type.GetCustomAttributes(typeof(T), inherit);
			if (attributes.Length > 0)
			{
				return attributes[0] as T;
			}
			return null;
		}

		public static bool IsDefined<T>(this MemberInfo member, bool inherit = true) where T : Attribute
		{
			return member.IsDefined(typeof(T), inherit);
		}

		/// <summary>
		/// Given an input dictionary whose values are themselves Bindables,
		/// and a source dictionary, copy over all the values of the source dictionary
		/// to the target dictionary's Bindables. WARNING: THIS ASSUMES THAT BOTH DICTIONARIES
		/// SHARE THE EXACT SAME KEYS.
		/// Modified from the original to require a target that allows the new construct and to be target dependent instead of source dependent.
		/// </summary>
		public static void Populate<TKey, TValue>(this DictionaryWithNew<TKey, Bindable<TValue>> target, Dictionary<TKey, TValue> source)
		{
			// Iteration follows the source, so a source key missing from target is created by
			// DictionaryWithNew rather than throwing; target keys absent from source keep their
			// old values.
			foreach (var pair in source)
				target[pair.Key].Value = pair.Value;
		}

		public static void Populate<TKey, TValue1, TValue2>(this DictionaryWithNew<TKey, Bindable<TValue2>> target, Dictionary<TKey, TValue1> source, Func<TValue1, TValue2> valueConverter)
		{
			foreach (var pair in source)
				target[pair.Key].Value = valueConverter(pair.Value);
		}

		public static void Populate<TKey, TValue1, TValue2>(this DictionaryWithNew<TKey, Bindable<TValue2>> target, DictionaryWithDefault<TKey, TValue1> source, Func<TValue1, TValue2> valueConverter)
		{
			foreach (var pair in source)
				target[pair.Key].Value = valueConverter(pair.Value);
		}

		public static void PopulateStrings<TKey>(this DictionaryWithNew<TKey, Bindable<string>> target, Dictionary<TKey, Strings> source)
		{
			foreach (var pair in source)
				target[pair.Key].Value = StringTable.GetString(pair.Value);
		}

		public static void PopulateStringsWithDefault<TKey>(this DictionaryWithNew<TKey, Bindable<string>> target, Dictionary<TKey, Strings> source, Strings defaultString)
		{
			foreach (var pair in source)
				target[pair.Key].Value = StringTable.GetStringWithDefault(pair.Value, defaultString);
		}

		/// <summary>
		/// Given an input dictionary whose values can be converted to an integer instance ID for a given Resources subpath
		/// and a dictionary to put them in, loads the corresponding UnityEngine.Objects from
		/// the resources subpath and puts them into the target with the same keys.
		/// WARNING: THIS ASSUMES THAT BOTH DICTIONARIES SHARE THE EXACT SAME KEYS.
		/// Modified from the original to require a target that allows the new construct and to be target dependent instead of source dependent.
		/// </summary>
		public static void PopulateCRCs<TKey, TValue1, TValue2>(this DictionaryWithNew<TKey, BindableAsset<TValue2>> target, Dictionary<TKey, TValue1> source, Func<TValue1, int> valueConverter) where TValue2 : UnityEngine.Object
		{
			foreach (var pair in source)
				target[pair.Key].SetCRC(valueConverter(pair.Value));
		}

		/// <summary>
		/// Given an input dictionary whose values are themselves Bindables, set each
		/// value to the default.
		/// </summary>
		public static void ClearValues<TKey, TValue>(this DictionaryWithNew<TKey, Bindable<TValue>> source)
		{
			// The key is read back through the indexer because the pair exposes the Bindable
			// object, which is what must be mutated; the dictionary itself is not changed.
			foreach (var pair in source)
				source[pair.Key].Value = default(TValue);
		}

		/// <summary>
		/// Given an input dictionary whose values are themselves BindableAssets, set
		/// each value to null.
		/// </summary>
		public static void ClearValues<TKey, TValue>(this DictionaryWithNew<TKey, BindableAsset<TValue>> source) where TValue : UnityEngine.Object
		{
			foreach (var pair in source)
				source[pair.Key].Value = null;
		}
	}
}
