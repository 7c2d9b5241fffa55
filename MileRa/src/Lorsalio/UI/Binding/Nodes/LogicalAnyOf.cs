/*
 * Outputs true when any of six bool inputs reads true.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Logic/AnyOf", int.MaxValue)]
	public class LogicalAnyOf: BinderNode 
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
			// Unlike the All Of node, IsSet is not consulted, so inputs are read in order until
			// one is true; || stops there, e.g. Third true leaves Fourth to Sixth unread, and six
			// false reads give false.
			Output.Value = ( First.GetValue<bool>() || Second.GetValue<bool>() || Third.GetValue<bool>() || Fourth.GetValue<bool>() || Fifth.GetValue<bool>() || Sixth.GetValue<bool>());
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {First, Second, Third, Fourth, Fifth, Sixth});
		}
	}
	
}
