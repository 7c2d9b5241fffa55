using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes
{
    /// <summary>
    /// Conditionally shows whatever one of the inputs is depending on boolean value.
    /// </summary>
    [AddComponentMenu("")]
    [AddNodeMenu("Conditional/Float", int.MaxValue)]
    public class ConditionalFloat : Conditional<float> { }
}
