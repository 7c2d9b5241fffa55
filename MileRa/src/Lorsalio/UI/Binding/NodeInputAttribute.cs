using System;

namespace Lorsalio.UI.Binding
{
    /// <summary>
    /// Marks a BindReference field of a binder node as an input socket in the node editor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class NodeInputAttribute : Attribute
    {
    }
}
