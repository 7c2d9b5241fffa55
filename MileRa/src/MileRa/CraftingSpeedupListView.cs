using UnityEngine;
using Lorsalio;

namespace MileRa
{
    /// <summary>
    /// Speedup item list that passes the current crafting state to each speedup view.
    /// </summary>
    public class CraftingSpeedupListView : ConsumableItemListView
    {
        private CraftingState parentCraftingState;

        public override bool IncludeItem(ResourceDefinition item)
        {
            // include everything. Filtering happens based on time it will take in the reminaing time
            return base.IncludeItem(item);
        }

        public CraftingState ParentCraftingState
        {
            set
            {
                parentCraftingState = value;
            }
        }

        protected override void Refresh()
        {
            base.Refresh();

            // feed the views the crafting state


            foreach (var view in views)
            {
                // Only views of the speedup type receive the state; other views are left
                // unchanged.
                if (view is CraftingSpeedupView)
                {
                    (view as CraftingSpeedupView).SetCraftingState(parentCraftingState);
                }
            }
        }
    }
}
