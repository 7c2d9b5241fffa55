/*
 * Mirrors one store bundle definition into bindable values for the store UI and drives its
 * purchase and use flows. Refresh recomputes costs, affordability, contents, discounts, labels and
 * card previews from Item and the player's current resources, and it reruns whenever player
 * resources update while the view is enabled. Every purchase entry point goes through a private
 * Purchase overload. For soft currency it may show an overflow warning, runs
 * StoreBundleState.TryProcessTransaction, optionally shows an overlay or dialog, and then sends a
 * server request. For hard currency it asks for confirmation first. Transaction state is static
 * and shared by every view: static begin and end listener lists update each enabled view's
 * AnyTransactionInProgress, and the server acknowledgement and result handlers end the transaction
 * and show result or failure dialogs.
 */
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Server;
using Lorsalio.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;
using StringTable = Lorsalio.Localisation.StringTable;

namespace MileRa
{
/// <summary>
/// Views are ordered by comparing their Items. Most bindables are overwritten on every Refresh that
/// has a non-null Item.
/// </summary>
public class StoreBundleView : NetworkItemView<StoreBundleDefinition>, IComparable<StoreBundleView>
{
	public readonly Bindable<StoreBundles> StoreBundleType = new Bindable<StoreBundles>();
	public readonly Bindable<StoreBundleItemTypes> StoreBundleSubType = new Bindable<StoreBundleItemTypes>();

	public readonly Bindable<bool> ContainsCards = new Bindable<bool>();
	public readonly Bindable<bool> ContainsResources = new Bindable<bool>();
	public readonly Bindable<bool> HasHardCurrency = new Bindable<bool>();
	/// <summary>
	/// Holds the StoreBundleState.GetIAPCost text for the item's product id, or null when the item
	/// has no product id.
	/// </summary>
	public readonly Bindable<string> HardCurrencyString = new Bindable<string>();

	/// <summary>
	/// Type of the first cost entry, with its amount taken from the matching DiscountCost entry
	/// when one exists; purchases spend this value.
	/// </summary>
	public readonly Bindable<ResourceAmount> ResourceCost = new Bindable<ResourceAmount>();
	public readonly Bindable<ResourceAmount> SecondaryResourceCost = new Bindable<ResourceAmount>();

	/// <summary>
	/// ResourceCost scaled by MultiPurchaseQuantity.
	/// </summary>
	public readonly Bindable<ResourceAmount> ResourceMultiCost = new Bindable<ResourceAmount>();
	public readonly Bindable<ResourceAmount> SecondaryMultiResourceCost = new Bindable<ResourceAmount>();

	/// <summary>
	/// The Original* values are built from the undiscounted cost entries and are compared against
	/// the discounted ones in GetDiscountPercent.
	/// </summary>
	public readonly Bindable<ResourceAmount> OriginalResourceCost = new Bindable<ResourceAmount>();
	public readonly Bindable<ResourceAmount> OriginalSecondaryResourceCost = new Bindable<ResourceAmount>();

	public readonly Bindable<ResourceAmount> OriginalResourceMultiCost = new Bindable<ResourceAmount>();
	public readonly Bindable<ResourceAmount> OriginalSecondaryMultiResourceCost = new Bindable<ResourceAmount>();

	public readonly Bindable<List<ResourceAmount>> ResourceContents = new Bindable<List<ResourceAmount>>();
	/// <summary>
	/// Only Resource content items are added here; Gold items and the inventory-equivalent path
	/// leave it empty, which drives ContainsNonGoldResources.
	/// </summary>
	public readonly Bindable<List<ResourceAmount>> ResourceContentsSansGold = new Bindable<List<ResourceAmount>>();

	/// <summary>
	/// The smaller of the global multi-purchase cap and how many primary-cost units the player can
	/// currently afford.
	/// </summary>
	public readonly Bindable<int> MultiPurchaseQuantity = new Bindable<int>();
	public readonly Bindable<int> SecondaryMultiPurchaseQuantity = new Bindable<int>();
	public readonly Bindable<int> SecondaryMultiPurchaseQuantityCurrentlyAffordable = new Bindable<int>();

	/// <summary>
	/// Updated only when the bundle has an inventory equivalent; otherwise it keeps its previous
	/// value.
	/// </summary>
	public readonly Bindable<int> NumberEquivalentOwned = new Bindable<int>();
	public readonly Bindable<ResourceDefinition> InventoryEquivalent = new Bindable<ResourceDefinition>();

	public readonly Bindable<bool> BuyingOrUsing = new Bindable<bool>();

	public readonly Bindable<List<Card>> CardPreviews = new Bindable<List<Card>>();
	/// <summary>
	/// One bindable card list per rarity. CardPreviewsForRarity replaces a null list value with a
	/// new empty list before returning it.
	/// </summary>
	public readonly DictionaryWithNew<Rarities, Bindable<List<Card>>> CardPreviewsByRarity = new DictionaryWithNew<Rarities, Bindable<List<Card>>>();
	public readonly Bindable<bool> LoadingCards = new Bindable<bool>();

	/// <summary>
	/// Per-view copy of the static transactionInProgress flag, kept in step by OnBeginTransaction,
	/// OnEndTransaction and Refresh. RequestPurchaseFromServer checks it.
	/// </summary>
	public readonly Bindable<bool> AnyTransactionInProgress = new Bindable<bool>();

	public readonly Bindable<bool> IsPromoted = new Bindable<bool>();
	public readonly Bindable<int> DiscountPercent = new Bindable<int>();
	public readonly Bindable<int> SecondaryDiscountPercent = new Bindable<int>();
	public readonly Bindable<bool> HasDiscount = new Bindable<bool>();
	public readonly Bindable<bool> HasSecondaryDiscount = new Bindable<bool>();
	public readonly Bindable<int> PurchaseLimit = new Bindable<int>();
	/// <summary>
	/// Reset to 0 on every Refresh.
	/// </summary>
	public readonly Bindable<int> NumberPurchased = new Bindable<int>();
	public readonly Bindable<DateTime> EndTime = new Bindable<DateTime>();
	public readonly Bindable<bool> HasEndTime = new Bindable<bool>();

	public readonly Bindable<int> PrimaryGoldReward = new Bindable<int>();
	public readonly Bindable<int> SecondaryGoldReward = new Bindable<int>();
	public readonly Bindable<bool> HasPrimaryGoldReward = new Bindable<bool>();
	public readonly Bindable<bool> HasSecondaryGoldReward = new Bindable<bool>();

	public readonly Bindable<bool> HasSubtitle = new Bindable<bool>();

	public readonly Bindable<bool> IsCardBundle = new Bindable<bool>();
	public readonly Bindable<bool> IsGoldBundle = new Bindable<bool>();
	public readonly Bindable<bool> IsBuff = new Bindable<bool>();
	public readonly Bindable<bool> IsResourceBundle = new Bindable<bool>();
	public readonly Bindable<bool> CanAffordPrimaryCost = new Bindable<bool>();
	/// <summary>
	/// The primary discounted cost, except when a secondary cost exists and the primary cost is not
	/// affordable; in that case it is the secondary cost.
	/// </summary>
	public readonly Bindable<ResourceAmount> PurchaseCost = new Bindable<ResourceAmount>();
	public readonly Bindable<ResourceAmount> OriginalPurchaseCost = new Bindable<ResourceAmount>();
	public readonly Bindable<bool> HasPurchaseDiscount = new Bindable<bool>();
	public readonly Bindable<int> PurchaseDiscountPercent = new Bindable<int>();

	public readonly Bindable<bool> ContainsNonGoldResources = new Bindable<bool>();
	public readonly Bindable<bool> InCarousel = new Bindable<bool>();

	public readonly Bindable<bool> Usable = new Bindable<bool>();

	public readonly Bindable<StoreBundles> BulkBundleId = new Bindable<StoreBundles>();
	public readonly Bindable<ResourceAmount> BulkBundleResourceCost = new Bindable<ResourceAmount>();
	public readonly Bindable<bool> PrimaryCostIsGold = new Bindable<bool>();

	/// <summary>
	/// Sum of gold and resource quantities in the content, or the pack's unboxed amount (or 1) for
	/// inventory-equivalent bundles.
	/// </summary>
	public readonly Bindable<int> TotalBundleQuanity = new Bindable<int>();

	/// <summary>
	/// Written onto the callback parameters so later overlays and dialogs know which purchase route
	/// was taken.
	/// </summary>
	public enum PurchaseType { None, PurchaseSingle, PurchaseMultiple, PurchaseSingleSecondary, PurchaseMultipleSecondary, PruchaseSingleHardCurrency }

	/// <summary>
	/// Called for this instance only, after every static end listener has run.
	/// </summary>
	public Action<bool> OnEndTransactionCallback;

	public UnityEngine.Events.UnityEvent OnTransactionSuccess = new UnityEngine.Events.UnityEvent();

	/// <summary>
	/// Server time at which the last request was sent; GetCurrentTransaction measures the timeout
	/// from it.
	/// </summary>
	private static DateTime currentTransactionTime;
	/// <summary>
	/// Backing lists for the static events below, shared by all views. Adding the same handler
	/// twice stores it twice, and Remove drops one occurrence.
	/// </summary>
	private static List<Action> _beginTransactionInvocationList = new List<Action>();
	private static List<Action<bool>> _endTransactionInvocationList = new List<Action<bool>>();

	private StoreBundleDefinition consumedItem;

	/// <summary>
	/// 20000 ms, so a recorded transaction expires 20 seconds after it was sent.
	/// </summary>
	private const long transactionTimeoutMS = 20000;
    /// <summary>
    /// Set by BeginTransaction and cleared by EndTransaction. Because it is static, a purchase
    /// started from any view marks all views busy.
    /// </summary>
    private static bool transactionInProgress = false;
    /// <summary>
    /// The request sent most recently, cleared when its result arrives or when
    /// GetCurrentTransaction finds it expired.
    /// </summary>
    protected static RequestStoreBundlePurchase currentTransaction = null;

	/// <summary>
	/// Explicit add/remove accessors store handlers in the static lists so BeginTransaction can
	/// walk them by index.
	/// </summary>
	public static event Action _onBeginTransaction
	{
		add
		{
			_beginTransactionInvocationList.Add(value);
		}
		remove
		{
			_beginTransactionInvocationList.Remove(value);
		}
	}
	public static event Action<bool> _onEndTransaction
	{
		add
		{
			_endTransactionInvocationList.Add(value);
		}
		remove
		{
			_endTransactionInvocationList.Remove(value);
		}
	}

	/// <summary>
	/// Sets the shared flag before notifying, so listeners already see the transaction as started.
	/// The count is read once, so handlers added during the loop are not called in this pass.
	/// </summary>
	private void BeginTransaction()
	{
		transactionInProgress = true;

		int invocationListCount = _beginTransactionInvocationList.Count;
		for (int i = 0; i < invocationListCount; ++i)
		{
			var action = _beginTransactionInvocationList[i];
			action.Invoke();
		}
	}

	/// <summary>
	/// Clears the shared flag first, then notifies the static listeners with the outcome, then this
	/// instance's own callback.
	/// </summary>
	private void EndTransaction(bool success)
	{
		transactionInProgress = false;

		int invocationListCount = _endTransactionInvocationList.Count;
		for (int i = 0; i < invocationListCount; ++i)
		{
			var action = _endTransactionInvocationList[i];
			action.Invoke(success);
		}

		if (OnEndTransactionCallback != null)
		{
			OnEndTransactionCallback.Invoke(success);
		}
	}

	//---------------------------------------------------------------------------------//

	private bool HasSecondaryCost
	{
		// The cost at index 1 is treated as the secondary cost, so at least two entries are
		// needed.
		get
		{
			return Item != null && Item.ResourceCost != null && Item.ResourceCost.Count >= 2;
		}
	}

	//---------------------------------------------------------------------------------//

	[SerializeField]
	private bool loadCardPreviews;

	[SerializeField]
    private BundleDetailsDialog bundleDetailsDialog;

    /// <summary>
    /// Inventory-equivalent classes for which ShouldShowPurchaseResultDialog returns false.
    /// </summary>
    private List<ResourceClasses> classesToSuppress = new List<ResourceClasses>
	{
        ResourceClasses.SpeedUp,
        ResourceClasses.ProductionSpeedUp,
        ResourceClasses.ProductionSpeedUpPercent,
        ResourceClasses.VipTime,

		// Not in use atm, but an acceptable precedent to suppress VIP xp card results until the store UI
		// info needs design
		ResourceClasses.VipXp
	};

	//---------------------------------------------------------------------------------//

	public static RequestStoreBundlePurchase GetCurrentTransaction()
	{
		// Expiry is applied lazily when this is read. Example: a request sent at time T and
		// queried at T+25 s exceeds 20 s, so it is cleared and null is returned.
		if (currentTransaction != null)
		{
			if (ServerTime.CurrentTime - currentTransactionTime > TimeSpan.FromMilliseconds(transactionTimeoutMS))
			{
				currentTransaction = null;
			}
		}

		return currentTransaction;
	}

	/// <summary>
	/// Does nothing beyond the base refresh when Item is null, so bindables keep their last values.
	/// It is also subscribed to player resource updates, so affordability and quantities are
	/// recomputed as the balance changes.
	/// </summary>
	public override void Refresh()
	{
		base.Refresh();
		
		var item = Item;
		if (item != null)
		{
			StoreBundleType.Value = Item.StoreBundleId;
			StoreBundleSubType.Value = Item.StoreBundleSubType;

			//------------------------------------------------------
			// Resource costs
			//------------------------------------------------------
			
			if (item.ResourceCost.Count > 0)
			{
				var cost = item.ResourceCost[0];
				// Example: ResourceCost[0] is 500 gold and DiscountCost[0] is 400, so ResourceCost
				// becomes 400 gold while OriginalResourceCost reflects the 500 entry.
				int amount = (item.DiscountCost.Count > 0 ? item.DiscountCost[0].Amount : item.ResourceCost[0].Amount);
				ResourceCost.Value = new ResourceAmount(cost.Type, amount);

				OriginalResourceCost.Value = new ResourceAmount(cost, 1);

				// Example: the cap is 10, the player holds 1250 gold and the cost is 400, so
				// floor(1250/400) = 3 and min(10, 3) = 3.
				MultiPurchaseQuantity.Value = Math.Min(GetMaxPurchaseLimit(), GetMaxPurchaseAmount(ResourceCost.Value));
				// Takes only the global cap, not what the player can afford.
				SecondaryMultiPurchaseQuantity.Value = GetMaxPurchaseLimit();
				SecondaryMultiPurchaseQuantityCurrentlyAffordable.Value = Math.Min(GetMaxPurchaseLimit(), GetMaxPurchaseAmount(SecondaryResourceCost.Value));

				// The undiscounted cost is scaled by the same quantity, so the UI can show both
				// totals; for example, 500×3 against 400×3.
				OriginalResourceMultiCost.Value = cost * MultiPurchaseQuantity.Value;
				PrimaryCostIsGold.Value = (cost.Type == Resources.Gold);
			
				ResourceMultiCost.Value = ResourceCost.Value * MultiPurchaseQuantity.Value;
			}
			else
			{
				// With no cost entries, all four primary cost bindables become zero gold and both
				// quantities become 0.
				ResourceMultiCost.Value = OriginalResourceMultiCost.Value = ResourceCost.Value = OriginalResourceCost.Value = ResourceAmount.ZeroGold;
				MultiPurchaseQuantity.Value = 0;
				SecondaryMultiPurchaseQuantity.Value = 0;
			}

			// Cached here because cost selection further down needs it again.
			bool hasSecondaryCost = HasSecondaryCost;
			if (hasSecondaryCost)
			{
				var secondaryCost = item.ResourceCost[1];
				// Index 1 of DiscountCost supplies the discounted secondary amount, the same way
				// index 0 does for the primary.
				int secondaryAmount = (item.DiscountCost.Count > 1 ? item.DiscountCost[1].Amount : item.ResourceCost[1].Amount);
				OriginalSecondaryResourceCost.Value = new ResourceAmount(secondaryCost, 1);
				OriginalSecondaryMultiResourceCost.Value = secondaryCost * SecondaryMultiPurchaseQuantity.Value;
				SecondaryResourceCost.Value = new ResourceAmount(secondaryCost.Type, secondaryAmount);
				SecondaryMultiResourceCost.Value = SecondaryResourceCost.Value * SecondaryMultiPurchaseQuantity.Value;
			}
			else
			{
				// Without a secondary cost, the secondary bindables mirror the primary ones, so UI
				// bound to either shows the same price.
				SecondaryResourceCost.Value = ResourceCost.Value;
				OriginalSecondaryResourceCost.Value = OriginalResourceCost.Value;
				SecondaryMultiResourceCost.Value = ResourceMultiCost.Value;
				OriginalSecondaryMultiResourceCost.Value = OriginalResourceMultiCost.Value;
			}


			//------------------------------------------------------
			// Image
			// Labels
			//------------------------------------------------------
			
			PopulateImages(item.Image);
			// Labels filled here may have their Name entry overwritten near the end of Refresh for
			// duration and VIP XP items.
			BindingUtils.PopulateStrings(Labels, item.Label);



			//------------------------------------------------------
			// Content
			//------------------------------------------------------

			// treated as separate bool so client can choose what button makes no sense to display
			ContainsCards.Value = false;
			ContainsResources.Value = false;
			// goldIncluded records each Gold item's quantity in content order; the first two
			// entries become the primary and secondary gold rewards.
			List<ResourceAmount> resourceContents = new List<ResourceAmount>();
			List<ResourceAmount> resourceContentsSansGold = new List<ResourceAmount>();
			List<int> goldIncluded = new List<int>();

			TotalBundleQuanity.Value = 0;

			// A bundle with an inventory equivalent takes its contents from that resource, and its
			// Content list is not walked at all.
			ResourceDefinition inventoryResource = GetInventoryEquivalent(Item.StoreBundleId);
			InventoryEquivalent.Value = inventoryResource;
			if (inventoryResource != null)
			{
				ContainsResources.Value = true;
				NumberEquivalentOwned.Value = PlayerState.me.GetResourceCurrentAmount(inventoryResource.Type);

				// Usable requires at least one owned unit and a consumable resource class.
				Usable.Value = (NumberEquivalentOwned.Value > 0 && GameDefinitions.ResourceClasses[inventoryResource.Class].Consumable);


                var resource = GameDefinitions.Resources[inventoryResource.Type];
                // A Pack lists its first unboxed entry as the contents. Any other class counts as
                // one unit of the resource itself.
                switch (resource.Class)
                {
                    case ResourceClasses.Pack:
                        var packResource = ResourceEffectDefinition.Unbox(resource.Type, 1)[0];
                        if (packResource != null)
                        {
                            resourceContents.Add(new ResourceAmount(packResource.Type, packResource.Amount));
                            TotalBundleQuanity.Value += packResource.Amount;
                        }
                        break;
                    default:
                        int investQuantity = 1;
                        resourceContents.Add(new ResourceAmount(resource.Type, investQuantity));
                        TotalBundleQuanity.Value += investQuantity;
                        break;
                }

			}
			else
			{
				// Monster and DrawPack items only set ContainsCards and add nothing to the
				// contents. Item types without a case here change nothing.
				foreach (StoreBundleItem storeBundleItemDefinition in item.Content)
				{
					// Check its Resource
					switch (storeBundleItemDefinition.ItemType)
					{
						case StoreBundleItemTypes.Monster:
						case StoreBundleItemTypes.DrawPack:
							{
								ContainsCards.Value = true;
							}
							break;
						case StoreBundleItemTypes.Gold:
							{
								ContainsResources.Value = true;
								resourceContents.Add(new ResourceAmount(Resources.Gold, storeBundleItemDefinition.Quantity));
								goldIncluded.Add(storeBundleItemDefinition.Quantity);
								TotalBundleQuanity.Value += storeBundleItemDefinition.Quantity;
							}
							break;
						case StoreBundleItemTypes.Resource:
							{
								ContainsResources.Value = true;
								var resourceAmount = new ResourceAmount(storeBundleItemDefinition.ResourceDefinition.Type, storeBundleItemDefinition.Quantity);
								resourceContents.Add(resourceAmount);
								resourceContentsSansGold.Add(resourceAmount);
								TotalBundleQuanity.Value += storeBundleItemDefinition.Quantity;
							}
							break;
					}
				}
			}

			// These flags come from Item.IsOfType and are independent of which branch filled the
			// contents above.
			IsCardBundle.Value = Item.IsOfType(StoreBundleItemTypes.DrawPack);
			IsGoldBundle.Value = Item.IsOfType(StoreBundleItemTypes.Gold);
			IsBuff.Value = Item.IsOfType(StoreBundleItemTypes.Buff);
			IsResourceBundle.Value = Item.IsOfType(StoreBundleItemTypes.Resource);

			ResourceContents.Value = resourceContents;
			ResourceContentsSansGold.Value = resourceContentsSansGold;
			ContainsNonGoldResources.Value = resourceContentsSansGold.Count > 0;

			// Gold rewards
			HasPrimaryGoldReward.Value = goldIncluded.Count > 0;
			HasSecondaryGoldReward.Value = goldIncluded.Count > 1;
			PrimaryGoldReward.Value = HasPrimaryGoldReward ? goldIncluded[0] : 0;
			SecondaryGoldReward.Value = HasSecondaryGoldReward ? goldIncluded[1] : 0;

			//------------------------------------------------------
			// Hard currency
			//------------------------------------------------------

			HasHardCurrency.Value = (!String.IsNullOrEmpty(item.ProductId));
			HardCurrencyString.Value = HasHardCurrency.Value ? StoreBundleState.GetIAPCost(item.ProductId) : null;

			//------------------------------------------------------
			// Promoted item
			//------------------------------------------------------

			IsPromoted.Value = Item.IsPromoted;
			// See GetDiscountPercent: a configured percent wins when the price actually dropped;
			// otherwise the percent is derived from the amounts.
			DiscountPercent.Value = GetDiscountPercent(ResourceCost.Value, OriginalResourceCost.Value, Item.DiscountPercent);
			SecondaryDiscountPercent.Value = GetDiscountPercent(SecondaryResourceCost.Value, OriginalSecondaryResourceCost.Value, Item.SecondaryDiscountPercent);
			HasDiscount.Value = Item.DiscountPercent > 0;
			HasSecondaryDiscount.Value = Item.SecondaryDiscountPercent > 0;
			PurchaseLimit.Value = Item.PurchaseLimit;
			NumberPurchased.Value = 0;
			EndTime.Value = Item.EndTime;
			HasEndTime.Value = Item.HasEndTime;

			//------------------------------------------------------
			// Transaction
			//------------------------------------------------------
			
			AnyTransactionInProgress.Value = transactionInProgress;

			//------------------------------------------------------
			// Misc
			//------------------------------------------------------
			
			HasSubtitle.Value = item.Label.ContainsKey(LabelTypes.SubDescription);


			BulkBundleId.Value = item.BulkBundleId;
			// The bulk cost is the bulk bundle's first cost entry, discounted when that bundle has
			// a DiscountCost entry.
			if (Item.BulkBundleId != StoreBundles.None)
			{
				var bundle = MonoSingleton<StoreBundleState>.Instance.StoreBundles[Item.BulkBundleId];
				var bundleCost = bundle.ResourceCost[0];
				int amount = (bundle.DiscountCost.Count > 0 ? bundle.DiscountCost[0].Amount : bundle.ResourceCost[0].Amount);
				BulkBundleResourceCost.Value = new ResourceAmount(bundleCost.Type, amount);
			}
			else
			{
				BulkBundleResourceCost.Value = ResourceAmount.Zero(Resources.Gold);
			}
		 
			//------------------------------------------------------
			// Costs
			//------------------------------------------------------
			if (HasHardCurrency)
			{
				CanAffordPrimaryCost.Value = true;
				PurchaseDiscountPercent.Value = item.DiscountPercent;
			}
			else
			{
				// Soft currency: the player's balance of the primary cost type is compared with
				// the discounted primary amount. When that is unaffordable and a secondary cost
				// exists, the secondary discount is shown instead.
				CanAffordPrimaryCost.Value = (PlayerState.me.GetResourceCurrentAmount(ResourceCost.Value.Type) >= ResourceCost.Value.Amount);
				PurchaseDiscountPercent.Value = CanAffordPrimaryCost || !hasSecondaryCost
					? DiscountPercent.Value
					: SecondaryDiscountPercent.Value;
			}

			// Example: the primary cost is 400 gold, the player holds 300 gold, and the secondary
			// cost is 20 of another resource, so PurchaseCost becomes the secondary cost. Without
			// a secondary cost it stays 400 gold.
			PurchaseCost.Value = (CanAffordPrimaryCost || !hasSecondaryCost) ? ResourceCost.Value : SecondaryResourceCost.Value;
			OriginalPurchaseCost.Value = (CanAffordPrimaryCost || !hasSecondaryCost) ? OriginalResourceCost.Value : OriginalSecondaryResourceCost.Value;

			HasPurchaseDiscount.Value = PurchaseDiscountPercent.Value > 0;
			
			//------------------------------------------------------
			// Card Previews
			//------------------------------------------------------
			if (loadCardPreviews)
			{
				// Existing rarity lists are cleared in place before being refilled, so previews
				// from an earlier refresh do not pile up.
				var cardPreviewByRarityEnumerator = CardPreviewsByRarity.GetEnumerator();
				while (cardPreviewByRarityEnumerator.MoveNext())
				{
					Bindable<List<Card>> list = cardPreviewByRarityEnumerator.Current.Value;
					if (list.Value != null)
					{
						list.Value.Clear();
					}
				}

				// Cached previews are applied at once. Otherwise the lists are emptied,
				// LoadingCards stays true, and OnCardPreviewUpdated fills them when
				// CardInventoryState reports back.
				var containsKey = MonoSingleton<CardInventoryState>.Instance.CardBundlePreviews.ContainsKey(Item.StoreBundleId);
				LoadingCards.Value = !containsKey;

				if (containsKey)
				{
					UpdateCardPreviews(MonoSingleton<CardInventoryState>.Instance.CardBundlePreviews[Item.StoreBundleId]);
				}
				else
				{
					UpdateCardPreviews(null);
					MonoSingleton<CardInventoryState>.Instance.RequestCardPreviews(Item.StoreBundleId);
				}
			}

			InCarousel.Value = (GetComponentInParent<Carousel>() != null);

			// For duration or VIP XP effects, the name label is re-formatted with the amount.
			// Duration amounts are seconds, so 3600 is passed to LocaliseDuration as one hour.
			// Percent speed-ups and VIP XP insert the raw number, and percent speed-ups use their
			// own title template.
			if (inventoryResource != null)
			{
				var resourceClass = inventoryResource.Class;

				// Handle VIP Skips
				bool containsExp = (resourceClass == ResourceClasses.VipXp);
				var effect = ResourceEffectDefinition.Unbox(inventoryResource.Type, 1)[0];
				if (effect != null)
				{
					if (effect.Type == Resources.Duration || containsExp)
					{
						var amount = effect.Amount;
						bool isPercentSpeedUp = (resourceClass == ResourceClasses.ProductionSpeedUpPercent);
						var newTimeFormatted = isPercentSpeedUp || containsExp
							? amount.ToString()
							: TimeFormatting.LocaliseDuration(new TimeSpan(0, 0, amount), false);

						var nameString = isPercentSpeedUp ? Strings.SHOP_TITLE_SKIPS_PERCENT : Item.Label[LabelTypes.Name];
						// This must run after PopulateStrings, or that call would overwrite the
						// formatted name.
						Labels[LabelTypes.Name].Value = string.Format(StringTable.GetString(nameString), newTimeFormatted);
					}
				}
			}
		}
	}

	//---------------------------------------------------------------------------------//

	protected override void OnEnable()
	{
		// While enabled, the view reacts to the card detail dialog opening. OnDisableFrameEnd
		// swaps this for the close notification one frame end later.
		CardDetailDialog._onOpenCardDetailDialog += OnOpenCardDetailDialog;
		CardDetailDialog._onCloseCardDetailDialog -= OnCloseCardDetailDialog;

		// Refresh reruns on every player resource update, so affordability and multi-purchase
		// quantities stay current.
		PlayerState._onUpdatePlayerResources += Refresh;
		_onBeginTransaction += OnBeginTransaction;
		_onEndTransaction += OnEndTransaction;

		// The preview update event is only subscribed when this view shows card previews, matching
		// the check in Refresh.
		if (loadCardPreviews)
		{
			CardInventoryState._onUpdateCardBundlePreview += OnCardPreviewUpdated;
		}

		base.OnEnable();
	}

	protected override void OnDisable()
	{
		/*
		 * Cards on the carousel are constantly swapped around, we only want to toggle between this version and the other
		 * when the card actually leaves the visible portion of the carousel. Also we need to wait until the next frame,
		 * after the scroll mask has updated or we could end up in the state where neither card detail dialog version is
		 * connected due to the carousel just not having updated visiible children yet.
		 */
		CoroutineUtils.OnFrameEnd(() => OnDisableFrameEnd());

		PlayerState._onUpdatePlayerResources -= Refresh;
		_onBeginTransaction -= OnBeginTransaction;
		_onEndTransaction -= OnEndTransaction;

		if (loadCardPreviews)
		{
			CardInventoryState._onUpdateCardBundlePreview -= OnCardPreviewUpdated;
		}

		base.OnDisable();
	}

	/// <summary>
	/// Runs at frame end after disable, per the note in OnDisable.
	/// </summary>
	private void OnDisableFrameEnd()
	{
		CardDetailDialog._onOpenCardDetailDialog -= OnOpenCardDetailDialog;
		CardDetailDialog._onCloseCardDetailDialog += OnCloseCardDetailDialog;
	}

	private void OnOpenCardDetailDialog(CardDetailDialogParameters pageParameters)
	{
		// Only monster cards present in this bundle's cached preview list are tagged, so the
		// detail dialog sorts by rarity and knows the source bundle.
		if (pageParameters.cardRef.GetCardType() == CardTypes.Monster && Item != null && loadCardPreviews)
		{
			var cardList = MonoSingleton<CardInventoryState>.Instance.CardBundlePreviews[Item.StoreBundleId];
			if (cardList != null && cardList.Contains(pageParameters.cardRef))
			{
				pageParameters.monsterMainSortType = MonsterSortType.Rarity;
				pageParameters.storeBundleId = Item.StoreBundleId;
			}
		}
	}

	private void OnCloseCardDetailDialog(Card card, bool inSquadView)
	{
		if (bundleDetailsDialog != null)
		{
			bundleDetailsDialog.OnCloseCardDetailDialog(card);
		}
	}

	//---------------------------------------------------------------------------------//
	
	#region Purchasing
	
	public void Purchase(StoreBundlePurchaseCallbackParameterComponent pageParameters = null)
	{
		// Uses the discounted primary cost; the hard-currency route is chosen inside the overload.
		Purchase(Item, ResourceCost.Value, pageParameters);
	}
	
	public void PurchaseBulkBundle(StoreBundlePurchaseCallbackParameterComponent pageParameters = null)
	{
		// Does nothing when no bulk bundle is configured; otherwise it buys the bulk bundle at the
		// cost computed in Refresh.
		if (Item.BulkBundleId != StoreBundles.None)
		{
			Purchase(MonoSingleton<StoreBundleState>.Instance.StoreBundles[Item.BulkBundleId], BulkBundleResourceCost.Value, pageParameters);
		}
	}

	private void Purchase(StoreBundleDefinition bundleToPurchase, ResourceAmount softCurrency, StoreBundlePurchaseCallbackParameterComponent pageParameters = null)
	{
		// The route follows this view's HasHardCurrency, even when bundleToPurchase is the bulk
		// bundle. Soft purchases need a primary cost to have been set.
		if (HasHardCurrency.Value)
		{
			var callBackParams = pageParameters;
			Purchase(bundleToPurchase, 1, true, null, callBackParams, PurchaseType.PruchaseSingleHardCurrency);
		}
		else if (ResourceCost.Value != null)
		{
			var costCopy = softCurrency;
			Purchase(bundleToPurchase, 1, false, costCopy, pageParameters, PurchaseType.PurchaseSingle);
		}
	}

	public void PurchaseSecondary(StoreBundlePurchaseCallbackParameterComponent pageParameters = null)
	{
		// Falls back to a single primary purchase when the item has no secondary cost.
		if (HasSecondaryCost && SecondaryResourceCost.Value != null)
		{
			var costCopy = SecondaryResourceCost.Value;
			Purchase(Item, 1, false, costCopy, pageParameters, PurchaseType.PurchaseSingleSecondary);
		}
		else
		{
			Purchase(pageParameters);
		}
	}

	public void PurchaseMultiple(StoreBundlePurchaseCallbackParameterComponent pageParameters = null)
	{
		if (ResourceCost.Value != null)
		{
			var costCopy = ResourceCost.Value;
			// Buys the quantity computed in the last Refresh at the discounted primary unit cost.
			Purchase(Item, MultiPurchaseQuantity.Value, false, costCopy, pageParameters, PurchaseType.PurchaseMultiple);
		}
	}

	/// <summary>
	/// The secondary multi-purchase uses the global cap as its quantity and falls back to
	/// PurchaseMultiple when there is no secondary cost.
	/// </summary>
	public void PurchaseMultipleSecondary(StoreBundlePurchaseCallbackParameterComponent pageParameters = null)
	{
		if (HasSecondaryCost && SecondaryResourceCost.Value != null)
		{
			var costCopy = SecondaryResourceCost.Value;
			Purchase(Item, SecondaryMultiPurchaseQuantity.Value, false, costCopy, pageParameters, PurchaseType.PurchaseMultipleSecondary);
		}
		else
		{
			PurchaseMultiple(pageParameters);
		}
	}

	/// <summary>
	/// Parameters come from the argument, then from a child component, and otherwise are created
	/// fresh. A supplied component's Parameters object is modified in place with the purchase type
	/// and bundle. A soft cost takes priority; the hard-currency route runs only when no soft cost
	/// is given.
	/// </summary>
	private void Purchase(StoreBundleDefinition bundleDefinition, int quantity, bool useHardCurrency = false, ResourceAmount softCurrency = null, StoreBundlePurchaseCallbackParameterComponent pageParameters = null, PurchaseType purchaseType = PurchaseType.None)
	{
		OverlaySystem.Instance.HidePage(GuiPageIdentifier.s_overlay_card_draw_animation);

		if (pageParameters == null)
		{
			pageParameters = GetComponentInChildren<StoreBundlePurchaseCallbackParameterComponent>();
		}

		StoreBundlePurchaseCallbackParameters storeCallbackParams = null;
		if (pageParameters != null)
		{
			storeCallbackParams = pageParameters.Parameters;
		}
		else
		{
			storeCallbackParams = new StoreBundlePurchaseCallbackParameters();
		}
		storeCallbackParams.PurchaseType = purchaseType;
		storeCallbackParams.Bundle = bundleDefinition;

		var bundleId = bundleDefinition.StoreBundleId;
		if (softCurrency != null)
		{
			// The soft flow runs as a closure so it can start at once or after the capacity
			// warning is confirmed.
			Action finaliseSoft = () =>
			{
				MonoSingleton<StoreBundleState>.Instance.TryProcessTransaction(new ResourceAmount(softCurrency, quantity), (success, wentToStore) =>
				{
					if (success)
					{
						// An overlay takes priority over a dialog; default(GuiPageIdentifier)
						// means none was set. In both cases the server request is sent only after
						// the page's callback fires.
						if (storeCallbackParams.OverlayToShow != default(GuiPageIdentifier))
						{
							storeCallbackParams.CurrencyTypeSpent = softCurrency.Type;
							OverlaySystem.Instance.ShowPage(new GuiPageData(storeCallbackParams.OverlayToShow, storeCallbackParams), () =>
							{
								FinaliseSoftPurchase(bundleId, quantity, softCurrency);
							});
						}
						else if (storeCallbackParams.DialogToShow != default(GuiPageIdentifier))
						{
							storeCallbackParams.CurrencyTypeSpent = softCurrency.Type;
							DialogSystem.Instance.ShowPage(new GuiPageData(storeCallbackParams.DialogToShow, storeCallbackParams), null, (dialogLoaded) =>
							{
								FinaliseSoftPurchase(bundleId, quantity, softCurrency);
							});
						}
						else
						{
							FinaliseSoftPurchase(bundleId, quantity, softCurrency);
						}
					}
				});
			};
			// When the contents would overflow the player's capacity, the purchase continues only
			// through the warning dialog's confirm action.
			if (CausesOverflow())
			{
				StoreWarnCapacityDialogParameters warnCapParams = new StoreWarnCapacityDialogParameters(() =>
				{
					finaliseSoft();
				});
				DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_store_warn_capacity, warnCapParams));
			}
			else
			{
				finaliseSoft();
			}
		}
		else if (useHardCurrency)
		{
			// Quantity and soft cost are ignored here; hard-currency purchases are always single
			// and always confirmed first.
			FinaliseHardPurchase(bundleId);
		}
	}

	/// <summary>
	/// Quantity and per-unit cost are sent separately. Example: three bundles at 400 gold give
	/// quantity 3 and one spend entry of 400 gold.
	/// </summary>
	private void FinaliseSoftPurchase(StoreBundles bundleId, int quantity, ResourceAmount resource)
	{
		RequestStoreBundlePurchase purchaseParams = new RequestStoreBundlePurchase
		{
			quantity = quantity,
			spendHardCurrency = false,
			storeBundleId = (int)bundleId
		};
		purchaseParams.spendResources.Add(new Lorsalio.Server.ResourceAmount()
		{
			amount = (long)resource.Amount,
			type = (int)resource.Type
		});
		RequestPurchaseFromServer(purchaseParams);
	}

	/// <summary>
	/// The request is built only inside the confirm action, so cancelling the dialog sends nothing.
	/// The localised price is inserted into the confirmation text.
	/// </summary>
	private void FinaliseHardPurchase(StoreBundles bundleId)
	{
		OptionallyLocalisedString confirmDialogTitle = new OptionallyLocalisedString(Strings.HARD_CURRENCY_SPEND_TITLE);
		OptionallyLocalisedString confirmCostString = new OptionallyLocalisedString(Strings.HARD_CURRENCY_SPEND_CONFIRM);
		confirmCostString.AddParameter(HardCurrencyString.Value, false);
		ConfirmationDialogParameters confirmParams = new ConfirmationDialogParameters((confirmCostString), confirmDialogTitle, () =>
		{
			RequestStoreBundlePurchase purchaseParams = new RequestStoreBundlePurchase
			{
				quantity = 1,
				spendHardCurrency = true,
				storeBundleId = (int)bundleId
			};
			RequestPurchaseFromServer(purchaseParams);
		});
		DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, confirmParams));
	}

	private bool CausesOverflow()
	{
		// Checks this view's refreshed contents against the player's capacity.
		return MonoSingleton<PlayerState>.Instance.ResourcesWillCauseOverflow(ResourceContents.Value);
	}
	
	private void RequestPurchaseFromServer(RequestStoreBundlePurchase requestParams)
	{
		// Ignored while this view sees a transaction in progress. Otherwise the order is: mark
		// started and notify every view, subscribe to the result, send, then record the request
		// and its time for GetCurrentTransaction.
		if (AnyTransactionInProgress)
		{
			return;
		}

		BeginTransaction();

		GameServer4X._onStoreBundlePurchaseResultReceived += OnServerPurchaseResponse;
		GameServer4X.Send(requestParams, OnServerPurchaseAcknowledgement, true);

		currentTransaction = requestParams;
		currentTransactionTime = ServerTime.CurrentTime;
	}

	private void OnServerPurchaseAcknowledgement(int messageId, int status)
	{
		// A failed acknowledgement ends the transaction as failed only if it is still in progress.
		// In any other case OnTransactionSuccess is raised.
		bool success = status == Lorsalio.Websocket.Ack.STATUS_SUCCESS;
		if (!success && transactionInProgress)
		{
			//---
			// This client message was not received by the server - Show failure result
			//---

			EndTransaction(false);
		}
		else
		{
			OnTransactionSuccess.Invoke();
		}
	}

	private void OnServerPurchaseResponse(StoreBundlePurchaseResult result)
	{
		// Unsubscribes first, so each request handles exactly one result notification.
		GameServer4X._onStoreBundlePurchaseResultReceived -= OnServerPurchaseResponse;

		// Evaluated before EndTransaction notifies listeners and before currentTransaction is
		// cleared.
		bool showResultDialog = ShouldShowPurchaseResultDialog();

		EndTransaction(result.success);
		currentTransaction = null;

		if (!result.success)
		{
			HandleFailedPurchase(result);
		}
		else if (showResultDialog && ContainsResources.Value)
		{
			StorePurchaseResultDialogParameters purchaseResultParams = new StorePurchaseResultDialogParameters(result);
			var resultDialogData = new GuiPageData(GuiPageIdentifier.s_dialog_store_purchase_results_page, purchaseResultParams );

			// Disable showing the store purchase result dialog for store bundles that are currently processing or fill resources
			bool isSynthesiserOpen = (MonoSingleton<SynthesisPage>.Instance != null) && MonoSingleton<SynthesisPage>.Instance.IsActive.Value;
			// The ids of three teleport rune bundles; buying one of them while the main map menu
			// is open skips the result dialog.
			int teleportARuneStoreBundleId = (int)MonoSingleton<StoreBundleState>.Instance.StoreBundles[StoreBundles.AllianceTeleportRunePack].StoreBundleId;
			int teleportARunePackStoreBundleId = (int)MonoSingleton<StoreBundleState>.Instance.StoreBundles[StoreBundles.AdvancedTeleportRunePack].StoreBundleId;
			int teleportMRunePackStoreBundleId = (int)MonoSingleton<StoreBundleState>.Instance.StoreBundles[StoreBundles.MonumentTeleportRunePack].StoreBundleId;
			bool isTeleportationRunePackOpenOnMap = (result.storeBundleId == teleportARuneStoreBundleId ||
													 result.storeBundleId == teleportARunePackStoreBundleId ||
													 result.storeBundleId == teleportMRunePackStoreBundleId) &&
													 MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_main_map;


			if (!isSynthesiserOpen && !isTeleportationRunePackOpenOnMap)
			{
				// When the bundle details dialog is open, the result is queued behind it rather
				// than replacing it.
				if (DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_bundle_details)
				{
					DialogSystem.Instance.EnqueuePageAfterCurrent(resultDialogData);
				}
				else
				{
					DialogSystem.Instance.ShowPage(resultDialogData);
				}
			}
		}
	}

	private bool ShouldShowPurchaseResultDialog()
	{
		// Hard-currency bundles with no non-gold contents skip the dialog while StoreBundleState
		// is awaiting a callback. Buffs and suppressed inventory classes also skip it.
		bool isZeroHardCurrencyBonus = (HasHardCurrency.Value && !ContainsNonGoldResources.Value);
		if (isZeroHardCurrencyBonus)
		{
			var bundleState = MonoSingleton<StoreBundleState>.Instance;
			if (bundleState.AwaitingCallback)
			{
				return false;
			}
		}

		if (IsBuff.Value)
		{
			return false;
		}
		
		if (InventoryEquivalent.Value != null && classesToSuppress.Contains(InventoryEquivalent.Value.Class))
		{
			return false;
		}

		return true;
	}

	private static void HandleFailedPurchase(StoreBundlePurchaseResult result)
	{
		// The server's failure reason is shown when present, otherwise a generic server error,
		// with the general error title.
		OptionallyLocalisedString reasonStr = null;
		if (result.failureReason != null)
		{
			reasonStr = new OptionallyLocalisedString(result.failureReason);
		}
		else
		{
			reasonStr = new OptionallyLocalisedString(Strings.ERROR_SHOP_OTHER_SERVER_ERROR);
		}
		OptionallyLocalisedString str = new OptionallyLocalisedString(Strings.MENU_ERROR);
		GeneralInfoDialogParameters infoParams = new GeneralInfoDialogParameters(reasonStr, str);
		DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, infoParams));

		// As the callbacks to show for dialogs wont have happened we HAVE to ensure no dialogs are on top of this info popup
		DialogSystem.Instance.CullPage(GuiPageIdentifier.s_dialog_card_draw_results_page);
	}

	/// <summary>
	/// Returns null when the bundle is not found or has no inventory equivalent.
	/// </summary>
	public static ResourceDefinition GetInventoryEquivalent(StoreBundles storeBundleId)
	{
		var storeBundle = MonoSingleton<StoreBundleState>.Instance.StoreBundles[storeBundleId];
		if (storeBundle != null && storeBundle.InventoryEquivalent != Resources.Nothing)
		{
			return GameDefinitions.Resources[storeBundle.InventoryEquivalent];
		}
		return null;
	}

	#endregion

	#region Using
	
	public void UsePack()
	{
		UsePack(null);
	}

	public void UsePackMultipleFixed()
	{
	}

	/// <summary>
	/// Does nothing when the bundle has no inventory equivalent.
	/// </summary>
	protected void UsePack(int? fixedAmount = null)
	{
		if (InventoryEquivalent.Value == null)
		{
			return;
		}

		UsePackContents(InventoryEquivalent.Value.Type, fixedAmount);
	}

	protected void UsePackContents(Resources packType, int? fixedAmount)
	{
		// Uses one unit of the equivalent resource. The start callback shows a blocking spinner,
		// marks the view and item busy, and stores the item in consumedItem, so the result and end
		// callbacks work on the same definition. The end callback undoes all three.
		ResourceInventoryView.UseItem(new ResourceAmount(InventoryEquivalent.Value.Type, 1), fixedAmount, () =>
		{
			MonoSingleton<GlobalSpinner>.Instance.BeginSpinnerBlocking();
			BuyingOrUsing.Value = true;
			
			consumedItem = Item;
			consumedItem.NetworkBusy.Value = true;
		},
		(result) =>
		{
			ResourceInventoryView.GenericConsumeResourceResult(consumedItem.InventoryEquivalent, result);
		}, () =>
		{
			MonoSingleton<GlobalSpinner>.Instance.EndSpinnerBlocking();
			BuyingOrUsing.Value = false;

			consumedItem.NetworkBusy.Value = false;
			consumedItem = null;
		});
	}

	#endregion

	//---------------------------------------------------------------------------------//

	public void ShowDetailsDialog()
	{
		// Only draw-pack or promoted bundles open details: draw packs get the monster details page
		// and promoted bundles get the general one.
		var isMonsterBundle = Item.IsOfType(StoreBundleItemTypes.DrawPack);
		if (isMonsterBundle || Item.IsPromoted)
		{
			GuiPageIdentifier dialogPage = isMonsterBundle ? GuiPageIdentifier.s_dialog_monster_bundle_details : GuiPageIdentifier.s_dialog_bundle_details;

			GuiPageParameters dialogParams = new BundleDetailsParameters(Item);
			DialogSystem.Instance.ShowPage(new GuiPageData(dialogPage, dialogParams));
		}
	}

	public static void ShowDetailsDialog(StoreBundles bundleType)
	{
		// Always opens the general bundle details page for the given bundle type.
		GuiPageParameters dialogParams = new BundleDetailsParameters(MonoSingleton<StoreBundleState>.Instance.StoreBundles[bundleType]);
		DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_bundle_details, dialogParams));
	}

	//---------------------------------------------------------------------------------//

	#region IComparable
	
	public int CompareTo(StoreBundleView other)
	{
		// A null other sorts after this view, and a view without an Item sorts after any other.
		if (other == null)
		{
			return -1;
		}

		if (Item == null)
		{
			return 1;
		}

		return Item.CompareTo(other.Item);
	}
	
	#endregion

	//---------------------------------------------------------------------------------//
	#region Quantity Helpers
	//---------------------------------------------------------------------------------//
	
	private int GetMaxPurchaseAmount(ResourceAmount cost)
	{
		if (cost == null)
		{
			return 0;
		}
		// Floor of owned amount divided by unit cost. A null cost returns 0, and an owned amount
		// smaller than the cost also gives 0.
		double availableResources = PlayerState.me.GetResourceCurrentAmountAsDouble(cost.Type);
		float requiredResources = cost.Amount;
		return (int)Math.Floor(availableResources / requiredResources);
	}

	private int GetMaxPurchaseLimit()
	{
		return GameDefinitions.GlobalSettingAsInt(GlobalSettings.MaxMultiPurchaseQuantity);
	}

	//---------------------------------------------------------------------------------//
	#endregion
	//---------------------------------------------------------------------------------//


	private void OnCardPreviewUpdated(CardBundlePreview bundle)
	{
		// Ignores previews for other bundles and views that do not show previews.
		if (bundle.storeBundleId == (int)Item.StoreBundleId && loadCardPreviews)
		{
			UpdateCardPreviews(MonoSingleton<CardInventoryState>.Instance.CardBundlePreviews[Item.StoreBundleId]);
			LoadingCards.Value = false;
		}
	}

	protected virtual void OnBeginTransaction()
	{
		AnyTransactionInProgress.Value = true;
	}

	protected virtual void OnEndTransaction(bool success)
	{
		AnyTransactionInProgress.Value = false;
	}

	private void UpdateCardPreviews(List<Card> cards)
	{
		CardPreviews.Value = cards;
		if (cards != null)
		{
			// Cards are appended to the rarity lists, which Refresh clears beforehand. A null list
			// clears every rarity instead.
			for (int i = 0; i < cards.Count; i++)
			{
				var card = cards[i];
				CardPreviewsForRarity(card.CardRarity).Add(card);
			}
		}
		else
		{
			var raritiesEnumerator = CardPreviewsByRarity.Keys.GetEnumerator();
			while (raritiesEnumerator.MoveNext())
			{
				CardPreviewsForRarity(raritiesEnumerator.Current).Clear();
			}
		}

		// The lists are changed in place without assigning Value, so each rarity bindable is
		// marked changed explicitly.
		var listsListEnumerator = CardPreviewsByRarity.Values.GetEnumerator();
		while (listsListEnumerator.MoveNext())
		{
			listsListEnumerator.Current.MarkChanged();
		}
	}

	private List<Card> CardPreviewsForRarity(Rarities rarity)
	{
		var cards = CardPreviewsByRarity[rarity];
		cards.Value = cards.Value ?? new List<Card>();
		return cards.Value;
	}

	private int GetDiscountPercent(ResourceAmount discounted, ResourceAmount original, int discountPercent)
	{
		// Example: original 500 and discounted 400 with no configured percent gives
		// round(100×100/500) = 20. With no price drop the result is 0 even when a percent is
		// configured.
		float deduction = (original.Amount - discounted.Amount);

		if (deduction == 0)
		{
			return 0;
		}
		else if (discountPercent == 0)
		{
			return Mathf.RoundToInt(((100f * deduction) / original.Amount));
		}
		else
		{
			return discountPercent;
		}
	}
}
}
