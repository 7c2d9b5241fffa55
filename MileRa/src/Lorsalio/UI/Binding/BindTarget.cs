/*
 * Names a public instance field, property or method on a Unity object and writes values into it.
 * Cache resolves the member and the type it accepts. SetValue and GetTargetType call Cache lazily,
 * while SetTarget calls it as soon as a new non-null target is given.
 */
using System;
using System.Reflection;
using UnityEngine;

namespace Lorsalio.UI.Binding
{
    [Serializable]
    public class BindTarget : IEquatable<BindTarget>
    {
        [SerializeField] UnityEngine.Object target;
        [SerializeField] string memberName;
        FieldInfo fieldInfo;
        PropertyInfo propertyInfo;
        MethodInfo methodInfo;

        Type targetType;

        bool cached;

        [SerializeField] bool filterTargets = true;
        [SerializeField] bool playModeOnly = true;

        public BindTarget() { }

        public bool IsSet
        {
            get
            {
                return target != null && string.IsNullOrEmpty(memberName) == false;
            }
        }

        public UnityEngine.Object Target => target;

        public string MemberName => memberName;

        public bool PlayModeOnly => playModeOnly;

        public void SetTarget(UnityEngine.Object target, string memberName)
        {
            // Nothing is recached when the same target and member are passed again; a null target
            // clears cached so the next non-null target gets resolved.
            if (this.target != target || this.memberName != memberName)
            {
                this.target = target;
                this.memberName = memberName;
                if (target != null) Cache();
                else cached = false;
            }
        }

        public void SetValue(object value)
        {
            if (IsSet == false) return;
            if (cached == false) Cache();

            // A string target receives the value's ToString text, so int 5 becomes "5"; null is
            // passed through unchanged.
            if (targetType == typeof(string) && value != null)
            {
                value = value.ToString();
            }

            // At most one of these three infos is non-null, since Cache casts the same member to
            // each type, so no more than one setter runs.
            if (fieldInfo != null)
            {
                BindingUtils.SetFieldValue(fieldInfo, target, value);
            }

            if (propertyInfo != null)
            {
                BindingUtils.SetPropertyValue(propertyInfo, target, value);
            }

            if (methodInfo != null)
            {
                BindingUtils.SetMethodValue(methodInfo, target, value);
            }
        }

        public Type GetTargetType()
        {
            if (IsSet == false) return null;
            if (cached == false) Cache();
            return targetType;
        }

        /// <summary>
        /// Only target and member are compared; the serialized flags play no part in equality.
        /// </summary>
        public bool Equals(BindTarget other)
        {
            if (other == null) return false;
            return target == other.target && memberName == other.memberName;
        }

        void Cache()
        {
            MemberInfo memberInfo = BindingUtils.GetMemberInfo(target.GetType(), memberName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy);
            fieldInfo = memberInfo as FieldInfo;
            propertyInfo = memberInfo as PropertyInfo;
            methodInfo = memberInfo as MethodInfo;
            if (fieldInfo != null)
            {
                targetType = BindingUtils.UnderlyingFieldSetType(fieldInfo);
            }
            else if (propertyInfo != null)
            {
                targetType = BindingUtils.UnderlyingPropertySetType(propertyInfo);
            }
            else if (methodInfo != null)
            {
                targetType = BindingUtils.UnderlyingMethodSetType(methodInfo);
            }
            cached = true;
        }
    }
}
