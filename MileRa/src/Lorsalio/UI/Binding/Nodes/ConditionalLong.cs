using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes
{
    /// <summary>
    /// Conditionally shows whatever one of the inputs is depending on boolean value.
    /// </summary>
    [AddComponentMenu("")]
    [AddNodeMenu("Conditional/Long", int.MaxValue)]
    public class ConditionalLong : Conditional<long> { }
}
