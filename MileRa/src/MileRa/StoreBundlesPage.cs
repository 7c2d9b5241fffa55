/*
 * Lists the purchasable store bundles that match one bundle type, or every bundle when
 * showAllTypes is set. Promoted bundles go into PromotedBundles and the rest into Bundles, for
 * binding to the UI. Refresh rebuilds both lists on show and whenever BundleType is set. A
 * purchase-end callback taken from StorePageParameters is held until TransactionEnded fires it
 * once. Hiding the page fires it with false if nothing fired it earlier.
 */
using System;
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
    public class StoreBundlesPage : GuiPageContent
    {
        public readonly Bindable<List<StoreBundleDefinition>> Bundles = new Bindable<List<StoreBundleDefinition>>(new List<StoreBundleDefinition>());
        public readonly Bindable<List<StoreBundleDefinition>> PromotedBundles = new Bindable<List<StoreBundleDefinition>>(new List<StoreBundleDefinition>());

        [UnityEngine.SerializeField] private bool showAllTypes;
        [UnityEngine.SerializeField] private StoreBundleItemTypes bundleType;

        public StoreBundleItemTypes BundleType
        {
            get { return bundleType; }
            // Assigning the type immediately rebuilds the lists, so the view follows the new
            // filter without another OnShow.
            set
            {
                bundleType = value;
                Refresh();
            }
        }

        /// <summary>
        /// Passed by reference to PurchasableStoreBundles on every Refresh and kept between calls.
        /// </summary>
        private List<StoreBundleDefinition> _bundles;
        private Action<bool> transactionEndCallback;
        
        public override void OnShow(GuiPageParameters parameters)
        {
            if (parameters is StorePageParameters storeParameters)
            {
                transactionEndCallback = storeParameters.OnEndPurchase;
            }

            Refresh();
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            // Reports an unfinished purchase as a failure; does nothing if the callback already
            // ran or none was given.
            TransactionEnded(false);
            base.OnHide(parameters);
        }

        /// <summary>
        /// Clears both lists in place, refills them from the store state, then marks both bindables
        /// changed, since the list objects themselves are never replaced.
        /// </summary>
        public void Refresh()
        {
            Bundles.Value.Clear();
            PromotedBundles.Value.Clear();

            List<StoreBundleDefinition> allBundles = MonoSingleton<StoreBundleState>.Instance.PurchasableStoreBundles(ref _bundles);
            for (int i = 0; i < allBundles.Count; i++)
            {
                StoreBundleDefinition bundle = allBundles[i];
                if (IsMatchingBundle(bundle))
                {
                    if (bundle.IsPromoted)
                    {
                        PromotedBundles.Value.Add(bundle);
                    }
                    else
                    {
                        Bundles.Value.Add(bundle);
                    }
                }
            }

            Bundles.MarkChanged();
            PromotedBundles.MarkChanged();
        }

        /// <summary>
        /// The field is cleared before the callback runs, so a nested or later call, such as the
        /// one in OnHide, cannot invoke it a second time.
        /// </summary>
        public void TransactionEnded(bool success)
        {
            if (transactionEndCallback != null)
            {
                var callback = transactionEndCallback;
                transactionEndCallback = null;
                callback(success);
            }
        }

        private bool IsMatchingBundle(StoreBundleDefinition bundle)
        {
            return showAllTypes || bundle.IsOfType(BundleType);
        }

        private bool IsPromoted(StoreBundleDefinition bundle) { return bundle.IsPromoted; }
        private bool IsNotPromoted(StoreBundleDefinition bundle) { return !bundle.IsPromoted; }
    }
}
