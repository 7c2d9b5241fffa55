using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes
{
    /// <summary>
    /// Conditionally shows whatever one of the inputs is depending on boolean value.
    /// </summary>
    [AddComponentMenu("")]
    [AddNodeMenu("Conditional/Vector3", int.MaxValue)]
    public class ConditionalVector3 : Conditional<Vector3> { }
}
