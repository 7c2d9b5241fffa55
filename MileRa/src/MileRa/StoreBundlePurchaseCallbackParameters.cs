using Lorsalio.Server;
using Lorsalio.UI;

namespace MileRa
{
    /// <summary>
    /// Carries the outcome of a bundle purchase to the page that shows the result, including which
    /// dialog or overlay should follow.
    /// </summary>
    public class StoreBundlePurchaseCallbackParameters : GuiPageCallbackParameters
    {
        public RequestStoreBundlePurchase PurchaseRequest;

        public GuiPageIdentifier DialogToShow;
        public GuiPageIdentifier OverlayToShow;

        /// <summary>
        /// Explicit currency type; None means it was not set and CurrencySpent falls back to the
        /// request.
        /// </summary>
        public Resources CurrencyTypeSpent;

        public StoreBundleView.PurchaseType PurchaseType;

        // The bundle that was purchased
        public StoreBundleDefinition Bundle;

        // Currency spent on the bundle purchase, but only valid when
        // the bundle is a currency purchase
        // Includes a fallback to infer the currency spent from the bundle definition
        public Resources CurrencySpent
        {
            get
            {
                // An explicitly set currency type wins over anything inferred from the request.
                if (CurrencyTypeSpent != Resources.Nothing)
                {
                    return CurrencyTypeSpent;
                }
                else if (PurchaseRequest != null && PurchaseRequest.spendResources.Count > 0)
                {
                    // Only the first spent resource is considered, so a purchase spending several
                    // currencies reports just the first.
                    return (Resources)PurchaseRequest.spendResources[0].type;
                }
                return Resources.Nothing;
            }
        }
    }
}
