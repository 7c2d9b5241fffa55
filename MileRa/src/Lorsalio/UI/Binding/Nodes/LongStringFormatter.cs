#if UNITY_4X
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Text/Long Number String Formatter", int.MaxValue)]
	public class LongStringFormatter : BinderNode 
	{
		[NodeInput] [RestrictType(typeof(long))]
		public BindReference Number = new BindReference();

		[SerializeField]
		bool abbreviate = true;
		


		[NodeOutput]
		public readonly Bindable<string> Output = new Bindable<string>();
		
		public override void Refresh()
		{
			long number = Number.GetValue<long>();
			string value = string.Empty;

			if(abbreviate)
			{

				if (number < 10000)
				{
					value = String.Format("{0:N0}", number);
				}
				else if (number < 1000000)
				{
					value = String.Format("{0:N1}K", Mathf.Floor((float)(number / 100)) / 10f);
				}
				else if (number < 1000000000)
				{
					value = String.Format("{0:N1}M", Mathf.Floor((float)(number / 100000)) / 10f);
				}
				else
				{
					value = String.Format("{0:N1}B", Mathf.Floor((float)(number / 100000000)) / 10f);
				}
			}
			else
			{
				value = number.ToString();
			}


			Output.Value = value;
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {Number});
		}
	}
	
}
#endif
