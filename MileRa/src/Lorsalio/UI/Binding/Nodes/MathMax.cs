/*
 * Outputs the larger of two float inputs.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Math/Max", int.MaxValue)]
	public class MathMax : BinderNode 
	{
		[NodeInput] [RestrictType(typeof(float))]
		public BindReference First = new BindReference();

		[NodeInput] [RestrictType(typeof(float))]
		public BindReference Second = new BindReference();
		
		[NodeOutput]
		public readonly Bindable<float> Output = new Bindable<float>();
		
		public override void Refresh()
		{
			// Mathf.Max picks the greater value, e.g. 2.5 and -1 give 2.5; with equal inputs the
			// output is that shared value.
			Output.Value = Mathf.Max(First.GetValue<float>(), Second.GetValue<float>());
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {First, Second});
		}
	}
	
}
