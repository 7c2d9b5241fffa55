/*
 * Outputs true when the Enum-restricted First input and the int Second input read as the same
 * number, with both sides read through GetValue<int>.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Logic/EnumEqualsInt", int.MaxValue)]
	public class EnumIntEquality : BinderNode
	{
		[NodeInput] [RestrictType(typeof(Enum))]
		public BindReference First = new BindReference();

		[NodeInput] [RestrictType(typeof(int))]
		public BindReference Second = new BindReference();

		[NodeOutput]
		public readonly Bindable<bool> Output = new Bindable<bool>();
		
		public override void Refresh()
		{
			// Both sides are read as int, so the comparison is purely numeric; e.g. 2 against 2
			// gives true and 2 against 3 gives false.
			int first = First.GetValue<int>();
			int second = Second.GetValue<int>();
			Output.Value = first == second;
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {First, Second});
		}
	}
	
}
