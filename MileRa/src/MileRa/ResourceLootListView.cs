/*
 * Filters resource amounts for a loot list. It hides the chest type itself when one is set. It
 * then keeps either only entries with positive importance or only entries with a positive amount.
 */
using System;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using static Lorsalio.UI.Binding.BindingUtils;

namespace MileRa
{
    public class ResourceLootListView : DynamicListView<ResourceLootView, ResourceAmount>
    {
        public Resources ChestType = Resources.Nothing;
        public bool showOnlyImportantLoot = false;
        public override bool IncludeItem(ResourceAmount item)
        {
            // With ChestType left as Nothing, no type is hidden.
            if (ChestType != Resources.Nothing && item.Type == ChestType) { return false; }
            if (showOnlyImportantLoot)
            {
                return item.Importance > 0;
            }
            else
            {
                return item.Amount > 0;
            }
        }
    }
}
