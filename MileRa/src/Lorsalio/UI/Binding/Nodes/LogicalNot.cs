/*
 * Outputs the negation of the bool Input.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Logic/Not", int.MaxValue)]
	public class LogicalNot : BinderNode 
	{
		[NodeInput] [RestrictType(typeof(bool))]
		public BindReference Input = new BindReference();

		[NodeOutput]
		public readonly Bindable<bool> Output = new Bindable<bool>();
		

		public override void Refresh()
		{
			// A true read gives false and a false read gives true; whatever GetValue<bool> returns
			// is flipped.
			Output.Value = ! Input.GetValue<bool>();
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {Input});
		}
	}
	
}
