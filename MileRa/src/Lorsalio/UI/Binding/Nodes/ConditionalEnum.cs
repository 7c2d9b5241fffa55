namespace Lorsalio.UI.Binding.Nodes
{
	using System;
	using UnityEngine;
	using MileRa;
	using Lorsalio.Localisation;

	/// <summary>
	/// Conditionally shows whatever one of the inputs is depending on boolean value.
	/// </summary>
	[AddComponentMenu("")]
	[AddNodeMenu("Conditional/Enum", int.MaxValue)]
	public class ConditionalEnum : Conditional<Enum> { }
}
