/*
 * Generic base for nodes that pick between two inputs by a boolean: Refresh reads the condition
 * and copies the matching input, read as T, to the output, while each typed subclass only supplies
 * T.
 */
namespace Lorsalio.UI.Binding.Nodes
{
	using System.Collections.Generic;
	using UnityEngine;
	using MileRa;
	using Lorsalio.Localisation;

	/// <summary>
	/// Conditionally shows whatever one of the inputs is depending on boolean value.
	/// </summary>
	[AddComponentMenu("")]
	public abstract class Conditional<T> : BinderNode
	{

		[NodeInput]
		[RestrictType(typeof(bool))]
		public BindReference Input = new BindReference();

		[RestrictType(typeof(object))]
		[NodeInput]
		public BindReference IfTrue = new BindReference();

		[RestrictType(typeof(object))]
		[NodeInput]
		public BindReference IfFalse = new BindReference();

		[NodeOutput]
		public readonly Bindable<T> Output = new Bindable<T>();

		/// <summary>
		/// Only the chosen branch is read on each pass, so the other input is not fetched.
		/// </summary>
		public override void Refresh() { Output.Value = Input.GetValue<bool>() ? IfTrue.GetValue<T>() : IfFalse.GetValue<T>(); }

		protected override void SetUpBindReferenceFields() { bindReferences = new List<BindReference> { Input, IfTrue, IfFalse }; }
	}
}
