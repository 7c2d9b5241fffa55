namespace Lorsalio.UI.Binding.Nodes
{
	using UnityEngine;

	/// <summary>
	/// Constant sprite, always outputs the value placed in the inspector.
	/// </summary>
	[AddComponentMenu("")]
	[AddNodeMenu("Constants/Sprite", int.MaxValue)]
	public class ConstantSprite : Constant<Sprite> { }
}
