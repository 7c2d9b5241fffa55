using System;
using UnityEngine;

namespace MileRa
{
    /// <summary>
    /// Mutable resource quantity; AddAmount and SetAmount change it in place, so shared instances
    /// such as ZeroGold can be altered by callers.
    /// </summary>
    public class ResourceAmount : IComparable<ResourceAmount>
    {
        public static readonly ResourceAmount ZeroGold = new ResourceAmount(Resources.Gold, 0);

        public readonly Resources Type;
        /// <summary>
        /// Higher means more important for UI updates; defaults to zero.
        /// </summary>
        public readonly int Importance;

        public ResourceAmount(Lorsalio.Server.ResourceAmount resourceAmount)
        {
            this.Type = (Resources)resourceAmount.type;
            this.Amount = (int)resourceAmount.amount;
            this.Level = resourceAmount.level;
        }

        /// <param name="importance">Defines importance for updating the UI. In a list of ResourceAmounts, select the item with the highest value</param>
        public ResourceAmount(Lorsalio.Server.ResourceAmount resourceAmount, int importance) : this(resourceAmount)
        {
            Importance = importance;
        }

        /// <param name="importance">Defines importance for updating the UI. In a list of ResourceAmounts, select the item with the highest value</param>
        public ResourceAmount(ResourceAmount resourceAmount, int count = 1, int importance = 0)
        {
            this.Type = resourceAmount.Type;
            // Scales the amount by count, e.g. 5 gold with count 3 gives 15; Level is kept but
            // Importance is replaced.
            this.Amount = resourceAmount.Amount * count;
            this.Level = resourceAmount.Level;
            this.Importance = importance;
        }

        /// <param name="importance">Defines importance for updating the UI. In a list of ResourceAmounts, select the item with the highest value</param>
        public ResourceAmount(Resources type, int amount, int level = 0, int importance = 0)
        {
            this.Type = type;
            this.Amount = amount;
            this.Level = level;
            this.Importance = importance;
        }

        public int Amount { get; private set; }

        public int Level { get; private set; }

        public static ResourceAmount Zero(Resources resource)
        {
            return new ResourceAmount(resource, 0);
        }

        public void AddAmount(int delta)
        {
            Amount += delta;
        }

        public void SetAmount(int amount)
        {
            Amount = amount;
        }

        /// <summary>
        ///     null means first, all others are sorted by Resources
        /// </summary>
        public int CompareTo(ResourceAmount other)
        {
            if (other == null)
            {
                return 1;
            }

            return ResourceDefinition.Compare(Type, other.Type);
        }

        /// <summary>
        /// The arithmetic operators keep only Type and Amount; Level and Importance reset to zero
        /// on the result.
        /// </summary>
        public static ResourceAmount operator +(ResourceAmount resAmt, int quantity)
        {
            return new ResourceAmount(resAmt.Type, resAmt.Amount + quantity);
        }

        public static ResourceAmount operator -(ResourceAmount resAmt, int quantity)
        {
            return new ResourceAmount(resAmt.Type, resAmt.Amount - quantity);
        }

        public static ResourceAmount operator *(ResourceAmount resAmt, int quantity)
        {
            return new ResourceAmount(resAmt.Type, resAmt.Amount * quantity);
        }

        /// <summary>
        /// Rounds down, so 7 * 0.5 gives 3 and -7 * 0.5 gives -4.
        /// </summary>
        public static ResourceAmount operator *(ResourceAmount resAmt, float multiplier)
        {
            return new ResourceAmount(resAmt.Type, Mathf.FloorToInt(resAmt.Amount * multiplier));
        }
    }
}
