/*
 * Outputs whether First is at least Second, using First's IComparable.CompareTo.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Logic/GTE (at least)", int.MaxValue)]
	public class LogicalGreaterOrEqual : BinderNode 
	{
		[NodeInput]
		public BindReference First = new BindReference();

		[NodeInput]
		public BindReference Second = new BindReference();

		[NodeOutput]
		public readonly Bindable<bool> Output = new Bindable<bool>();
		
		public override void Refresh()
		{
			IComparable first = First.GetValue<object>() as IComparable;
			// A null or non-comparable First gives false; a built-in number counts as greater than
			// a null Second, and a Second of another type makes CompareTo throw, e.g. an int
			// against a long.
			Output.Value = first == null ? false : first.CompareTo(Second.GetValue<object>()) >= 0;
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {First, Second});
		}
	}
	
}
