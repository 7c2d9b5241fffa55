/*
 * Outputs the long sum of two long inputs, the 64-bit counterpart of the int Add node.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Math/Add Long", int.MaxValue)]
	public class MathAddLong : BinderNode 
	{
		[NodeInput] [RestrictType(typeof(long))]
		public BindReference First = new BindReference();
		
		[NodeInput] [RestrictType(typeof(long))]
		public BindReference Second = new BindReference();
		
		[NodeOutput]
		public readonly Bindable<long> Output = new Bindable<long>();
		
		public override void Refresh()
		{
			// Sums stay exact up to long.MaxValue; e.g. 3000000000 plus 1 gives 3000000001, which
			// an int could not hold.
			Output.Value = First.GetValue<long>() + Second.GetValue<long>();
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {First, Second});
		}
	}
	
}
