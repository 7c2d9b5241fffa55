using UnityEngine;
using MileRa;

namespace Lorsalio.UI.Binding.Nodes
{
    /// <summary>
    /// Conditionally shows whatever one of the inputs is depending on boolean value.
    /// </summary>
    [AddComponentMenu("")]
    [AddNodeMenu("Conditional/Resource Inventory Info", int.MaxValue)]
    public class ConditionalResourceInventoryInfo : Conditional<ResourceInventoryInfo> { }
}
