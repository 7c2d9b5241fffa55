/*
 * Holds one race's troop cap and per-resource base costs, and derives a skill upgrade ladder from
 * them using rarity and global settings. At each level, every base cost is scaled by the rarity
 * multiplier, a base factor and the level raised to an exponent. Duration feeds the upgrade time,
 * and the other resources become prerequisites.
 */
using System.Collections.Generic;
using Lorsalio.Server;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    public class TroopProductionCost
    {
        public MonsterTypes race;
        public int maxTroops;
        public DictionaryWithDefault<Resources, int> Costs = new DictionaryWithDefault<Resources, int>(EnumComparers.ResourcesComparer);

        public TroopProductionCost(Lorsalio.Server.TroopProductionCost definition)
        {
            race = (MonsterTypes)definition.race;
            maxTroops = definition.maxTroops;
            foreach (var resourceAmount in definition.cost)
            {
                // A resource type listed twice keeps its last amount.
                Costs[(Resources)resourceAmount.type] = (int)resourceAmount.amount;
            }
        }

        public List<EntityDefinition.Upgrade> GenerateUpgradeDefinitions(Entities type, Rarities rarity)
        {
            var rarityDef = GameDefinitions.Rarities[rarity];
            var upgradeLevels = GameDefinitions.GlobalSettingAsInt(GlobalSettings.SkillUpgradeLevels);
            var resourceBaseCost = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.SkillResearchCostBase);
            var resourceExponent = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.SkillResearchCostExponent);
            var durationBaseCost = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.SkillResearchDurationBase);
            var durationExponent = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.SkillResearchDurationExponent);
            var upgrades = new List<EntityDefinition.Upgrade>();
            // Produces upgradeLevels + 1 entries, for levels 0 through upgradeLevels.
            for (var i = 0; i < upgradeLevels + 1; i++)
            {
                var upgrade = new EntityDefinition.Upgrade();
                upgrade.EntityType = type;
                upgrade.Level = i;
                foreach (var cost in Costs)
                {
                    if (cost.Key == Resources.Duration)
                    {
                        // With a positive exponent, level 0 costs nothing, since Pow(0, e) is 0.
                        // Example: base cost 100, multiplier 1.5, base factor 2, exponent 2 and
                        // level 3 give 100 × 1.5 × 2 × 9 = 2700, and the int cast drops any
                        // fraction.
                        var newCost = (int)(cost.Value * rarityDef.SkillUpgradeMultiplier * durationBaseCost * Mathf.Pow(i, durationExponent));
                        upgrade.DurationSeconds = newCost;
                    }
                    else
                    {
                        var newCost = (int)(cost.Value * rarityDef.SkillUpgradeMultiplier * resourceBaseCost * Mathf.Pow(i, resourceExponent));
                        upgrade.Prerequisites.Add(new Prerequisite(cost.Key, newCost, true));
                    }
                }
                upgrades.Add(upgrade);
            }
            return upgrades;
        }
    }
}
