/*
 * Reveals the cards added by an inventory update. On show, if bundle callback parameters still
 * name a dialog to show, it clears that request, hides the grid and empties the cards. The next
 * inventory update then builds Monster or Commander cards from the added entries and shows them.
 */
using Card=MileRa.Card;
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;
using Lorsalio.Localisation;
using Lorsalio.Utils;
using Lorsalio.Server;

namespace MileRa
{
	public class SimpleCardRevealDialog : GuiPageContent
	{
		public readonly Bindable<bool> CardsLoaded = new Bindable<bool>(false);
		public readonly Bindable<List<Card>> newCards = new Bindable<List<Card>>(new List<Card>(5));
		
		public void Awake()
		{
			newCards.Value = new List<Card>();
		}

		[SerializeField]
		private GameObject cardGrid;

		public override void OnShow(GuiPageParameters parameters)
		{
			base.OnShow(parameters);
			CardInventoryState._onUpdateInventoryState += OnUpdateInventoryState;
			
			var bundleCallbackParams = parameters as StoreBundlePurchaseCallbackParameters;
			if (bundleCallbackParams != null && bundleCallbackParams.DialogToShow != GuiPageIdentifier.None)
			{
				// Cleared so the same parameters do not reset the reveal again on a later show.
				bundleCallbackParams.DialogToShow = GuiPageIdentifier.None;

				CardsLoaded.Value = false;
				cardGrid.SetActive(false);
				CleanUpCards();
			}
		}

		public override void OnHide(GuiPageParameters parameters)
		{
			base.OnHide(parameters);
			CardInventoryState._onUpdateInventoryState -= OnUpdateInventoryState;
		}

		void OnUpdateInventoryState(UpdateInventoryState update)
		{
			// Only the first update after a reset is shown; later updates are ignored while
			// CardsLoaded stays true.
			if (!CardsLoaded.Value)
			{
				CleanUpCards();
				for (int i = 0; i < update.cardsAdded.Count; i++)
				{
					// Each added entry becomes a Monster or a Commander depending on its card type
					// code. Entries with any other code are skipped.
					if (update.cardsAdded[i].cardType == -454768879)
					{
						Monster card = new Monster(update.cardsAdded[i], true);
						newCards.Value.Add(card);
					}

					if (update.cardsAdded[i].cardType == -101779030)
					{
						Commander card = new Commander(update.cardsAdded[i]);
						newCards.Value.Add(card);
					}
				}

				CardsLoaded.Value = true;
				// The list was changed in place, so MarkChanged tells its bindings to update.
				newCards.MarkChanged();
				cardGrid.SetActive(true);
			}
		}

		private void CleanUpCards()
		{
			cardGrid.DestroyChildren();
			newCards.Value.Clear();		}
	}
}
