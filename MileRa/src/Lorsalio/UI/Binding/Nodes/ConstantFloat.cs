namespace Lorsalio.UI.Binding.Nodes
{
	using UnityEngine;

	/// <summary>
	/// Constant float, always outputs the value placed in the inspector.
	/// </summary>
	[AddComponentMenu("")]
	[AddNodeMenu("Constants/Float", int.MaxValue)]
	public class ConstantFloat : Constant<float> { }
}
