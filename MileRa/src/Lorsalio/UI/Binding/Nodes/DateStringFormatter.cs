#if UNITY_4X
using UnityEngine;
using System;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Text/Date String Formatter", int.MaxValue)]
	public class DateStringFormatter : BinderNode 
	{

		[NodeInput]
		public BindReference String = new BindReference();


		
	
		[NodeInput]
		public BindReference dateTime1 = new BindReference();

		[NodeInput]
		public BindReference dateTime2 = new BindReference();
		
		[NodeInput]
		public BindReference dateTime3 = new BindReference();
		
		[NodeOutput]
		public readonly Bindable<string> Output = new Bindable<string>();
		
		public override void Refresh()
		{
			List<object> objects = new List<object> ();
			objects.Add (dateTime1.GetValue<DateTime>().ToLocalTime());
			objects.Add (dateTime2.GetValue<DateTime>().ToLocalTime());
			objects.Add (dateTime3.GetValue<DateTime>().ToLocalTime());

			string text = String.GetValue<string>();
			if( string.IsNullOrEmpty(text) )
			{
				Output.Value = string.Empty;
			}
			else
			{
				Output.Value = string.Format( text, objects.ToArray());
			}

		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {String, dateTime1, dateTime2, dateTime3});
		}
	}
	
}
#endif
