namespace Lorsalio.UI.Binding.Nodes
{
	using UnityEngine;
	using MileRa;
    using Lorsalio.Localisation;

    /// <summary>
    /// Conditionally shows whatever one of the inputs is depending on boolean value.
    /// </summary>
    [AddComponentMenu("")]
	[AddNodeMenu("Conditional/Sprite", int.MaxValue)]
	public class ConditionalSprite : Conditional<Sprite> { }
}
