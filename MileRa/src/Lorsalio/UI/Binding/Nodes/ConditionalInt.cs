using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes
{
    /// <summary>
    /// Conditionally shows whatever one of the inputs is depending on boolean value.
    /// </summary>
    [AddComponentMenu("")]
    [AddNodeMenu("Conditional/Int", int.MaxValue)]
    public class ConditionalInt : Conditional<int> { }
}
