/*
 * Divides Numerator by Denominator, both ints, and outputs a float.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Math/Divide", int.MaxValue)]
	public class MathDivide : BinderNode 
	{
		[NodeInput] [RestrictType(typeof(int))]
		public BindReference Numerator = new BindReference();
		
		[NodeInput] [RestrictType(typeof(int))]
		public BindReference Denominator = new BindReference();
		
		[NodeOutput]
		public readonly Bindable<float> Output = new Bindable<float>();
		
		public override void Refresh()
		{
			// Casting both to float before dividing keeps fractions, so 7 and 2 give 3.5 rather
			// than 3; float division by 0 yields infinity or NaN instead of throwing.
			Output.Value = (float)Numerator.GetValue<int>() / (float)Denominator.GetValue<int>();
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {Numerator, Denominator});
		}
	}
	
}
