/*
 * Outputs the absolute value of the int Input, e.g. -5 gives 5 and 7 stays 7.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Math/Abs", int.MaxValue)]
	public class MathAbs : BinderNode 
	{
		[NodeInput] [RestrictType(typeof(int))]
		public BindReference Input = new BindReference();
		
		[NodeOutput]
		public readonly Bindable<int> Output = new Bindable<int>();
		
		public override void Refresh()
		{
			// Mathf.Abs has an int overload, so the result stays an int with no float rounding.
			Output.Value = Mathf.Abs(Input.GetValue<int>());
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] { Input });
		}
	}
	
}
