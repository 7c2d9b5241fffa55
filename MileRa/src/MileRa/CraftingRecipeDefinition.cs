/*
 * Defines a crafting recipe: the recipe's resource type, its outputs with amounts, the required
 * materials and the crafting duration. The static helpers tie recipes to player state.
 * PlayerHasRequiredMaterials checks the player's stock against a recipe level's minimum material
 * level. GetOutputItemResource and GetOutputItemEquipment follow a recipe to its first output's
 * resource and equipment definitions. PlayerOwnsRecipesForEquipmentSlot uses that chain to search
 * the player's owned recipes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
    public class CraftingRecipeDefinition
    {
        public readonly Resources Type;
        public readonly ResourceAmount[] Outputs;
        public readonly Resources[] Materials;
        public readonly TimeSpan Duration;
        

        public CraftingRecipeDefinition(Lorsalio.Server.CraftingRecipeDefinition serverDefinition)
        {
            Type = (Resources) serverDefinition.resourceType;
            
            Outputs = new ResourceAmount[serverDefinition.output.Count];
            // Outputs and amounts are paired by index. If the amount list is shorter, the extra
            // outputs get 0. For example, three outputs with amounts [2, 5] become amounts 2, 5
            // and 0.
            for (var i = 0; i < serverDefinition.output.Count; i++)
            {
                var amount = 0;
                if (i < serverDefinition.amount.Count)
                {
                    amount = serverDefinition.amount[i];
                }
                Outputs[i] = new ResourceAmount((Resources) serverDefinition.output[i], amount);
            }

            // The server duration is in seconds.
            Duration = TimeSpan.FromSeconds(serverDefinition.duration);

            Materials = new Resources[serverDefinition.material.Count];
            for (var i = 0; i < serverDefinition.material.Count; i++)
            {
                Materials[i] = (Resources) serverDefinition.material[i];
            }
        }

        public int MaterialCount
        {
            get
            {
                // Guards against a null Materials array, for which the count is 0.
                if (Materials != null)
                {
                    return Materials.Length;
                }

                return 0;
            }
        }

        public static bool PlayerHasRequiredMaterials(Resources recipeType, int recipeLevel, List<ResourceAmount> missingMaterials = null)
        {
            // A null lookup result for the recipe or its level makes the check fail with false
            // rather than throw.
            var recipe = GameDefinitions.CraftingRecipes[recipeType];
            if (recipe == null)
            {
                return false;
            }
            
            var recipeLevelDef = GameDefinitions.CraftingRecipeLevels[recipeLevel];
            if (recipeLevelDef == null)
            {
                return false;
            }
            
            var hasMats = true;

            // The loop does not stop at the first shortfall, so missingMaterials receives every
            // material the player lacks, not just the first.
            foreach (var material in recipe.Materials)
            {
                // A material counts only when the player holds at least one at the recipe level's
                // MinMaterialLevel. Any missing one is reported as 1 unit at that level.
                if (PlayerState.me.GetResourceCurrentAmount(material, recipeLevelDef.MinMaterialLevel) < 1)
                {
                    hasMats = false;
                    
                    if (missingMaterials != null)
                    {
                        // Not high enough level. Show this as a requirement
                        missingMaterials.Add(new ResourceAmount(material, 1, recipeLevelDef.MinMaterialLevel));
                    }
                }
            }

            return hasMats;
        }

        /// <summary>
        /// Returns the resource definition of the recipe's output item
        /// </summary>
        public static ResourceDefinition GetOutputItemResource(Resources recipeType)
        {
            try
            {
                // Only resources of class CraftingRecipe have a defined output, and for any other
                // class the method returns null.
                var recipeResDef = GameDefinitions.Resources[recipeType];
                if (recipeResDef.Class == ResourceClasses.CraftingRecipe)
                {
                    // Only the first output is used, so a recipe with several outputs reports just
                    // Outputs[0]. Any exception from the lookups, such as an empty Outputs array,
                    // ends in the null return below.
                    var recipeOutput = GameDefinitions.CraftingRecipes[recipeType].Outputs[0];
                    var resDef = GameDefinitions.Resources[recipeOutput.Type];
                    return resDef;
                }
            }
            catch
            {
                // ignored because who cares if the recipe is bad right?
            }
            
            return null;
        }
        
        /// <summary>
        /// Returns the equipment definition of the recipe's output item
        /// </summary>
        public static HeroEquipmentDefinition GetOutputItemEquipment(Resources recipeType)
        {
            try
            {
                // When GetOutputItemResource returns null, reading Type throws, and the catch
                // turns that into a null result.
                var itemType = GetOutputItemResource(recipeType).Type;
                var equipDef = GameDefinitions.HeroEquipment[itemType];
                return equipDef;
            }
            catch
            {
                // ignored because who cares if the recipe is bad right?
            }

            return null;
        }

        /// <summary>
        /// Returns true if the player has any hero crafting recipes for items that can be placed in the given equipment slot
        /// </summary>
        public static bool PlayerOwnsRecipesForEquipmentSlot(EquipmentSlots slot)
        {
            // Walks every resource the player holds and returns true at the first owned crafting
            // recipe whose output equipment fits the slot.
            var resourcesEnumerator = PlayerState.me.GetResourcesEnumerator();
            while (resourcesEnumerator.MoveNext())
            {
                // The try is inside the loop, so a failing entry, including a recipe with no
                // equipment output, is skipped and the scan goes on to the next resource.
                try
                {
                    var resourceAmount = resourcesEnumerator.Current;
                    if (resourceAmount.Value.CurrentAmount > 0)
                    {
                        var recipeResDef = GameDefinitions.Resources[resourceAmount.Value.Type];
                        if (recipeResDef != null)
                        {
                            if (recipeResDef.Class == ResourceClasses.CraftingRecipe)
                            {
                                var outputDef = GetOutputItemEquipment(recipeResDef.Type);
                                if (outputDef.Slot == slot)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // ignored
                }
            }

            return false;
        }

    }
}
