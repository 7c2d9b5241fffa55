using System;
using System.Reflection;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace Lorsalio
{
    /// <summary>
    /// Names a public field, property or getter method of a Unity object and reads it on each Get.
    /// A Bindable member gives the value it holds.
    /// </summary>
    [Serializable]
    public class PropertyReference
    {
        [SerializeField] UnityEngine.Object target;
        [SerializeField] string memberName;

        public object Get()
        {
            if (target == null || string.IsNullOrEmpty(memberName)) return null;
            MemberInfo member = BindingUtils.GetMemberInfo(target.GetType(), memberName);
            object value = member != null ? BindingUtils.GetMemberValue(member, target) : null;
            IBindable bindable = value as IBindable;
            return bindable != null ? bindable.GetValue() : value;
        }
    }
}
