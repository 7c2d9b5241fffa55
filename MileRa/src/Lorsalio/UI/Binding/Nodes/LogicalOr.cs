/*
 * Outputs the logical OR of two bool inputs.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Logic/Or", int.MaxValue)]
	public class LogicalOr : BinderNode 
	{

		[NodeInput] [RestrictType(typeof(bool))]
		public BindReference First = new BindReference();

		[NodeInput] [RestrictType(typeof(bool))]
		public BindReference Second = new BindReference();
		
		[NodeOutput]
		public readonly Bindable<bool> Output = new Bindable<bool>();


		public override void Refresh()
		{
			// The || short-circuits: when First is true, Second is not read and Output is true;
			// only false and false give false.
			Output.Value = First.GetValue<bool>() ||Second.GetValue<bool>();
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {First, Second});
		}
	}
	
}
