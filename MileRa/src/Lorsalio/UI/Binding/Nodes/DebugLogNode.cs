/*
 * Declares a node with a single input, First, and no outputs; Refresh does nothing, so wiring it
 * in changes no value.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("DebugLog", int.MaxValue)]
	public class DebugLogNode : BinderNode 
	{
				
		[NodeInput]
		public BindReference First = new BindReference();

		public override void Refresh()
		{

		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {First});
		}
	}
	
}
