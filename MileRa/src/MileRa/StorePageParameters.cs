/*
 * StorePageParameters carries a default bundle filter and an optional callback that
 * StoreBundlesPage invokes with the purchase outcome. StorePageParameterComponent installs its
 * serialized CardStorePageParameters as the page parameters in Awake.
 */
using System;
using Lorsalio.UI;

namespace MileRa
{
    [Serializable]
    public class StorePageParameters : GuiPageParameters
    {
        public StoreBundleItemTypes DefaultFilter;

        public Action<bool> OnEndPurchase;

        public StorePageParameters(StoreBundleItemTypes defaultFilter, Action<bool> onEndPurchase = null)
        {
            DefaultFilter = defaultFilter;
            OnEndPurchase = onEndPurchase;
        }
    }

    public class StorePageParameterComponent : GuiPageParameterComponent
    {
        public CardStorePageParameters pageParams;

        private void Awake()
        {
            m_pageParameters = pageParams;
        }
    }
}
