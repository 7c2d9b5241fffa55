/*
 * A recipe list that can hide recipes whose equipment output belongs to a different equipment slot
 * than RestrictToTargetSlot.
 */
using UnityEngine;
using Lorsalio;

namespace MileRa
{
    public class CraftingRecipeListView : LevelledResourceInventoryListView
    {
        private EquipmentSlotDefinition restrictToTargetSlot;
        public EquipmentSlotDefinition RestrictToTargetSlot
        {
            set
            {
                // A change means one side is null and the other is not, or both are set with
                // different slot types. The list reloads only then, so setting the same slot again
                // costs no reload.
                var changed = (restrictToTargetSlot == null != (value == null));

                if (!changed && restrictToTargetSlot != null && value != null)
                {
                    changed = (restrictToTargetSlot.Type != value.Type);
                }
                
                restrictToTargetSlot = value;

                if (changed)
                {
                    ReloadSameItems();
                }
            }
        }

        protected override bool SharedShouldInclude(ResourceInventoryInfo item)
        {
            var shouldInclude = base.SharedShouldInclude(item);

            if(shouldInclude && item != null && restrictToTargetSlot != null)
            {
                var crafting = CraftingRecipeDefinition.GetOutputItemEquipment(item.Type);
                // Recipes with no equipment output are kept whatever the restriction is.
                if(crafting != null)
                {
                    if(crafting.Slot != restrictToTargetSlot.Type)
                    {
                        shouldInclude = false;
                    }
                }    
            }

            return shouldInclude;
        }
    }
}
