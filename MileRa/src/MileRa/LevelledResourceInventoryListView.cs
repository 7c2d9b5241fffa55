/*
 * Lists levelled resources as one entry per level, filtered by an optional level range.
 * IncludeItem adds those entries to items itself and always returns false, so resources without
 * levels are left out.
 */
using Lorsalio.UI;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
    public class LevelledResourceInventoryListView : ResourceInventoryListView
    {
        public int MaxLevel = -1;
        public int MinLevel = -1;

        [SerializeField]
        private int expandUpToLevel = 0;

        public override bool IncludeItem(ResourceInventoryInfo item)
        {
            if (!SharedShouldInclude(item))
            {
                return false;
            }

            if (item.HasLevels)
            {
                List<int> amountsByLevel = item.GetAmountSplitByLevel(expandUpToLevel);
                // Level 0 is skipped. A level is listed when it holds an amount or is at most
                // expandUpToLevel; with expandUpToLevel 2, levels 1 and 2 are listed even when
                // empty.
                for (int i = 1; i < amountsByLevel.Count; i++)
                {
                    if (amountsByLevel[i] > 0 || i <= expandUpToLevel)
                    {
                        if (ShouldIncludeLevel(item, i))
                        {
                            items.Add(new ResourceInventoryInfo(item, i));
                        }
                    }
                }
            }

            return false;
        }

        protected bool ShouldIncludeLevel(ResourceInventoryInfo item, int level)
        {
            // Bounds are inclusive, and a negative value turns that bound off.
            if ((MinLevel >= 0 && level < MinLevel) || (MaxLevel >= 0 && level > MaxLevel))
            {
                return false;
            }
            return true;
        }
    }
}
