using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes
{
    /// <summary>
    /// Constant long integer, always outputs the value placed in the inspector.
    /// </summary>
    [AddComponentMenu("")]
    [AddNodeMenu("Constants/Long Integer", int.MaxValue)]
    public class ConstantLong : Constant<long> { }
}
