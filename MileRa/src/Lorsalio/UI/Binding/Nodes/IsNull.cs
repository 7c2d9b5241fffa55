/*
 * Outputs true when the Input value, read as an object, is null, and false for anything else.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Logic/Is Null", int.MaxValue)]
	public class IsNull : BinderNode
	{
		[NodeInput]
		public BindReference Input = new BindReference();
		
		[NodeOutput]
		public readonly Bindable<bool> Output = new Bindable<bool>();
		
		public override void Refresh()
		{
			object input = Input.GetValue<object>();
			// A non-null boxed value such as 0 or false still gives false; only a null read gives
			// true.
			Output.Value = input == null;
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {Input} );
		}
	}
}
