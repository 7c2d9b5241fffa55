/*
 * Sets a bool output to whether the value on First compares below the value on Second, re-reading
 * both inputs on each Refresh.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Logic/Less Than", int.MaxValue)]
	public class LogicalLessThan : BinderNode 
	{
		[NodeInput]
		public BindReference First = new BindReference();

		[NodeInput]
		public BindReference Second = new BindReference();

		[NodeOutput]
		public readonly Bindable<bool> Output = new Bindable<bool>();
		
		public override void Refresh()
		{
			// A First that is null or not IComparable gives false, as does an int First against a
			// null Second, since CompareTo ranks null lowest.
			IComparable first = First.GetValue<object>() as IComparable;
			// True only when First is strictly less than Second.
			Output.Value = first == null ? false : first.CompareTo(Second.GetValue<object>()) < 0;
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {First, Second});
		}
	}
	
}
