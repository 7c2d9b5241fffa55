using Lorsalio.Server;
using Lorsalio.UI.Binding;
using UnityEngine;
using Lorsalio.UI;

namespace MileRa
{
    /// <summary>
    /// Base for VIP consumable item lists; each subclass names the resource class it covers.
    /// </summary>
    public abstract class VipItemListView : ConsumableItemListView
    {
        public void SetUp(VipState vipState)
        {
        }

        protected abstract ResourceClasses ResourceClass { get; }
    }
}
