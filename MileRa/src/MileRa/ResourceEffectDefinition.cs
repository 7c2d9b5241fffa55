/*
 * Holds the list of resources an item yields, each with amount, chance, base factor, level range
 * and group, and unboxes it. The static Unbox looks up a type's effect and returns the guaranteed
 * Minimum yield. If the type has no effect or nothing is guaranteed, it returns one unit of the
 * type itself. CalculateUnboxFactor sets the per-entry multiplier for each mode, and
 * GetNumberOfSpeedupsRequired uses the Minimum yield of a speed-up to count how many cover a
 * remaining time.
 */
using Lorsalio.Server;
using UnityEngine;

namespace MileRa
{
  public class ResourceEffectDefinition
  {
    private ResourceAmountChance[] resourceAmountsChances;
    public readonly int CooldownSeconds;

    public ResourceEffectDefinition(Lorsalio.Server.ResourceEffectDefinition serverDefinition)
    {
      // The length comes from resourceType. Shorter parallel lists leave defaults: amount 0,
      // levels 0, chance 1, base factor 1, group 0.
      this.resourceAmountsChances = new ResourceAmountChance[serverDefinition.resourceType.Count];

      int cooldownSeconds = 0;
      for (int i = 0; i < this.resourceAmountsChances.Length; ++i)
      {
        var resource = (Resources)serverDefinition.resourceType[i];
        int amount = 0;
        int minLevel = 0;
        int maxLevel = 0;
        float chance = 1.0f;
        float baseFactor = 1.0f;
        int group = 0;
        if (i < serverDefinition.amount.Count)
        {
          amount = serverDefinition.amount[i];
        }

        if (i < serverDefinition.minLevel.Count)
        {
          minLevel = serverDefinition.minLevel[i];
        }

        if (i < serverDefinition.maxLevel.Count)
        {
          maxLevel = serverDefinition.maxLevel[i];
        }

        if (i < serverDefinition.chance.Count)
        {
          chance = serverDefinition.chance[i];
        }

        if (i < serverDefinition.baseFactor.Count)
        {
          baseFactor = serverDefinition.baseFactor[i];
        }

        if (i < serverDefinition.group.Count)
        {
          group = serverDefinition.group[i];
        }

        this.resourceAmountsChances[i] = new ResourceAmountChance(resource, amount, minLevel, maxLevel, chance, baseFactor, group);

        if (resource == Resources.Cooldown)
        {
          // CooldownSeconds is the sum of every Cooldown entry's amount.
          cooldownSeconds += amount;
        }
      }

      this.CooldownSeconds = cooldownSeconds;
    }

    public static ResourceAmount[] Unbox(Resources resourceType, int numberOf = 1)
    {
      if (GameDefinitions.ResourceEffects.ContainsKey(resourceType))
      {
        var effectDef = GameDefinitions.ResourceEffects[resourceType];

        var amounts = effectDef.Unbox(numberOf, Unboxing.Minimum);

        if (amounts != null && amounts.Length > 0)
        {
          return amounts;
        }
      }

      return new ResourceAmount[] { new ResourceAmount(resourceType, 1, 0, 0) };
    }

    private ResourceAmount[] Unbox(int numberToUnbox, Unboxing unboxing)
    {
      var resourceAmounts = new System.Collections.Generic.List<ResourceAmount>();
      foreach (ResourceAmountChance chance in this.resourceAmountsChances)
      {
        float unboxFactor = this.CalculateUnboxFactor(numberToUnbox, chance, unboxing);
        if (unboxFactor > 0)
        {
          // Amount times factor is rounded; entries whose factor is 0 are dropped.
          resourceAmounts.Add(new ResourceAmount(chance.Resource, Mathf.RoundToInt(chance.Amount * unboxFactor), 0, 0));
        }
      }
      return resourceAmounts.ToArray();
    }

    public enum Unboxing
    {
      Normal,
      Minimum,
      Maximum
    }

    /// <summary>
    /// Minimum succeeds only for chance of at least 1 and returns BaseFactor × count; Maximum
    /// succeeds for any positive chance and returns count. Both return on the first iteration.
    /// Normal rolls count times and adds a factor between BaseFactor and 1 for each success. For
    /// example, chance 0.5, amount 100 and 4 unboxes give 0 under Minimum and 400 under Maximum.
    /// </summary>
    private float CalculateUnboxFactor(int numberToUnbox, ResourceAmountChance chance, Unboxing unboxing)
    {
      float unboxFactor = 0.0f;
      for (int i = 0; i < numberToUnbox; i++)
      {
        bool success;
        switch (unboxing)
        {
          case Unboxing.Maximum:
            success = chance.Chance > 0.0f;
            break;
          case Unboxing.Minimum:
            success = chance.Chance >= 1.0f;
            break;
          default:
            // Unity's Random.value can be exactly 1, so a chance of 1 is accepted explicitly.
            success = UnityEngine.Random.value < chance.Chance || chance.Chance == 1.0f;
            break;
        }
        if (success)
        {
          float factor;
          switch (unboxing)
          {
            case Unboxing.Maximum:
              factor = 1.0f;
              break;
            case Unboxing.Minimum:
              factor = chance.BaseFactor;
              break;
            default:
              factor = chance.BaseFactor + UnityEngine.Random.value * (1.0f - chance.BaseFactor);
              break;
          }

          if (unboxing != Unboxing.Normal)
          {
            return factor * numberToUnbox;
          }
          unboxFactor += factor;
        }
      }
      return unboxFactor;
    }

    /// <summary>
    /// Returns 0 unless the speed-up yields a non-zero Duration. Flat speed-ups give ceil(seconds /
    /// amount); for example, 3700 seconds with 3600 per item gives 2.
    /// </summary>
    public static int GetNumberOfSpeedupsRequired(Resources speedup, System.TimeSpan timeRemaining)
    {
      var resourceAmounts = Unbox(speedup, 1);

      if (resourceAmounts.Length == 0 || resourceAmounts[0].Amount == 0)
      {
        return 0;
      }

      var boostType = resourceAmounts[0].Type;

      if (boostType != Resources.Duration)
      {
        return 0;
      }

      if (GameDefinitions.Resources[speedup].Class == ResourceClasses.ProductionSpeedUpPercent)
      {
        float remainingSeconds = (float)timeRemaining.TotalSeconds;

        int multiplier = 1;
        int max = GameDefinitions.GlobalSettingAsInt(GlobalSettings.ProductionSpeedupPercentMultiUseCap);
        // Each use cuts the time left by Amount percent until under one second or at the cap.
        // Counting starts at 1, so 10 seconds at 50% goes 5, 2.5, 1.25, 0.625 and returns 5.
        while (remainingSeconds > 1.0f && multiplier < max)
        {
          remainingSeconds *= (1 - (resourceAmounts[0].Amount / 100.0f));
          multiplier++;
        }

        return multiplier;
      }

      return Mathf.CeilToInt(((float)timeRemaining.TotalSeconds) / resourceAmounts[0].Amount);
    }

    public class ResourceAmountChance
    {
      public readonly Resources Resource;
      public readonly int Amount;
      public readonly int MinLevel;
      public readonly int MaxLevel;
      public readonly float Chance;
      public readonly float BaseFactor;
      public readonly int Group;

      public ResourceAmountChance(Resources resource, int amount, int minLevel, int maxLevel, float chance, float baseFactor, int group)
      {
        this.Resource = resource;
        this.Amount = amount;
        this.MinLevel = minLevel;
        this.MaxLevel = maxLevel;
        this.Chance = chance;
        this.BaseFactor = baseFactor;
        this.Group = group;
      }
    }
  }
}
