/*
 * Reads the input as an IList and outputs its Count, so an empty list gives 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{

	[AddComponentMenu("")]
	[AddNodeMenu("Math/List Length", int.MaxValue)]
	public class ListLength : BinderNode 
	{

		[RestrictType(typeof(IList))]
		[NodeInput]
		public BindReference InputList = new BindReference();
		
		[NodeOutput]
		public readonly Bindable<int> Length = new Bindable<int>();

		public override void Refresh()
		{
			var list = InputList.GetValue<IList>();

			// A null list skips the assignment, so Length keeps its previous count instead of
			// dropping to zero.
			if(list!=null)
			{
				Length.Value = list.Count;
			}
		}
		
		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {InputList});
		}
	}
	
}
