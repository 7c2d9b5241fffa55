#if UNITY_4X
using UnityEngine;
using System.Collections.Generic;
using MileRa;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Text/Location Formatter", int.MaxValue)]
	public class LocationFormatter : BinderNode 
	{
		[NodeInput]
		public BindReference Location = new BindReference();

		[NodeOutput]
		public readonly Bindable<string> Output = new Bindable<string>();
		
		public override void Refresh()
		{
			object location = Location.GetValue<object>();
			if(location is Vector2)
			{
				Vector2 vec = (Vector2)location;
				Output.Value = TextFormatting.FormatLocation(vec);
			}
			else if( location is Vector3)
			{
				Vector3 vec = (Vector3)location;
				Output.Value = TextFormatting.FormatLocation(new Vector2(vec.x, vec.y));
			}
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] { Location });
		}
	}
	
}
#endif
