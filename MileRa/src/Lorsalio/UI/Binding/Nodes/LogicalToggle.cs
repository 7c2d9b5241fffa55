/*
 * Matches Input against six candidate inputs and sets one bool output per candidate plus AnyMatch.
 * Refresh walks bindReferences from index 1, so it relies on SetUpBindReferenceFields putting
 * Input first and the candidates in field order, with bindOutputs likewise holding AnyMatch first
 * so index i names the same candidate in both lists.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Logic/Switch-Toggle", int.MaxValue)]
	public class LogicalToggle : BinderNode
	{
		[NodeInput]
		public BindReference Input = new BindReference();
		
		[NodeInput]
		public BindReference First = new BindReference();
		
		[NodeInput]
		public BindReference Second = new BindReference();
		
		[NodeInput]
		public BindReference Third = new BindReference();
		
		[NodeInput]
		public BindReference Fourth = new BindReference();
		
		[NodeInput]
		public BindReference Fifth = new BindReference();
		
		[NodeInput]
		public BindReference Sixth = new BindReference();
		
		[NodeOutput]
		public readonly Bindable<bool> AnyMatch = new Bindable<bool>();
		
		[NodeOutput]
		public readonly Bindable<bool> MatchFirst = new Bindable<bool>();
		
		[NodeOutput]
		public readonly Bindable<bool> MatchSecond = new Bindable<bool>();
		
		[NodeOutput]
		public readonly Bindable<bool> MatchThird = new Bindable<bool>();
		
		[NodeOutput]
		public readonly Bindable<bool> MatchFourth = new Bindable<bool>();
		
		[NodeOutput]
		public readonly Bindable<bool> MatchFifth = new Bindable<bool>();
		
		[NodeOutput]
		public readonly Bindable<bool> MatchSixth = new Bindable<bool>();

		/// <summary>
		/// Built lazily on the first Refresh; AnyMatch at index 0 lines up with Input at index 0 of
		/// bindReferences.
		/// </summary>
		List<Bindable<bool>> bindOutputs;


		public override void Refresh()
		{
			SetupBinderOutputs();

			int index = -1;

			// Stops at the first match, so with Input 3, First 1, Second 3 and Third 3, index is 2
			// and only MatchSecond becomes true.
			for(int i=1; i < bindReferences.Count; i++)
			{
				if( Equality( Input, bindReferences[i]))
				{
					index = i;
					break;
				}
			}

			AnyMatch.Value = (index >=0);

			// Starting at 1 leaves AnyMatch, already set above, untouched; with no match index
			// stays -1 and every Match output becomes false.
			for(int i=1;i < bindOutputs.Count; i++)
			{
				bindOutputs[i].Value = (i == index);
			}
		}




		bool Equality( BindReference left, BindReference right )
		{
			object first = left.GetValue<object>();
			object second = right.GetValue<object>();
			
			// Two nulls count as equal, so a null Input matches the first candidate that is also
			// null.
			return first == null ? second == null : first.Equals(second);
		}


		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] {Input, First, Second, Third, Fourth, Fifth, Sixth});
		}


		void SetupBinderOutputs()
		{
			if( bindOutputs == null )
			{
				bindOutputs = new List<Bindable<bool>>(new[] { AnyMatch, MatchFirst, MatchSecond, MatchThird, MatchFourth, MatchFifth, MatchSixth });
			}
		}
	}
	
}
