namespace Lorsalio.UI.Binding.Nodes
{
	using System;
	using UnityEngine;

	/// <summary>
	/// Constant boolean, always outputs the value placed in the inspector.
	/// </summary>
	[AddComponentMenu("")]
	[AddNodeMenu("Constants/Boolean", int.MaxValue)]
	public class ConstantBool : Constant<bool> { }
}
