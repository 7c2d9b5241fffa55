namespace Lorsalio.UI.Binding.Nodes
{
	using UnityEngine;

	/// <summary>
	/// Constant colour, always outputs the value placed in the inspector.
	/// </summary>
	[AddComponentMenu("")]
	[AddNodeMenu("Constants/Colour", int.MaxValue)]
	public class ConstantColour : Constant<Color> { }
}
