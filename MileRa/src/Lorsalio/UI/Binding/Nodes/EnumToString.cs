/*
 * Passes the First input through as text, reading it with GetValue<String>, and outputs an empty
 * string when nothing usable is read.
 */
using MileRa;
using UnityEngine;
using System;

namespace Lorsalio.UI.Binding.Nodes
{

	[AddComponentMenu("")]
	[AddNodeMenu("Conversions/EnumToString", int.MaxValue)]
	public class EnumToString : BinderNode 
	{
		[NodeInput] public BindReference First = new BindReference();
		[NodeOutput] public readonly Bindable<string> Output = new Bindable<string>();

		public override void Refresh()
		{
			// Null and empty both fall to the else branch, so a missing value shows as empty text
			// rather than null.
			if (First != null && !String.IsNullOrEmpty(First.GetValue<String>()))
			{
				Output.Value = First.GetValue<String>();
			}
			else
			{
				Output.Value = String.Empty;
			}
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new System.Collections.Generic.List<BindReference>(new[] {First});
		}
	}
}
