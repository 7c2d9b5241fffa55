#if UNITY_4X
using Lorsalio.Localisation;
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Text/LanguageIndex Formatter", int.MaxValue)]
	public class LanguageFormatter : BinderNode
	{

		[NodeInput]
		public BindReference Index = new BindReference();

		[NodeOutput]
		public readonly Bindable<string> Output = new Bindable<string>();
		
		public override void Refresh()
		{
			Output.Value = "Default";
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] { Index });
		}
	}

}
#endif
