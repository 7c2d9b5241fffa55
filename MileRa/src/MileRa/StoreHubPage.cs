using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    /// <summary>
    /// Shows the featured store bundles while the page is visible. A global setting decides whether
    /// featured draw packs go into FeaturedBundles and other featured bundles into OtherBundles, or
    /// every featured bundle goes into FeaturedBundles. Refresh runs on show and again each time
    /// the store state raises its update event; the subscription is removed on hide. Each Refresh
    /// also schedules one coroutine that refreshes again when the earliest end time among featured
    /// bundles is reached, and hiding stops it.
    /// </summary>
    public class StoreHubPage : GuiPageContent
    {
        public readonly Bindable<List<StoreBundleDefinition>> FeaturedBundles = new Bindable<List<StoreBundleDefinition>>(new List<StoreBundleDefinition>());
        public readonly Bindable<List<StoreBundleDefinition>> OtherBundles = new Bindable<List<StoreBundleDefinition>>(new List<StoreBundleDefinition>());

        public readonly Bindable<bool> SplitFeaturedBundles = new Bindable<bool>();

        /// <summary>
        /// Handle of the single pending expiry coroutine; null when none is scheduled.
        /// </summary>
        private Coroutine expiryRefresh;

        public override void OnShow(GuiPageParameters parameters)
        {
            Refresh();
            StoreBundleState._onUpdateStoreBundles += Refresh;
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            StopExpiryRefresh();
            StoreBundleState._onUpdateStoreBundles -= Refresh;
        }

        private IEnumerator RefreshOnBundleExpiry(DateTime expiryTime)
        {
            // MaxValue means no featured bundle has an end time, so the coroutine ends at once
            // without waiting or refreshing.
            if (expiryTime != DateTime.MaxValue)
            {
                // Seconds left until expiry by server time, e.g. an end time 90 seconds after the
                // current server time gives a 90-second wait.
                float duration = (float)(expiryTime - ServerTime.CurrentTime).TotalSeconds;
                yield return new WaitForSeconds(duration);
                Refresh();
            }
            expiryRefresh = null;
        }

        private void StopExpiryRefresh()
        {
            if (expiryRefresh != null)
            {
                StopCoroutine(expiryRefresh);
                expiryRefresh = null;
            }
        }

        private List<StoreBundleDefinition> _bundles;
        /// <summary>
        /// Non-featured bundles are skipped entirely. Example with the split setting on: a featured
        /// draw pack goes to FeaturedBundles, a featured gold bundle to OtherBundles. With it off,
        /// both go to FeaturedBundles.
        /// </summary>
        private void Refresh()
        {
            // Check settings if featured bundles should be split
            SplitFeaturedBundles.Value = GameDefinitions.GlobalSettingAsBool(GlobalSettings.SplitFeaturedBundles);


            FeaturedBundles.Value.Clear();
            OtherBundles.Value.Clear();

            // Starts at MaxValue so that any featured bundle with an end time replaces it; only
            // the earliest end time survives the loop.
            DateTime nextExpiryTime = DateTime.MaxValue;

            List<StoreBundleDefinition> allBundles = MonoSingleton<StoreBundleState>.Instance.PurchasableStoreBundles(ref _bundles);
            for (int i = 0; i < allBundles.Count; i++)
            {
                StoreBundleDefinition bundle = allBundles[i];
                //Split drawpacks and other kind of bundles
                if (bundle.IsFeatured)
                {
                    if (SplitFeaturedBundles)
                    {
                        if (bundle.IsOfType(StoreBundleItemTypes.DrawPack))
                        {
                            FeaturedBundles.Value.Add(bundle);
                        }
                        else
                        {
                            OtherBundles.Value.Add(bundle);
                        }
                    }
                    else
                    {
                        FeaturedBundles.Value.Add(bundle);
                    }

                    if (bundle.HasEndTime)
                    {
                        if (bundle.EndTime < nextExpiryTime)
                        {
                            nextExpiryTime = bundle.EndTime;
                        }
                    }
                }
            }

            FeaturedBundles.MarkChanged();
            OtherBundles.MarkChanged();

            // Any previously scheduled expiry coroutine is stopped before a new one starts, so
            // repeated refreshes leave at most one pending.
            StopExpiryRefresh();
            expiryRefresh = StartCoroutine(RefreshOnBundleExpiry(nextExpiryTime));
        }
    }
}
