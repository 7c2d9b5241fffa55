/*
 * Outputs whether Item equals any of four set inputs, compared with Item's own Equals.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Logic/In Set", int.MaxValue)]
	public class LogicalInSet : BinderNode
	{
		[NodeInput]
		public BindReference Item = new BindReference();
		
		[NodeInput]
		public BindReference SetItem1 = new BindReference();
		
		[NodeInput]
		public BindReference SetItem2 = new BindReference();
		
		[NodeInput]
		public BindReference SetItem3 = new BindReference();
		
		[NodeInput]
		public BindReference SetItem4 = new BindReference();

		[NodeOutput]
		public readonly Bindable<bool> Output = new Bindable<bool>();
		
		public override void Refresh()
		{
			object item = Item.GetValue<object>();
			// A null Item gives false even when a set entry is also null, unlike the Equals node,
			// which treats two nulls as equal.
			if (item == null)
			{
				Output.Value = false;
			}
			else
			{
				// The || chain stops at the first match, so later entries are not read; a boxed
				// int 3 does not match a long 3.
				Output.Value = item.Equals(SetItem1.GetValue<object>()) || item.Equals(SetItem2.GetValue<object>()) ||
					item.Equals(SetItem3.GetValue<object>()) || item.Equals(SetItem4.GetValue<object>());
			}
		}

		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {Item, SetItem1, SetItem2, SetItem3, SetItem4});
		}
	}
}
