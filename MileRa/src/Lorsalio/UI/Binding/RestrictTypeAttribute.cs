using System;

namespace Lorsalio.UI.Binding
{
    /// <summary>
    /// Limits a node input to bindables holding the given value type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class RestrictTypeAttribute : Attribute
    {
        public readonly Type Type;

        public RestrictTypeAttribute(Type type)
        {
            Type = type;
        }
    }
}
