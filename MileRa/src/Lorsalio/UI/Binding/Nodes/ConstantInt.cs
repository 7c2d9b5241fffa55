using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes
{
    /// <summary>
    /// Constant integer, always outputs the value placed in the inspector.
    /// </summary>
    [AddComponentMenu("")]
    [AddNodeMenu("Constants/Integer", int.MaxValue)]
    public class ConstantInt : Constant<int> { }
}
