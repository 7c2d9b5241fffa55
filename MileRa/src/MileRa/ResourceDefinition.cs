/*
 * Turns a server resource record into read-only client fields and derives values from them: hourly
 * production with city, map and alliance bonuses, the storage cap, mana conversion rates and
 * premium-currency prices. Pricing takes one of two paths. Resources flagged ConvertWithBundles
 * are broken into store bundles and speed-up items and priced from those. All other resources are
 * priced with a power curve on the amount. The bundle path uses a static lookup that is built only
 * while it is null, from StoreBundleState and GameDefinitions, so both must be loaded before the
 * first bundle-based price is asked for.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Server;
using UnityEngine;

namespace MileRa
{
  public class ResourceDefinition : IComparable<ResourceDefinition>
  {
    public readonly Dictionary<LabelTypes, Strings> Label;
    public readonly Resources Type;
    public readonly float PremiumCostMultiplier;
    public readonly float PremiumCostExponent;
    public readonly Resources PremiumCurrency;
    public readonly ResourceClasses Class;
    public readonly Dictionary<ImageTypes, int> Images;
    public readonly bool Tick;
    public readonly int CityResourceRate;
    public readonly int MapResourceRate;
    public readonly int BonusResourceRate;
    public readonly bool Purchasable;
    public readonly int BaseMaxAmount;
    public readonly Dictionary<FlagTypes, bool> Flag;
    public readonly LootCategories LootCategory;
    public readonly bool SoftCap;
    public readonly bool ConvertWithBundles;
    public readonly bool CanDonate;
    public readonly int SortOrder;
    public readonly bool HideLabel;
    public readonly bool HasLevels;
    public readonly bool PositiveReinforcementParticle;

    /// <summary>
    /// Maps each yielded resource to the store bundles and speed-up resources that give it, with
    /// the amount one unit yields; each list is sorted ascending by amount once built.
    /// </summary>
    private static Dictionary<Resources, List<StoreBundleResourceAmount>> bundleConversionLookup;

    public readonly List<EffectDefinition> Buffs = new List<EffectDefinition>();

    /// <summary>
    /// Casts the server's integer codes to client enums and converts each server buff into an
    /// EffectDefinition, keeping the server's order.
    /// </summary>
    public ResourceDefinition(Lorsalio.Server.ResourceDefinition serverDefinition)
    {
      this.Flag = serverDefinition.flag.ToDictionary();
      this.Label = serverDefinition.label.ToDictionary();
      this.Type = (Resources)serverDefinition.type;
      this.PremiumCostMultiplier = serverDefinition.premiumCostMultiplier;
      this.PremiumCostExponent = serverDefinition.premiumCostExponent;
      this.PremiumCurrency = (Resources)serverDefinition.premiumCurrency;
      this.Class = (ResourceClasses)serverDefinition.behaviour;
      this.Images = serverDefinition.image.ToDictionary();
      this.Tick = serverDefinition.tick;
      this.LootCategory = (LootCategories)serverDefinition.category;
      this.CityResourceRate = serverDefinition.resourceRate;
      this.MapResourceRate = serverDefinition.mapResourceRate;
      this.Purchasable = serverDefinition.purchasable;
      this.BaseMaxAmount = serverDefinition.maxAmount;
      this.SoftCap = serverDefinition.softCap;
      this.ConvertWithBundles = serverDefinition.convertWithBundles;
      this.CanDonate = serverDefinition.canDonate;
      this.SortOrder = serverDefinition.sortOrder;
      this.HideLabel = serverDefinition.hideLabel;
      this.PositiveReinforcementParticle = serverDefinition.positiveReinforcementParticle;
      this.HasLevels = serverDefinition.hasLevels;

      for (int i = 0; i < serverDefinition.buffs.Count; i++)
      {
        this.Buffs.Add(new EffectDefinition(serverDefinition.buffs[i]));
      }
    }

    #region Resource Bundle Conversion

    /// <summary>
    /// Fills the lookup in two passes: store bundles whose InventoryEquivalent is not Nothing, then
    /// speed-up resources with a positive premium multiplier. Each list is then sorted ascending so
    /// FindSmallestSufficientBundle can stop at the first entry that covers an amount.
    /// </summary>
    private static void InitialiseResourceBundleLookup()
    {
      if (bundleConversionLookup == null)
      {
        var storeBundles = StoreBundleState.Instance.StoreBundles;
        bundleConversionLookup = new Dictionary<Resources, List<StoreBundleResourceAmount>>();

        foreach (var kvp in storeBundles)
        {
          var def = kvp.Value;
          if (def.InventoryEquivalent != Resources.Nothing)
          {
            AddResourceBundleLookup(kvp.Key, def.InventoryEquivalent);
          }
        }

        foreach (var kvp in GameDefinitions.Resources)
        {
          var def = kvp.Value;

          if (def.Class == ResourceClasses.SpeedUp && def.PremiumCostMultiplier > 0)
          {
            AddResourceBundleLookup(kvp.Key, def.Type);
          }
        }

        foreach (var kvp in bundleConversionLookup)
        {
          kvp.Value.Sort((a, b) => a.Amount - b.Amount);
        }
      }
    }

    /// <summary>
    /// Unboxes one unit of a speed-up resource at the Minimum setting and records the first yield.
    /// For example, a speed-up that yields 300 Duration adds (speed-up, 300) to the Duration list.
    /// Types without a resource effect are skipped.
    /// </summary>
    private static void AddResourceBundleLookup(Resources key, Resources resourceType)
    {
      if (GameDefinitions.ResourceEffects.ContainsKey(resourceType))
      {
        var resourceAmount = ResourceEffectDefinition.Unbox(resourceType, 1)[0];
        var resource = resourceAmount.Type;
        var amount = resourceAmount.Amount;

        if (!bundleConversionLookup.ContainsKey(resource))
        {
          bundleConversionLookup[resource] = new List<StoreBundleResourceAmount>();
        }
        bundleConversionLookup[resource].Add(new StoreBundleResourceAmount(key, amount));
      }
    }

    /// <summary>
    /// Same as the resource overload, but bundles whose first yield is Duration are left out, so
    /// only speed-up resources fill the Duration list.
    /// </summary>
    private static void AddResourceBundleLookup(StoreBundles key, Resources resourceType)
    {
      if (GameDefinitions.ResourceEffects.ContainsKey(resourceType))
      {
        var resourceAmount = ResourceEffectDefinition.Unbox(resourceType, 1)[0];
        var resource = resourceAmount.Type;
        var amount = resourceAmount.Amount;


        if (resource != Resources.Duration)
        {
          if (!bundleConversionLookup.ContainsKey(resource))
          {
            bundleConversionLookup[resource] = new List<StoreBundleResourceAmount>();
          }
          bundleConversionLookup[resource].Add(new StoreBundleResourceAmount(key, amount));
        }

      }
    }
    #endregion

    /// <summary>
    /// The returned value is a percentage, and only Wood, Stone and Iron have one; every other type
    /// gets 0.
    /// </summary>
    public static float GetCityProductionBonusPercentage(Resources type)
    {
      float bonus = 0.0f;

      if (type == Resources.Wood)
      {
        bonus = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.CityWoodProductionBonus);
      }
      else if (type == Resources.Stone)
      {
        bonus = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.CityStoneProductionBonus);
      }
      else if (type == Resources.Iron)
      {
        bonus = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.CityIronProductionBonus);
      }

      return bonus;
    }
    #region Properties

    public int HourlyResourceRate
    {
      get
      {
        // A percentage bonus becomes a scale: 10 gives 1.1.
        float bonusScale = (1f + (GetCityProductionBonusPercentage(Type) / 100f));
        // Only the city rate is scaled. For example, city 1000 with a 10 bonus, map 50 and
        // alliance 12.5 give 1162.5, which is floored to 1162.
        float rateHour = (this.CityResourceRate * bonusScale) + MapResourceRate + AllianceBonusRate;

        int rateHourRounded = Mathf.FloorToInt(rateHour);

        return rateHourRounded;
      }
    }

    public float AllianceBonusRate
    {
      get
      {
        float rate = 0.0f;
        // Reads PlayerState.me, so player state must exist. With no alliance, or no bonus for this
        // type, the rate is 0.
        if (PlayerState.me.Alliance != null && PlayerState.me.Alliance.HarvestEfficiencyBonuses.ContainsKey(Type))
        {
          rate = PlayerState.me.Alliance.HarvestEfficiencyBonuses[Type];
        }
        return rate * GameDefinitions.GlobalSettingAsFloat(GlobalSettings.AllianceHarvestBonusScaling);
      }
    }

    public int MaxAmount
    {
      get
      {
        float maxBonusPercentage = 0.0f;
        if (Type == Resources.Wood)
        {
          maxBonusPercentage = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.ResourceStorageWoodBonus);
        }
        else if (Type == Resources.Stone)
        {
          maxBonusPercentage = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.ResourceStorageStoneBonus);
        }
        else if (Type == Resources.Iron)
        {
          maxBonusPercentage = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.ResourceStorageIronBonus);
        }
        // The percentage is added to 1 and multiplied into the base, and the cast truncates. For
        // example, base 50000 with a 20 bonus gives 60000.
        return (int)((this.BaseMaxAmount * (1 + (maxBonusPercentage * 0.01f))));
      }
    }

    public static float ManaConversionRate
    {
      get
      {
        float rate = ResourceDefinition.ManaConversionBaseRate;

        if (PlayerState.me.Alliance != null)
        {
          // The alliance bonus closes part of the gap between the base rate and 1. For example,
          // base 0.6 with bonus 0.5 gives 0.6 + 0.4 × 0.5 = 0.8.
          rate += (1.0f - rate) * ManaConversionAllianceBonus;
        }
        return rate;
      }
    }

    public static float ManaConversionAllianceBonus
    {
      get
      {
        if (PlayerState.me.Alliance == null)
        {
          return 0.0f;
        }
        // Capping the bonus at 1 keeps the adjusted rate from going past 1 when the base rate is
        // at most 1.
        return Mathf.Min(1.0f, PlayerState.me.Alliance.AlchemyEfficiencyBonus);
      }
    }

    public static float ManaConversionBaseRate
    {
      get
      {
        // Three integer percentage settings are summed before dividing. For example, 50 + 5 + 5
        // gives a rate of 0.6.
        return (GameDefinitions.GlobalSettingAsInt(GlobalSettings.ManaConversionEfficiencyPercent) + GameDefinitions.GlobalSettingAsInt(GlobalSettings.ManaConversionEfficiencyBonus) + GameDefinitions.GlobalSettingAsInt(GlobalSettings.ManaConversionEfficiencyBonusHero)) / 100.0f;
      }
    }

    #endregion

    #region Helpers

    public static long ConvertResourcesToMana(long resourceTotal)
    {
      // The cast truncates toward zero. For example, 1000 at rate 0.8 gives 800.
      return (long)(resourceTotal * ManaConversionRate);
    }

    public static long ConvertManaToResources(long manaProduced)
    {
      // This is the inverse of ConvertResourcesToMana. For example, 800 at rate 0.8 gives 1000.
      return (long)(manaProduced / ManaConversionRate);
    }

    public static ResourceAmount ConvertToPremiumCurrency(Resources resourceType, float amount, float freeAmount = 0.0f)
    {
      // A type that has no definition is priced at zero gold.
      var res = ResourceAmount.ZeroGold;

      if (GameDefinitions.Resources.ContainsKey(resourceType))
      {
        res = ConvertToPremiumCurrency(GameDefinitions.Resources[resourceType], amount, freeAmount);
      }
      return res;
    }

    public static ResourceAmount ConvertToPremiumCurrency(ResourceDefinition resourceDef, float amount, float freeAmount = 0.0f)
    {
      //Check if suitable for conversion into smallest effective bundles
      if (resourceDef.ConvertWithBundles)
      {
        float resourceAmount = amount;

        // A non-positive amount yields null here, and ConvertBundlesToPremiumCurrency turns that
        // into zero gold.
        var bundlesQuantityMap = ConvertResourceToBundles(resourceDef.Type, resourceAmount);
        var finalPrice = ConvertBundlesToPremiumCurrency(bundlesQuantityMap);
        return finalPrice;
      }
      else
      {
        float totalAmount = Mathf.Abs(amount);
        float cost = 0.0f;

        //Buy Price
        if (totalAmount > 0)
        {
          // The curve uses the magnitude only. For example, 1000 with multiplier 0.01 and exponent
          // 1.5 gives 10^1.5 ≈ 31.62, which rounds to 32.
          cost += Mathf.Pow(totalAmount * resourceDef.PremiumCostMultiplier, resourceDef.PremiumCostExponent);
          cost = Mathf.RoundToInt(cost);
        }

        // The original sign is put back, so a negative amount gives a negative price in
        // PremiumCurrency, and zero gives 0.
        var price = new ResourceAmount(resourceDef.PremiumCurrency, (int)Math.Round(cost * Mathf.Sign(amount)), 0, 0);

        return price;
      }
    }

    #region Comparison

    public int CompareTo(ResourceDefinition other)
    {
      // Orders definitions ascending by SortOrder.
      return SortOrder - other.SortOrder;
    }

    public static int Compare(Resources typeA, Resources typeB)
    {
      return (GameDefinitions.Resources[typeA].SortOrder - GameDefinitions.Resources[typeB].SortOrder);
    }
    #endregion
    #endregion

    #region PrivateHelpers
    /// <summary>
    /// Works greedily. Each step takes the smallest entry that covers what is left, or the largest
    /// entry if none does, subtracts its amount and counts the pick. For example, with Duration
    /// entries of 60, 300 and 3600, an amount of 4000 takes 3600 (400 left), then 3600 again,
    /// giving that item × 2.
    /// </summary>
    private static List<StoreBundleResourceAmount> ConvertResourceToBundles(Resources resource, float amount)
    {
      if (amount <= 0)
      {
        return null;
      }

      InitialiseResourceBundleLookup();

      //Lookup quantity of each bundle in sorted order
      List<StoreBundleResourceAmount> bundlesQuantityMap = new List<StoreBundleResourceAmount>();
      // Picks are counted by Resources id or StoreBundles id in separate dictionaries. The same
      // instance also sits in bundlesQuantityMap, so AddAmount updates the list, which keeps
      // first-pick order.
      Dictionary<Resources, StoreBundleResourceAmount> resourcesQuantityLookup = new Dictionary<Resources, StoreBundleResourceAmount>();
      Dictionary<StoreBundles, StoreBundleResourceAmount> bundlesQuantityLookup = new Dictionary<StoreBundles, StoreBundleResourceAmount>();

      float currentAmount = amount;

      while (currentAmount > 0)
      {
        var sufficientBundle = FindSmallestSufficientBundle(resource, ref currentAmount);
        if (sufficientBundle != null)
        {
          if (sufficientBundle.IsBundle)
          {
            if (!bundlesQuantityLookup.ContainsKey(sufficientBundle.BundleId))
            {
              bundlesQuantityLookup[sufficientBundle.BundleId] = new StoreBundleResourceAmount(sufficientBundle.BundleId, 1);
              bundlesQuantityMap.Add(bundlesQuantityLookup[sufficientBundle.BundleId]);
            }
            else
            {
              bundlesQuantityLookup[sufficientBundle.BundleId].AddAmount(1);
            }
          }
          else
          {
            if (!resourcesQuantityLookup.ContainsKey(sufficientBundle.ResourceId))
            {
              resourcesQuantityLookup[sufficientBundle.ResourceId] = new StoreBundleResourceAmount(sufficientBundle.ResourceId, 1);
              bundlesQuantityMap.Add(resourcesQuantityLookup[sufficientBundle.ResourceId]);
            }
            else
            {
              resourcesQuantityLookup[sufficientBundle.ResourceId].AddAmount(1);
            }
          }

        }
      }

      return bundlesQuantityMap;
    }

    /// <summary>
    /// Reduces the caller's amount by the chosen entry's amount, and can leave it negative. Throws
    /// ArgumentException when no item yields the resource.
    /// </summary>
    private static StoreBundleResourceAmount FindSmallestSufficientBundle(Resources resource, ref float amount)
    {
      if (!bundleConversionLookup.ContainsKey(resource))
      {
        throw new ArgumentException("No lookup defined for: " + resource);
      }

      List<StoreBundleResourceAmount> bundleAmountsList = bundleConversionLookup[resource];

      for (int i = 0; i < bundleAmountsList.Count; i++)
      {
        if (bundleAmountsList[i].Amount >= amount || i == bundleAmountsList.Count - 1)
        {
          amount -= bundleAmountsList[i].Amount;
          return bundleAmountsList[i];
        }
      }

      return null;
    }

    /// <summary>
    /// A bundle entry costs its first ResourceCost times its count. A resource entry prices its
    /// count as a resource amount through ConvertToPremiumCurrency. The currency comes from the
    /// first priced entry, and all amounts are summed into it and rounded once at the end.
    /// </summary>
    private static ResourceAmount ConvertBundlesToPremiumCurrency(List<StoreBundleResourceAmount> bundlesToBuy)
    {
      if (bundlesToBuy == null || bundlesToBuy.Count == 0)
      {
        return ResourceAmount.ZeroGold;
      }

      InitialiseResourceBundleLookup();

      ResourceAmount finalPrice = null;
      float priceAmount = 0;

      for (int i = 0; i < bundlesToBuy.Count; i++)
      {
        var bundleToBuy = bundlesToBuy[i];
        if (bundleToBuy.IsBundle)
        {
          var bundleDef = StoreBundleState.Instance.StoreBundles[bundleToBuy.BundleId];

          if (bundleDef != null)
          {
            if (finalPrice == null)
            {
              finalPrice = ResourceAmount.Zero(bundleDef.ResourceCost[0].Type);
            }
            priceAmount += bundleDef.ResourceCost[0].Amount * bundleToBuy.Amount;
          }
        }
        else
        {
          var resourceDef = GameDefinitions.Resources[bundleToBuy.ResourceId];

          if (resourceDef != null)
          {

            var unitPrice = ResourceDefinition.ConvertToPremiumCurrency(resourceDef, bundleToBuy.Amount);

            if (finalPrice == null)
            {
              finalPrice = ResourceAmount.Zero(unitPrice.Type);
            }
            priceAmount += unitPrice.Amount;
          }

        }
      }

      if (finalPrice == null)
      {
        finalPrice = ResourceAmount.ZeroGold;
      }

      finalPrice.AddAmount(Mathf.RoundToInt(priceAmount));

      return finalPrice;
    }

    #endregion

  }
}
