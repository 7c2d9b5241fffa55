/*
 * Turns a server store bundle message into client-side bundle data. Refresh copies the scalar
 * fields and rebuilds the cost, discount, content and loot lists by pairing parallel server arrays
 * by index. Each content id becomes a StoreBundleItem, classified by lookup in GameDefinitions,
 * and each loot entry becomes a StoreBundleLoot. The bundle then answers cost and type queries and
 * gives two orderings: CompareTo, by resource sort order or priority, and SortingCost, a single
 * number. The constructor runs Refresh, and a later Refresh updates the same object in place with
 * new lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorsalio.Server;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
  public class StoreBundleDefinition : NetworkItem, IComparable<StoreBundleDefinition>
  {
    public StoreBundles StoreBundleId;
    public StoreBundles BulkBundleId;
    public StoreBundleItemTypes StoreBundleSubType;
    public Dictionary<LabelTypes, Strings> Label;
    public Dictionary<ImageTypes, int> Image;
    public string ProductId;
    public string DiscountProductId;
    public List<ResourceAmount> ResourceCost;
    public List<ResourceAmount> DiscountCost;
    public IList<StoreBundleItem> Content;
    public Resources InventoryEquivalent;
    public bool IsPromoted;
    public bool IsFeatured;
    public int PurchaseLimit;
    public DateTime EndTime;
    public int DiscountPercent;
    public int SecondaryDiscountPercent;
    /// <summary>
    /// EndTime is set from the raw value even when it is zero, so read HasEndTime before using
    /// EndTime.
    /// </summary>
    public bool HasEndTime;
    public int Priority;
    public List<StoreBundleLoot> Loot;

    public StoreBundleDefinition(Lorsalio.Server.StoreBundleDefinition definition)
    {
      Refresh(definition);
    }

    public float CostModifier
    {
      get
      {
        // Example: a 20% discount gives 0.8.
        return (100 - DiscountPercent) / 100f;
      }
    }

    /// <summary>
    /// Returns the amount of the first entry with a matching type, or 0 when none matches. A
    /// missing resource and a zero cost therefore look alike.
    /// </summary>
    public int GetCost(Resources resourceType)
    {
      foreach (var kvp in ResourceCost)
      {
        if (kvp.Type == resourceType)
        {
          return kvp.Amount;
        }
      }
      return 0;
    }

    public void Refresh(Lorsalio.Server.StoreBundleDefinition definition)
    {
      StoreBundleId = (StoreBundles)definition.storeBundleId;
      BulkBundleId = (StoreBundles)definition.bulkBundleId;
      StoreBundleSubType = (StoreBundleItemTypes)definition.storeBundleSubType;
      // Lists are replaced rather than cleared on every refresh, so a list reference taken before
      // a refresh keeps the old entries.
      ResourceCost = new List<ResourceAmount>();
      DiscountCost = new List<ResourceAmount>();
      Label = definition.label.ToDictionary();
      Image = definition.image.ToDictionary();
      ProductId = definition.productId;
      DiscountProductId = definition.discountProductId;
      Content = new List<StoreBundleItem>(definition.content.Count);
      for (int i = 0; i < definition.content.Count; i++)
      {
        // Relies on quantity having at least as many entries as content.
        Content.Add(new StoreBundleItem(definition.content[i], definition.quantity[i]));
      }
      // A zero inventoryEquivalent leaves the earlier value unchanged, so a refresh does not clear
      // it.
      if (definition.inventoryEquivalent != 0)
      {
        InventoryEquivalent = (Resources)definition.inventoryEquivalent;
      }
      IsPromoted = definition.isPromoted;
      IsFeatured = definition.isFeatured;
      PurchaseLimit = definition.purchaseLimit;
      HasEndTime = definition.endTime != 0;
      Priority = definition.priority;
      EndTime = TimeUtils.FromUnixTime(definition.endTime);
      DiscountPercent = definition.discountPercent;
      SecondaryDiscountPercent = definition.secondaryDiscountPercent;
      for (int i = 0; i < definition.resourceCost.Count; i++)
      {
        // The resource list and resourceCost are paired by index. For example, resource [Gold, X]
        // with resourceCost [10, 5] gives Gold 10 and X 5.
        ResourceCost.Add(new ResourceAmount((Resources)definition.resource[i], definition.resourceCost[i], 0, 0));
      }
      for (int i = 0; i < definition.discountCost.Count; i++)
      {
        // Discount costs take their currency from the same resource list as the full costs.
        DiscountCost.Add(new ResourceAmount((Resources)definition.resource[i], definition.discountCost[i], 0, 0));
      }
      Loot = new List<StoreBundleLoot>(definition.loot.Count);
      for (int i = 0; i < definition.loot.Count; i++)
      {
        Loot.Add(new StoreBundleLoot(definition.loot[i]));
      }
    }

    public bool IsOfType(StoreBundleItemTypes bundleType)
    {
      // Only the first content item decides the bundle type; empty content gives false.
      return Content.Count > 0 && Content[0].ItemType == bundleType;
    }

    public bool IsResourceBundle(Resources resource)
    {
      // True only for a bundle holding exactly one item, and that item must be the given resource.
      return Content.Count == 1 && Content[0].ResourceDefinition != null && Content[0].ResourceDefinition.Type == resource;
    }

    public int CompareTo(StoreBundleDefinition other)
    {
      // Returning -1 for null puts null entries after every bundle when sorting.
      if (other == null)
      {
        return -1;
      }

      // Sorts by resource sort order when both inventory equivalents resolve, otherwise by
      // priority.
      var resourceA = GameDefinitions.Resources[InventoryEquivalent];
      var resourceB = GameDefinitions.Resources[other.InventoryEquivalent];

      // If either inventory equivalent has no resource definition, both bundles fall back to
      // comparing priority.
      if (resourceA != null && resourceB != null)
      {
        return resourceA.SortOrder.CompareTo(resourceB.SortOrder);
      }
      else
      {
        return Priority.CompareTo(other.Priority);
      }
    }

    public float SortingCost()
    {
      if (!string.IsNullOrEmpty(ProductId))
      {
        // Bundles with a product id are sorted by the quantity of their first content, which
        // assumes there is at least one.
        return Content[0].Quantity;
      }

      // Without a product id, the gold cost wins when positive; otherwise the first listed cost is
      // used. For example, costs [Wood 50, Gold 10] give 10, and [Wood 50] gives 50.
      var goldCost = GetCost(Resources.Gold);

      if (goldCost > 0)
      {
        return goldCost;
      }

      return ResourceCost.Count > 0 ? ResourceCost[0].Amount : 0;
    }
  }

  public class StoreBundleItem
  {
    public readonly StoreBundleItemTypes ItemType;
    public readonly MonsterDefinition MonsterDefinition;
    public readonly ResourceDefinition ResourceDefinition;
    public readonly int Quantity;

    public StoreBundleItem(int resourceType, int quantity)
    {
      this.Quantity = quantity;

      // An id is tried first as a resource, then as a monster; one matching neither is treated as
      // a draw pack.
      ResourceDefinition = GameDefinitions.Resources[(Resources)resourceType];

      if (ResourceDefinition != null)
      {
        // The StatBuff check comes before the gold check, so a stat buff resource is always a
        // Buff.
        if (ResourceDefinition.Class == ResourceClasses.StatBuff)
        {
          this.ItemType = StoreBundleItemTypes.Buff;
        }
        else
        {
          this.ItemType = (ResourceDefinition.Type == Resources.Gold) ? StoreBundleItemTypes.Gold : StoreBundleItemTypes.Resource;
        }
        return;
      }

      MonsterDefinition = GameDefinitions.Monsters[(Monsters)resourceType];
      if (MonsterDefinition != null)
      {
        this.ItemType = StoreBundleItemTypes.Monster;
        return;
      }

      // Reached only when the id matches neither a resource nor a monster, which leaves both
      // definitions null.
      this.ItemType = StoreBundleItemTypes.DrawPack;
    }
  }

  public class StoreBundleLoot
  {
    public readonly ResourceAmount Content;
    public readonly int Importance;
    public readonly bool ForAlliance;

    public StoreBundleLoot(Lorsalio.Server.StoreBundleLoot definition)
    {
      // The content amount comes from the nested loot record, while ForAlliance is read from the
      // outer definition.
      Content = new ResourceAmount(definition.loot.resourceAmount);
      Importance = definition.loot.lootImportance;
      ForAlliance = definition.forAlliance;
    }
  }
}
