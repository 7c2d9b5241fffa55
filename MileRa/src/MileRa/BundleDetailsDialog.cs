using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System.Collections;
using UnityEngine;

namespace MileRa
{
    public class BundleDetailsParameters : GuiPageParameters
    {
        public BundleDetailsParameters(StoreBundleDefinition bundle)
        {
            Bundle = bundle;
        }

        public StoreBundleDefinition Bundle { get; private set; }
    }

    public class BundleDetailsDialog : GuiPageContent
    {
        public readonly Bindable<StoreBundleDefinition> Bundle = new Bindable<StoreBundleDefinition>();

        Coroutine expiryCoroutine;
        Card cachedCard;

        [SerializeField]
        CardPageView cardPageView;

        public override void OnShow(GuiPageParameters parameters)
        {
            BundleDetailsParameters bundleParams = parameters as BundleDetailsParameters;
            if (bundleParams != null)
            {
                Bundle.Value = bundleParams.Bundle;

                // Only bundles with an end time are watched; others stay open until closed.
                if (Bundle.Value.HasEndTime)
                {
                    expiryCoroutine = StartCoroutine(TestForBundleExpiry());
                }
            }

            // restore card page as we left it to preserve state
            if (cachedCard != null && cardPageView != null)
            {
                cardPageView.SetPageFromItem(cachedCard);
                cachedCard = null;
            }
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            if (expiryCoroutine != null)
            {
                StopCoroutine(expiryCoroutine);
                expiryCoroutine = null;
            }
        }

        /// <summary>
        /// Reused between yields to avoid allocating a new wait every half second.
        /// </summary>
        WaitForSeconds expiryTestInterval = new WaitForSeconds(0.5f);
        IEnumerator TestForBundleExpiry()
        {
            // Closes the page once the end time is reached, and also if the bundle becomes null.
            while (Bundle.Value != null && Bundle.Value.EndTime > ServerTime.CurrentTime)
            {
                yield return expiryTestInterval;
            }
            DialogSystem.Instance.CloseCurrentPage(ParentPage.Identifier);
        }

        public void OnCloseCardDetailDialog(Card card)
        {
            // if this comes in as null, we opened the card detail for another reason and will use the data that was inside the binding
            // cache the card here so we know what entry was selected when returning to the bundle
            cachedCard = card;
        }
    }
}
