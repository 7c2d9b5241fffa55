using System;
using System.Collections.Generic;
using Lorsalio.Server;
using Lorsalio.Utils;
namespace MileRa
{
    /// <summary>
    /// Client-side information about player resources.
    /// </summary>
    public class ResourceInventoryInfo : IComparable<ResourceInventoryInfo>
    {
        public readonly Resources Type;

        /// <summary>
        /// Last known total resource amount. Serves as the source of truth for resource amounts;
        /// amount : total equals that of the server.
        /// </summary>
        public double CurrentAmount;

        /// <summary>
        /// Last known total resource amount. Serves as a base for visual ticking, and is updated to the
        /// CurrentAmount each time we get an update from the server.
        /// amount : lastUpdateAmount is proportional.
        /// </summary>
        public double LastUpdateAmount;
        public int Level;
        public string EquipmentObjectId;

        /// <summary>
        /// Amounts for levels 1 and up, with index 0 holding level 1.
        /// </summary>
        int[] levels = null;
        /// <summary>
        /// MinValue until Set runs, so Tick on an object built without a server update sees a huge
        /// elapsed time.
        /// </summary>
        DateTime lastUpdated = DateTime.MinValue;

        List<int> amountSplitByLevel = null;

        /// <summary>
        /// Returns an object containing the resource identified by the enum given. Assumes level zero. Will not tick as we don't know the last updated state.
        /// </summary>
        public ResourceInventoryInfo(Resources type, int level = 0)
        {
            this.Type = type;
            this.Level = level;
            this.CurrentAmount = PlayerState.me.GetResourceCurrentAmountAsDouble(type, level);
        }

        public ResourceInventoryInfo(Lorsalio.Server.ResourceInventoryInfo resourceInfo)
        {
            this.Type = (Resources)resourceInfo.type;
            Set(resourceInfo);
        }

        /// <summary>
        /// Constructs a level-specific ResourceInventoryInfo derived from a "base" zero-level ResourceInventoryInfo.
        /// </summary>
        public ResourceInventoryInfo(ResourceInventoryInfo baseInfo, int level)
        {
            this.Level = level;
            this.Type = baseInfo.Type;
            // The total becomes the tick base, while CurrentAmount holds only this level's amount.
            this.LastUpdateAmount = baseInfo.CurrentAmount;
            this.CurrentAmount = baseInfo.GetAmountAtLevel(Level);
        }

        /// <summary>
        /// Does not take into account levels backwards
        /// </summary>
        public ResourceInventoryInfo(Equipment specificEquipmentObject)
        {
            this.Type = specificEquipmentObject.Type;
            this.Level = specificEquipmentObject.Level;
            this.EquipmentObjectId = specificEquipmentObject.Id;
            this.CurrentAmount = 1;
            this.LastUpdateAmount = 1;
        }

        /// <summary>
        /// Can this type meaningfully have levels or not?
        /// </summary>
        public bool HasLevels => GameDefinitions.Resources[Type].HasLevels && Level == 0;

        /// <summary>
        /// Returns the highest level declared as part of this resource amount object. Note that the highest level tier might be zero, as levels are sent as an array and <= the maximum available level in the game definitions.
        /// </summary>
        public int MaxDefinedLevel => HasLevels && levels != null ? levels.Length : 0;

        /// <summary>
        /// Sets the level array and total amount of this resource, from a ServerResourceInventoryInfo object as sent by the server.
        /// </summary>
        public void Set(Lorsalio.Server.ResourceInventoryInfo resourceInfo)
        {
            CurrentAmount = resourceInfo.amount;
            LastUpdateAmount = CurrentAmount;
            lastUpdated = TimeUtils.FromUnixTime(resourceInfo.lastUpdate);

            // An empty level list leaves any earlier levels and cached split as they were.
            if (resourceInfo.levels.Count > 0)
            {
                this.levels = resourceInfo.levels.ToArray();
                this.amountSplitByLevel = null; // wipe it in case it's been set before
            }
        }

        /// <summary>
        /// Lookup table of resource amounts split by level, starting at level 0. Assumes any levels below zero are unoccupied.
        /// </summary>
        public List<int> GetAmountSplitByLevel(int expandUpToLevel = 0)
        {
            // Cached on first call, so a later call with a larger expandUpToLevel does not extend
            // the list; Set clears the cache.
            if (amountSplitByLevel == null)
            {
                amountSplitByLevel = new List<int>();
                if (HasLevels && Level == 0)
                {
                    // Index 0 holds the total amount, followed by each level's amount.
                    amountSplitByLevel.Add((int)CurrentAmount);
                    if (levels != null)
                    {
                        int i = 0;
                        for (i=0;i<levels.Length;i++)
                        {
                            amountSplitByLevel.Add(levels[i]);
                        }
                        // fill in empty space (useful for UI purposes)
                        for (;i<expandUpToLevel;i++)
                        {
                            amountSplitByLevel.Add(0);
                        }
                    }
                }
            }
            return amountSplitByLevel;
        }

        /// <summary>
        /// Returns the amount at a given level.
        /// </summary>
        public double GetAmountAtLevel(int level)
        {
            return CalculateLevelledAmount(level, thisLevelOnly:true);
        }

        /// <summary>
        /// Returns the amount at a given level or higher. Safe for levels above buildings.
        /// </summary>
        public double GetAmountAtLevelOrHigher(int level)
        {
            return CalculateLevelledAmount(level, thisLevelOnly:false);
        }

        private double CalculateLevelledAmount(int level, bool thisLevelOnly = false)
        {
            if (level <= 0 || !HasLevels)
            {
                return this.CurrentAmount;
            }

            int count = 0;

            if (levels == null || levels.Length == 0)
            {
                return count;
            }

            // Note: 1-based resource levels 
            for (int i=level-1;i<levels.Length;i++)
            {
                count += levels[i];
                if (thisLevelOnly)
                {
                    return count;
                }
            }

            return count;
        }

        public int CompareTo(ResourceInventoryInfo other)
        {
            if (other == null)
            {
                return -1;
            }

            int result = ResourceDefinition.Compare(Type, other.Type);
            if (result != 0)
            {
                return result;
            }

            // Within one type, lower levels sort first; a null other sorts after.
            return Level - other.Level;
        }

        public void Tick() {
            var res = GameDefinitions.Resources[Type];
            // Stops ticking once CurrentAmount reaches the max, and skips types with no positive
            // hourly rate.
            if (res != null && res.Tick && CurrentAmount < res.MaxAmount && res.HourlyResourceRate > 0) {
                // time since last update
                double timeSinceLastUpdate = ServerTime.CurrentTime.Subtract(lastUpdated).TotalMilliseconds;

                double globalRate = res.HourlyResourceRate; 

                // used for approximation only
                double resourceTickFrequencyMs = (60 * 60 * 1000) / globalRate;

                double intervalsPassed = timeSinceLastUpdate / resourceTickFrequencyMs;

                int intervalsToTick = (int)Math.Floor(intervalsPassed);
                if (intervalsToTick > 0)
                {    
                    // tick the base resource by one per elapsed interval
                    CurrentAmount = Math.Max(0, Math.Min(LastUpdateAmount + intervalsToTick, res.MaxAmount));
                }
            }
        }
    }
}
