/*
 * Divides two long inputs and outputs a float, giving 0 for a zero Denominator.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Math/Divide Long", int.MaxValue)]
	public class MathDivideLong : BinderNode 
	{
		[NodeInput] [RestrictType(typeof(long))]
		public BindReference Numerator = new BindReference();
		
		[NodeInput] [RestrictType(typeof(long))]
		public BindReference Denominator = new BindReference();
		
		[NodeOutput]
		public readonly Bindable<float> Output = new Bindable<float>();
		
		public override void Refresh()
		{
			var denominator = Denominator.GetValue<long>();
			// The zero check sets Output to 0 instead of the infinity or NaN a float division by
			// zero would give.
			if (denominator == 0)
			{
				Output.Value = 0;
			}
			else
			{
				// Both longs become floats first, so 7 over 2 gives 3.5.
				Output.Value = (float)Numerator.GetValue<long>() / (float)denominator;
			}
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {Numerator, Denominator});
		}
	}
	
}
