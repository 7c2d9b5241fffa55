/*
 * Turns an int input, taken as a count of seconds, into a TimeSpan output.
 */
using MileRa;
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Conversions/Int to TimeSpan", int.MaxValue)]
	public class IntToTimeSpan : BinderNode 
	{
		[NodeInput]
		public BindReference Input = new BindReference();
		
		[NodeOutput]
		public readonly Bindable<TimeSpan> Output = new Bindable<TimeSpan>();
		
		public override void Refresh()
		{

			// Hours and minutes are zero and the constructor normalizes the seconds, so 90 gives 1
			// minute 30 seconds and -5 gives a negative span.
			Output.Value = new TimeSpan(0, 0, Input.GetValue<int>());
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {Input});
		}
	}
	
}
