/*
 * Shows the cards in a store bundle. On show the page subscribes to the bundle preview event and
 * sends a preview request with the bundle's id as an int. The reply is turned into a list of
 * Monster cards in the bindable Cards. On hide the page unsubscribes and empties the list.
 */
using System.Collections.Generic;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
	[System.Serializable]
	public class CardDeckPreviewPageParameters : GuiPageParameters
	{
		public StoreBundles CardDeck;

		public CardDeckPreviewPageParameters(StoreBundles cardDeck)
		{
			CardDeck = cardDeck;
		}
	}

	public class CardDeckPreviewPage : GuiPageContent
	{
		public Bindable<List<Card>> Cards = new Bindable<List<Card>>();

		public override void OnShow(GuiPageParameters parameters)
		{
			GameServer4X._onCardBundlePreview += OnCardPreviewResult;
			
			CardDeckPreviewPageParameters deckParameters = parameters as CardDeckPreviewPageParameters;
			GameServer4X.Send(new Lorsalio.Server.RequestCardBundlePreview
			{
				storeBundleId = (int) deckParameters.CardDeck
			}, null, true);
		}

		public override void OnHide(GuiPageParameters parameters)
		{
			GameServer4X._onCardBundlePreview -= OnCardPreviewResult;
			if (Cards.Value != null)
			{
				Cards.Value.Clear();
			}
			// MarkChanged runs while the cleared list is still assigned, so bound views see it
			// empty before Value becomes null.
			Cards.MarkChanged();
			Cards.Value = null;
		}

		public void OnCardPreviewResult(CardBundlePreview bundle)
		{
			Cards.Value =  new List<Card>( bundle.cardIds.Count );
			foreach (int cardId in bundle.cardIds)
			{
				Cards.Value.Add( new Monster( (Monsters) cardId ));
			}
			Cards.MarkChanged();
		}
	}
}
