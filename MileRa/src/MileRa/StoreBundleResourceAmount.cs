/*
 * Pairs an amount with either a store bundle or a single resource. IsBundle tells which of
 * BundleId and ResourceId the constructor set; the other keeps its default value.
 */
using UnityEngine;

namespace MileRa
{
    public class StoreBundleResourceAmount
    {
        public StoreBundleResourceAmount(StoreBundles id, int amount)
        {
            this.IsBundle = true;
            this.BundleId = id;
            this.Amount = amount;
        }

        public StoreBundleResourceAmount(Resources id, int amount)
        {
            this.IsBundle = false;
            this.ResourceId = id;
            this.Amount = amount;
        }

        public int Amount { get; private set; }

        public readonly bool IsBundle;

        public readonly StoreBundles BundleId;

        public readonly Resources ResourceId;

        public void AddAmount(int amount)
        {
            this.Amount += amount;
        }
    }
}
