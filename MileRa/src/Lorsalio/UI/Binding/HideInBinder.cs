using System;

namespace Lorsalio.UI.Binding
{
    /// <summary>
    /// Keeps a member out of the binder member lists (see BindingUtils).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Method)]
    public class HideInBinder : Attribute
    {
    }
}
