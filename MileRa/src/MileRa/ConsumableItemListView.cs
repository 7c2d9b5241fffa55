using System;

using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

using UnityEngine;

namespace MileRa
{
	/// <summary>
	/// Populates a list of store items applicable for a resource type.
	/// </summary>
	public class ConsumableItemListView : DynamicListView<ConsumableItemView, ResourceDefinition>
	{
        [SerializeField] private ResourceClasses resourceClass;
        [SerializeField] private ResourceClasses[] altResourceClasses;

        /// <summary>
        /// An item is listed if it matches the main class or any of the alternative classes.
        /// </summary>
        public override bool IncludeItem(ResourceDefinition item)
		{
            if(ValidResourceClass(item, resourceClass))
            {
                return true;
            }
            if(altResourceClasses != null && altResourceClasses.Length > 0)
            {
                for(int i = 0; i < altResourceClasses.Length; i++)
                {
                    if (ValidResourceClass(item, altResourceClasses[i]))
                    {
                        return true;
                    }
                }
            }
			return false;
		}
        protected bool ValidResourceClass(ResourceDefinition item, ResourceClasses resourceClass)
        {
            bool vipTimeAvailable = false;
            // With the availability flag fixed to false, the test VIP-time item is always hidden.
            return (item.Class == resourceClass
            && !(item.Type == Resources.VipTimeTest && !vipTimeAvailable)); //Hide test items.
        }
        protected override void Refresh()
        {
            base.Refresh();

            // Refresh may rebuild views, so each is subscribed again; the same view can gain more
            // than one subscription.
            if(views != null)
            {
                foreach(ConsumableItemView view in views)
                {
                    view._onPurchasingStateChanged += OnButtonUpdate;
                }
            }
        }

        /// <summary>
        /// When any item starts buying or using, every button in the list is disabled, and
        /// re-enabled when it finishes.
        /// </summary>
        private void OnButtonUpdate(bool disableAllButtons)
        {
            if (views != null)
            {
                foreach (ConsumableItemView view in views)
                {
                    view.BuyingOrUsing.Value = disableAllButtons;
                    view.Refresh();
                }
            }
        }
    }

	/// <summary>
	/// Describes the display and interaction of store items with type ResourceDefinition.
	/// </summary>
	public abstract class ConsumableItemView : ItemView<ResourceDefinition>
	{
        [SerializeField] private bool singlePurchaseOnly;

		#region UI binding variables
		// strings
		public readonly Bindable<string> CurrentSpeedupsOwned = new Bindable<string>();

		// bools
		public readonly Bindable<bool> AnySpeedupsOwned = new Bindable<bool>();
		public readonly Bindable<bool> Affordable = new Bindable<bool>();
        public readonly Bindable<bool> BuyingOrUsing = new Bindable<bool>();

		// TimeSpans
		public readonly Bindable<TimeSpan> ItemTimeSpan = new Bindable<TimeSpan>();
		public readonly Bindable<int> ItemEffectValue = new Bindable<int>();

		public readonly Bindable<ResourceClasses> RecourceClass = new Bindable<ResourceClasses>();
        public readonly Bindable<TimeSpan> CooldownTime = new Bindable<TimeSpan>();


        // store item types
        public readonly Bindable<StoreBundleDefinition> EquivalentBundle = new Bindable<StoreBundleDefinition>();

		// cost
		public readonly Bindable<ResourceAmount> PremiumCost = new Bindable<ResourceAmount>();

		#endregion UI binding variables

        /// <summary>
        /// Starts with an empty delegate so Invoke never meets a null event.
        /// </summary>
        public event Action<bool> _onPurchasingStateChanged = delegate { };

		#region helper fucntions
		/// <summary>
		/// Assigns Item as resource definition passed 
		/// </summary>
		public void Set(ResourceDefinition resourceDef)
		{
			this.Item = resourceDef;
		}

		protected abstract void ConfirmConsumeItem(int howMany, bool fromPurchase = false);

		protected virtual int ConsumableCount => 1;

		#endregion helper functions

		#region overrides
		/// <summary>
		/// Update all UI state.
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();

			if (Item != null)
			{
				BindingUtils.PopulateStrings(Labels, Item.Label);

				// Refresh current owned and necessary time, power resources.
				int currentAmount = PlayerState.me.GetResourceCurrentAmount(Item.Type, 0);

				// The owned count shown is the raw amount, defaulting to 0 when the player has
				// none.
				CurrentSpeedupsOwned.Value = currentAmount + "";
				AnySpeedupsOwned.Value = currentAmount > 0;

				// Update the cost the player must pay
				PremiumCost.Value = ResourceDefinition.ConvertToPremiumCurrency(Item, 1);

				// bools
				Affordable.Value = IsAffordable();
  
				RecourceClass.Value = Item.Class;

                // Find the StoreItemType that matches the resource type
                EquivalentBundle.Value = GetEquivalentBundle(Item.Type);

                // update durations
                if (GameDefinitions.ResourceEffects.ContainsKey(Item.Type))
                {
                    // Cooldown comes from the effect table in seconds; types with no entry get a
                    // zero cooldown.
                    CooldownTime.Value = new TimeSpan(0, 0, GameDefinitions.ResourceEffects[Item.Type].CooldownSeconds);
                }
                else
                {
                    CooldownTime.Value = new TimeSpan(0);
                }

                // Update the amount of resources that this item grants
                ResourceAmount effect = ResourceEffectDefinition.Unbox(Item.Type)[0];
                if (effect != null)
                {
                    ItemEffectValue.Value = effect.Amount;
                    // The amount is read as seconds only when the effect is a duration; otherwise
                    // the time span keeps its last value.
                    if(effect.Type == Resources.Duration)
                    {
                        ItemTimeSpan.Value = new TimeSpan(0, 0, effect.Amount);
                    }
                }

				PopulateImages(Item.Images);
			}
		}

		#endregion overrides

		#region buy and use items
		/// <summary>
		/// Buys the resource associated with the StoreItem on the server.
		/// </summary>
		public void PurchaseItem()
		{
			if (Item.Purchasable)
			{
                // The server purchase is sent only after the premium transaction succeeds; buttons
                // stay disabled until the reply.
                MonoSingleton<StoreBundleState>.Instance.TryProcessTransaction(PremiumCost.Value, delegate(bool success, bool wentToStore)
				{	
					if(success)
					{
                        BuyingOrUsing.Value = true;
                        SetPurchasingState(true);
                        // One unit is bought per purchase, and a successful status of 0 chains
                        // straight into consuming it.
                        GameServer4X.Send(new Lorsalio.Server.RequestResourcePurchase() { resourceType = Convert.ToInt32(Item.Type), quantity = 1 }, delegate (int messageId, int status)
                        {
                            BuyingOrUsing.Value = false;
                            if (status == Lorsalio.Websocket.Ack.STATUS_SUCCESS)
                            {
                                // Consume the item immediately after purchase
                                ConsumeItem(true);
                            }
                            Refresh();
                        }, true);
					}
				});
			}
		}

        protected void SetPurchasingState(bool state)
        {
            this._onPurchasingStateChanged.Invoke(state);
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            // Clears the busy flag so a view disabled mid-request does not come back showing it as
            // still busy.
            BuyingOrUsing.Value = false;
        }

        /// <summary>
        /// Consumes the associated with the StoreItem on the server.
        /// </summary>
        public void ConsumeItem()
		{
			ConsumeItem(false);
        }

        public void ConsumeItemFromPurchase()
        {
            ConsumeItem(true);
        }

        /// <summary>
        /// The count is capped by ConsumableCount and by what the player owns; instant-complete
        /// items are always treated as one.
        /// </summary>
        protected virtual void ConsumeItem(bool fromPurchase = false)
		{
			// Get how many I have of this item
			int maxAmount = Mathf.Max(0, ConsumableCount);
            if (Item.Type != Resources.InstantComplete)
            {
                maxAmount = Mathf.Min(maxAmount, PlayerState.me.GetResourceCurrentAmount(Item.Type));
            }
            else
            {
                maxAmount = 1;
            }

			// Nothing to use, so no dialog and the purchasing state is left unchanged.
			if (maxAmount == 0)
			{
				return;
			}

			// If there is only one instance of the item to consume
			// confirm that the user wants to use this item
			if (maxAmount == 1 || fromPurchase || singlePurchaseOnly)
			{
				ConfirmConsumeItem(1, fromPurchase);
			}
			// more than one of the given item to consume
			else
			{
				ConsumeMultipleDialogParameters parameters = new ConsumeMultipleDialogParameters(
					new ResourceAmount(Item.Type, maxAmount), delegate (int number)
					{
						ConfirmConsumeItem(number, fromPurchase);
					}
				);

				ProcessConsumeParameters(parameters);
				DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_consume_multiple, parameters));
			}
            // Disables all buttons in the list until OnItemConsumed clears it.
            SetPurchasingState(true);

        }

		protected virtual void ProcessConsumeParameters(ConsumeMultipleDialogParameters parameters)
		{
			// Override this to add post-processing to the multiple item dialog parameters. 
		}

		protected virtual void OnItemConsumed()
		{
            BuyingOrUsing.Value = false;
            SetPurchasingState(false);
        }
		#endregion using items

		#region helper functions

		/// <summary>
		/// Returns whether the item can be purchased with the player's
		/// current premium currency.
		/// </summary>
		private bool IsAffordable()
		{
			if (Item == null)
			{
				return false;
			}
			// Compares the player's balance in the cost's own currency against the converted
			// premium cost.
			return PlayerState.me.GetResourceCurrentAmount(PremiumCost.Value.Type) >= PremiumCost.Value.Amount;
		}


		/// <summary>
		/// Finds a StoreItemType that is meant to be consumable by a resource type.
		/// </summary>
		/// <returns>The matching store bundle.</returns>
		/// <param name="resourceType">Resource type. ex: Shock, Concussive, TimePurchase.</param>
		private StoreBundleDefinition GetEquivalentBundle(Resources resourceType)
		{
            // Returns the first bundle that matches, or null when no bundle is equivalent to the
            // resource.
            foreach(var bundle in MonoSingleton<StoreBundleState>.Instance.StoreBundles.Values)
            {
                if(bundle.InventoryEquivalent == resourceType)
                {
                    return bundle;
                }
            }


			return null;
		}
		#endregion helper functions
	}
}
