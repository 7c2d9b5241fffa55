/*
 * Outputs the int sum of two int inputs.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Math/Add", int.MaxValue)]
	public class MathAdd : BinderNode 
	{

		[NodeInput] [RestrictType(typeof(int))]
		public BindReference First = new BindReference();

		[NodeInput] [RestrictType(typeof(int))]
		public BindReference Second = new BindReference();
		
		[NodeOutput]
		public readonly Bindable<int> Output = new Bindable<int>();
		
		public override void Refresh()
		{
			// Plain int addition: in the default unchecked context a sum past int.MaxValue wraps
			// to a negative number instead of throwing; the Add Long node handles larger totals.
			Output.Value = First.GetValue<int>() + Second.GetValue<int>();
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {First, Second});
		}
	}
	
}
