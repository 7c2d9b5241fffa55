using System;

namespace Lorsalio.UI.Binding
{
    /// <summary>
    /// Marks a Bindable field of a binder node as an output socket in the node editor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class NodeOutputAttribute : Attribute
    {
    }
}
