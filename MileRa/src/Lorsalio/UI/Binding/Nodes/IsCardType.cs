/*
 * Outputs true when the CardTypes input matches typeOfCard, a card type chosen in the inspector
 * that defaults to Monster.
 */
using MileRa;
using UnityEngine;
using System.Collections.Generic;

namespace Lorsalio.UI.Binding.Nodes
{
	[AddComponentMenu("")]
	[AddNodeMenu("Cards/IsCardType", int.MaxValue)]
	public class IsCardType : BinderNode
	{

		[RestrictType(typeof(CardTypes)), NodeInput]
		public BindReference First = new BindReference();

		[SerializeField] CardTypes typeOfCard = CardTypes.Monster;

		[NodeOutput]
		public readonly Bindable<bool> Output = new Bindable<bool>();

		public override void Refresh()
		{
			// Compares the enum values with ==, so the result is true only for the single
			// configured type.
			Output.Value = (First.GetValue<CardTypes>() == typeOfCard);
		}

		protected override void SetUpBindReferenceFields()
		{
			bindReferences = new List<BindReference>(new BindReference[] { First });
		}
	}
}
