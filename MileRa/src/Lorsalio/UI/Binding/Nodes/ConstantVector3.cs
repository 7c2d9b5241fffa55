using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes
{
    /// <summary>
    /// Constant vector3, always outputs the value placed in the inspector.
    /// </summary>
    [AddComponentMenu("")]
    [AddNodeMenu("Constants/Vector3", int.MaxValue)]
    public class ConstantVector3 : Constant<Vector3> { }
}
