/*
 * Outputs true only when every set input among six bool inputs reads true; inputs whose IsSet is
 * false are skipped entirely.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Logic/All Of", int.MaxValue)]
	public class LogicalAndMultiple : BinderNode 
	{

		[NodeInput] [RestrictType(typeof(bool))]
		public BindReference First = new BindReference();
		[NodeInput] [RestrictType(typeof(bool))]
		public BindReference Second = new BindReference();
		[NodeInput] [RestrictType(typeof(bool))]
		public BindReference Third = new BindReference();
		[NodeInput] [RestrictType(typeof(bool))]
		public BindReference Fourth = new BindReference();
		[NodeInput] [RestrictType(typeof(bool))]
		public BindReference Fifth = new BindReference();
		[NodeInput] [RestrictType(typeof(bool))]
		public BindReference Sixth = new BindReference();
		
		[NodeOutput]
		public readonly Bindable<bool> Output = new Bindable<bool>();


		public override void Refresh()
		{
			// Starting from true makes a node with no inputs set output true, the identity value
			// for AND.
			bool result = true;

			// Once result is false, && skips the remaining GetValue calls; e.g. First set true,
			// Second unset and Third set false gives false without reading Fourth to Sixth.
			if( First.IsSet)
				result = result && First.GetValue<bool>();
			if( Second.IsSet)
				result = result && Second.GetValue<bool>();
			if( Third.IsSet)
				result = result && Third.GetValue<bool>();
			if( Fourth.IsSet)
				result = result && Fourth.GetValue<bool>();
			if( Fifth.IsSet)
				result = result && Fifth.GetValue<bool>();
			if( Sixth.IsSet)
				result = result && Sixth.GetValue<bool>();

			Output.Value = result;
		}
		
		protected override void SetUpBindReferenceFields()
		{
			// Lists the six inputs in field order; Refresh reads them by name, not through this
			// list.
			bindReferences = new List<BindReference>(new BindReference[] {First, Second, Third, Fourth, Fifth, Sixth});
		}
	}
	
}
