/*
 * SkillEffectDefinition converts one server skill-level effect into client enums, labels and a
 * single ResourceAmount. SkillLevelEffectDefinition indexes these by slot and hands each to a
 * SkillSlotEffect. That object keys them by level and stores them as EffectDefinitions. Lookups of
 * an unknown slot or level return null rather than an empty result.
 */
using System.Collections.Generic;
using Lorsalio.Utils;

namespace MileRa
{
  public class SkillEffectDefinition
  {
    public readonly Rarities Rarity;
    public readonly int Slot;
    public readonly int Level;
    public Dictionary<LabelTypes, Strings> Labels { get; private set; }
    public readonly ResourceAmount ResourceAmount;

    public SkillEffectDefinition(Lorsalio.Server.SkillLevelEffectDefinition skillEffectDef)
    {
      Rarity = (Rarities)skillEffectDef.rarity;
      Slot = skillEffectDef.slot;
      Level = skillEffectDef.level;
      Labels = skillEffectDef.label.ToDictionary();
      ResourceAmount = new ResourceAmount((Resources)skillEffectDef.type, skillEffectDef.amount, 0, 0);
    }
  }

  public class SkillSlotEffect
  {
    /// <summary>
    /// Level maps to every effect added at that level, in the order added.
    /// </summary>
    private DictionaryWithDefault<int, List<EffectDefinition>> resourceAmounts = new DictionaryWithDefault<int, List<EffectDefinition>>();

    public SkillSlotEffect()
    {
    }

    /// <summary>
    /// Creates the list on the first add for a level; later adds with the same level append, so
    /// duplicates are kept.
    /// </summary>
    public void Add(int level, Dictionary<LabelTypes, Strings> labels, ResourceAmount resourceAmount)
    {
      if (!resourceAmounts.ContainsKey(level))
      {
        resourceAmounts.Add(level, new List<EffectDefinition>());
      }
      resourceAmounts[level].Add(new EffectDefinition(labels, resourceAmount));
    }

    public List<EffectDefinition> GetEffects(int level)
    {
      // An unknown level gives null, so callers must check before iterating.
      return resourceAmounts.ContainsKey(level) ? resourceAmounts[level] : null;
    }
  }

  public class SkillLevelEffectDefinition
  {
    private DictionaryWithNew<int, SkillSlotEffect> skillSlotEffect = new DictionaryWithNew<int, SkillSlotEffect>();

    public SkillLevelEffectDefinition()
    {
    }

    public void Add(SkillEffectDefinition skillEffectDef)
    {
      // Indexes the slot without a ContainsKey check, then files the effect under its level.
      skillSlotEffect[skillEffectDef.Slot].Add(skillEffectDef.Level, skillEffectDef.Labels, skillEffectDef.ResourceAmount);
    }

    public SkillSlotEffect GetSlotEffect(int slot)
    {
      return skillSlotEffect.ContainsKey(slot) ? skillSlotEffect[slot] : null;
    }
  }
}
