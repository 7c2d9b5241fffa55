/*
 * Points at a public instance field, property or method on a Unity object whose value is an
 * IBindable, or a dictionary of them indexed by an enum made from the int key, and reads that
 * bindable's value. CacheMetaData resolves the member and its value and key types by reflection,
 * and CacheData then reads the member from the target. Both results are kept only in play mode,
 * while edit mode repeats them on every access. StartListening forwards the bindable's changes to
 * OnValueChanged, and SetTarget rebuilds the caches while keeping any subscription.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Lorsalio.UI.Binding
{
    [Serializable]
    public class BindReference : IEquatable<BindReference>
    {
        // First determine where the bindings are
        [SerializeField] UnityEngine.Object target;
        [SerializeField] string memberName;
        /// <summary>
        /// Picks the dictionary entry when the member yields a dictionary, and is also compared by
        /// SameTargetMember.
        /// </summary>
        [SerializeField] int key;

        /// <summary>
        /// At most one of the typed infos below can be non-null, since each is a cast of the same
        /// resolved member.
        /// </summary>
        MemberInfo cachedMemberInfo;
        FieldInfo cachedFieldInfo;
        PropertyInfo cachedPropertyInfo;
        MethodInfo cachedMethodInfo;

        Type cachedValueType;
        Type cachedKeyType;

        object defaultValue;

        /// <summary>
        /// Set only in play mode, so in edit mode every check of it reruns CacheMetaData;
        /// dataCached works the same way for CacheData.
        /// </summary>
        bool metaDataCached = false;

        // Cached data
        IBindable cachedBindable;

        IDictionary cachedDictionary;
        object cachedKey;

        bool dataCached = false;

        // Listening for value changes
        bool listening = false;
        public Action OnValueChanged;

        // Bypass unnecessary checks
        bool isSet;
        bool haveCheckedIfSet;

        public BindReference()
        {
            target = null;
            memberName = string.Empty;
            key = 0;
        }

        public BindReference(UnityEngine.Object target, string memberName, int key = 0)
        {
            this.target = target;
            this.memberName = memberName;
            this.key = key;
        }

        public UnityEngine.Object Target => target;

        public string MemberName => memberName;

        public int Key => key;

        /// <summary>
        /// Returns null when unset, before any reflection runs; GetValue then falls through to its
        /// string branch.
        /// </summary>
        public Type ValueType
        {
            get
            {
                if (IsSet == false) return null;
                if (metaDataCached == false) CacheMetaData();
                return cachedValueType;
            }
        }

        public MemberInfo Member
        {
            get
            {
                if (IsSet == false) return null;
                if (metaDataCached == false) CacheMetaData();
                return cachedMemberInfo;
            }
        }

        public Type KeyType
        {
            get
            {
                if (IsSet == false) return null;
                if (metaDataCached == false) CacheMetaData();
                return cachedKeyType;
            }
        }

        IBindable CachedBindable
        {
            get
            {
                if (IsSet == false) return null;
                if (dataCached == false) CacheData();
                return cachedBindable;
            }
        }

        IDictionary CachedDictionary
        {
            get
            {
                if (IsSet == false) return null;
                if (dataCached == false) CacheData();
                return cachedDictionary;
            }
        }

        /// <summary>
        /// In play mode only the first call evaluates target and member, and that answer is kept
        /// until SetTarget changes the target or member. In edit mode it is evaluated on every call.
        /// </summary>
        public bool IsSet
        {
            get
            {
                if (Application.isPlaying)
                {
                    if (haveCheckedIfSet == false)
                    {
                        isSet = target != null && string.IsNullOrEmpty(memberName) == false;
                        haveCheckedIfSet = true;
                    }
                    return isSet;
                }
                else
                {
                    return target != null && string.IsNullOrEmpty(memberName) == false;
                }
            }
        }

        public void ResetCache()
        {
            metaDataCached = false;
            dataCached = false;
        }

        public void ValueChangedHandler()
        {
            if (OnValueChanged != null) OnValueChanged();
        }

        public void StartListening()
        {
            // Guards against adding the handler twice; if no bindable is found, listening stays
            // false, so a later call can try again.
            if (listening || IsSet == false) return;
            if (dataCached == false) CacheData();
            IBindable bindable = GetIBindable();
            if (bindable != null)
            {
                bindable.AddListener(ValueChangedHandler);
                listening = true;
            }
        }

        public void StopListening()
        {
            if (listening == false || IsSet == false) return;
            if (dataCached == false) CacheData();
            IBindable bindable = GetIBindable();
            if (bindable != null)
            {
                bindable.RemoveListener(ValueChangedHandler);
                listening = false;
            }
        }

        public object GetValue()
        {
            // Boxes through the typed overload for a few types; anything else, including the null
            // ValueType of an unset reference, goes through the string branch, so an unset
            // reference returns an empty string.
            if (ValueType == typeof(bool)) return GetValue<bool>();
            if (ValueType == typeof(float)) return GetValue<float>();
            if (ValueType == typeof(int)) return GetValue<int>();
            if (ValueType == typeof(long)) return GetValue<long>();
            if (ValueType == typeof(Enum)) return GetValue<Enum>();
            return GetValue<string>();
        }

        /// <summary>
        /// An exact type match reads the typed Bindable&lt;T&gt;; a T of string turns any value
        /// into its ToString text, or an empty string for null; any other T unboxes the untyped
        /// value, so it must match the runtime type.
        /// </summary>
        public T GetValue<T>()
        {
            if (typeof(T) == ValueType)
            {
                Bindable<T> bindable = GetBindable<T>();
                return bindable == null ? default(T) : bindable.Value;
            }
            else if (typeof(T) == typeof(string))
            {
                IBindable bindable = GetIBindable();
                object value = bindable != null ? bindable.GetValue() : null;
                return (T)Convert.ChangeType(value == null ? string.Empty : value.ToString(), typeof(T));
            }
            else
            {
                IBindable bindable = GetIBindable();
                return bindable == null ? default(T) : (T)bindable.GetValue();
            }
        }

        public void SetTarget(BindReference bindRef)
        {
            SetTarget(bindRef.Target, bindRef.MemberName, bindRef.Key);
        }

        public void SetTarget(UnityEngine.Object target, string memberName, int key = 0)
        {
            // Stops listening before the fields change so RemoveListener reaches the old bindable
            // instead of leaving the handler on it; listening restarts on the new bindable at the
            // end.
            bool wasListening = listening;

            if (listening) StopListening();

            // Metadata depends only on target and member, so a key-only change skips it but still
            // reruns CacheData below to pick the new entry.
            if (this.target != target || this.memberName != memberName)
            {
                this.target = target;
                this.memberName = memberName;
                haveCheckedIfSet = false;
                if (IsSet) CacheMetaData();
            }

            this.key = key;

            if (IsSet) CacheData();

            if (wasListening) StartListening();
        }

        public bool Equals(BindReference other)
        {
            if (other == null) return false;
            return SameTargetMember(this, other);
        }

        /// <summary>
        /// Also compares the key, so two references into the same dictionary with different keys
        /// are unequal.
        /// </summary>
        public static bool SameTargetMember(BindReference first, BindReference second)
        {
            return first.Target == second.Target && first.MemberName == second.MemberName && first.Key == second.Key;
        }

        IBindable GetIBindable()
        {
            // In edit mode the dictionary is reread and indexed on each call; otherwise the
            // bindable captured by CacheData is returned.
            if (Application.isPlaying == false && CachedDictionary != null)
            {
                return CachedDictionary[cachedKey] as IBindable;
            }
            else if (CachedBindable != null)
            {
                return CachedBindable;
            }

            return null;
        }

        /// <summary>
        /// A bindable of another value type casts to null here, and GetValue&lt;T&gt; then returns
        /// default(T).
        /// </summary>
        Bindable<T> GetBindable<T>()
        {
            if (Application.isPlaying == false && CachedDictionary != null)
            {
                return CachedDictionary[cachedKey] as Bindable<T>;
            }
            else if (CachedBindable != null)
            {
                return CachedBindable as Bindable<T>;
            }

            return null;
        }

        /// <summary>
        /// Needs a non-null target, which callers ensure by checking IsSet first.
        /// </summary>
        void CacheMetaData()
        {
            cachedMemberInfo = BindingUtils.GetMemberInfo(target.GetType(), memberName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);
            cachedFieldInfo = cachedMemberInfo as FieldInfo;
            cachedPropertyInfo = cachedMemberInfo as PropertyInfo;
            cachedMethodInfo = cachedMemberInfo as MethodInfo;

            // A field's declared type is used directly; for properties and methods BindingUtils
            // derives the type from the member.
            if (cachedMemberInfo != null)
            {
                Type fullType = null;

                if (cachedFieldInfo != null)
                {
                    fullType = cachedFieldInfo.FieldType;
                }
                else if (cachedPropertyInfo != null)
                {
                    fullType = BindingUtils.UnderlyingPropertyGetType(cachedPropertyInfo);
                }
                else if (cachedMethodInfo != null)
                {
                    fullType = BindingUtils.UnderlyingMethodGetType(cachedMethodInfo);
                }

                // UnifiedBindableValueType can set cachedKeyType through the ref argument; a
                // non-null key type makes CacheData treat the member as a dictionary.
                cachedValueType = BindingUtils.UnifiedBindableValueType(fullType, ref cachedKeyType);
            }
            else
            {
                cachedValueType = null;
                cachedKeyType = null;
                defaultValue = null;
            }

            if (Application.isPlaying) metaDataCached = true;
        }

        void CacheData()
        {
            if (KeyType != null)
            {
                if (cachedFieldInfo != null)
                {
                    cachedDictionary = cachedFieldInfo.GetValue(target) as IDictionary;
                }
                else if (cachedPropertyInfo != null)
                {
                    cachedDictionary = BindingUtils.GetPropertyValue(cachedPropertyInfo, target) as IDictionary;
                }
                else if (cachedMethodInfo != null)
                {
                    cachedDictionary = BindingUtils.GetMethodValue(cachedMethodInfo, target) as IDictionary;
                }

                // Enum.ToObject needs KeyType to be an enum; key 2 becomes the enum value whose
                // underlying number is 2, which then indexes the dictionary.
                cachedKey = Enum.ToObject(KeyType, key);
                cachedBindable = cachedDictionary[cachedKey] as IBindable;
            }
            else
            {
                // Cleared so GetIBindable cannot index a dictionary left over from an earlier
                // keyed member.
                cachedDictionary = null;
                cachedKey = null;

                if (cachedFieldInfo != null)
                {
                    cachedBindable = cachedFieldInfo.GetValue(target) as IBindable;
                }
                else if (cachedPropertyInfo != null)
                {
                    cachedBindable = BindingUtils.GetPropertyValue(cachedPropertyInfo, target) as IBindable;
                }
                else if (cachedMethodInfo != null)
                {
                    cachedBindable = BindingUtils.GetMethodValue(cachedMethodInfo, target) as IBindable;
                }
            }

            if (Application.isPlaying) dataCached = true;
        }
    }
}
