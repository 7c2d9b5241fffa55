namespace Lorsalio.UI.Binding.Nodes
{
	using UnityEngine;

	/// <summary>
	/// Constant string, always outputs the value placed in the inspector.
	/// </summary>
	[AddComponentMenu("")]
	[AddNodeMenu("Constants/String", int.MaxValue)]
	public class ConstantString : Constant<string> { }
}
