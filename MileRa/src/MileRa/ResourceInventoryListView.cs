/*
 * Filters inventory entries for a dynamic list. An entry is kept only if its definition is flagged
 * for the inventory, its amount is positive and it is not power, subject to optional class
 * restriction and exclusion. IncludeItem also drops entries that have levels. ReloadSameItems
 * reassigns a copy of the current entries.
 */
using System;
using System.Collections.Generic;
using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
    public class ResourceInventoryListView : DynamicListView<ResourceInventoryView, ResourceInventoryInfo>
    {
        [SerializeField] ResourceClasses[] restrictToClasses = null;
        [SerializeField] ResourceClasses[] excludeClasses = null;

        protected virtual bool SharedShouldInclude(ResourceInventoryInfo item)
        {
            if (item == null) return false;

            var definition = GameDefinitions.Resources[item.Type];
            var ret = definition != null && definition.Flag[FlagTypes.ShowInInventory] && item.CurrentAmount > 0 && item.Type != Resources.Power;
            // Class filters apply only when both arrays are assigned, and an empty array filters
            // nothing. Restriction is checked first, and exclusion only when restriction kept the
            // entry.
            if (ret && restrictToClasses != null && excludeClasses != null)
            {
                if (restrictToClasses.Length > 0 && Array.IndexOf(restrictToClasses, definition.Class) < 0)
                {
                    ret = false;
                }
                else if (excludeClasses.Length > 0 && Array.IndexOf(excludeClasses, definition.Class) >= 0) ret = false;
            }

            return ret;
        }

        public override bool IncludeItem(ResourceInventoryInfo item)
        {
            return SharedShouldInclude(item) && !item.HasLevels;
        }

        /// <summary>
        /// Assigns a new list holding the same entries so the Items setter runs again; an empty
        /// list is left alone.
        /// </summary>
        protected void ReloadSameItems()
        {
            if (items.Count == 0) { return; }
            var reloadedItems = new List<ResourceInventoryInfo>();
            reloadedItems.AddRange(items);
            Items = reloadedItems;
        }
    }
}
