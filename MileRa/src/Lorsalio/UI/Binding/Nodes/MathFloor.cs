/*
 * Rounds the float input down to the nearest int.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Math/FloorToInt", int.MaxValue)]
	public class MathFloor : BinderNode 
	{
		[NodeInput] [RestrictType(typeof(float))]
		public BindReference First = new BindReference();
		
		[NodeOutput]
		public readonly Bindable<int> Output = new Bindable<int>();
		
		public override void Refresh()
		{
			// FloorToInt rounds toward negative infinity, so 2.7 gives 2 and -1.5 gives -2, where
			// a plain cast would give -1.
			Output.Value = Mathf.FloorToInt(First.GetValue<float>());
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {First});
		}
	}
	
}
