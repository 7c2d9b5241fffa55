using System;

namespace Lorsalio.UI.Binding
{
    /// <summary>
    /// Places a binder node in the node editor's add menu under the given path; lower orders
    /// list first.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AddNodeMenuAttribute : Attribute
    {
        public readonly string Path;
        public readonly int Order;

        public AddNodeMenuAttribute(string path, int order = int.MaxValue)
        {
            Path = path;
            Order = order;
        }
    }
}
