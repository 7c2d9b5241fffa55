/*
 * Outputs whether two inputs hold equal values, reading both as objects and comparing them with
 * Equals.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Logic/Equals", int.MaxValue)]
	public class Equality : BinderNode 
	{
		[NodeInput]
		public BindReference First = new BindReference();

		[NodeInput]
		public BindReference Second = new BindReference();

		[NodeOutput]
		public readonly Bindable<bool> Output = new Bindable<bool>();
		
		public override void Refresh()
		{
			object first = First.GetValue<object>();
			object second = Second.GetValue<object>();
			// Two nulls count as equal; otherwise the boxed value's own Equals decides, so an int
			// 3 against a long 3 gives false because the types differ.
			Output.Value = first == null ? second == null : first.Equals(second);
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {First, Second});
		}
	}
	
}
