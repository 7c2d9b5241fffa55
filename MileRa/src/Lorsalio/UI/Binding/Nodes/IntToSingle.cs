/*
 * Converts the int input to a float output; values past 2^24 can round, so 16777217 becomes
 * 16777216.
 */
using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes
{

	[AddComponentMenu("")]
	[AddNodeMenu("Conversions/Int To Single", int.MaxValue)]
	public class IntToSingle : BinderNode 
	{
		[RestrictType(typeof(int)), NodeInput]
		public BindReference Input = new BindReference();
		
		[NodeOutput]
		public readonly Bindable<float> Output = new Bindable<float>();
		
		public override void Refresh()
		{
			Output.Value = (float)Input.GetValue<int>();
		}
	}
}
