#if UNITY_4X
using UnityEngine;
using Lorsalio.Localisation;
using MileRa;
using Lorsalio.Utils;
using System;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Text/Localised String", int.MaxValue)]
	public class LocalisedString : BinderNode
	{

		[NodeOutput]
		public readonly Bindable<string> Output = new Bindable<string>();
		
		[HashEnum(typeof(Strings))]
		public Strings Identifier = Strings.NONE;
		
		public override void Refresh()
		{
			Output.Value = StringTable.GetString(Identifier);
		}
		
		protected override void SetUpBindReferenceFields()
		{
		}
	}
}
#endif
