/*
 * Holds one crafting recipe level: its material level range and, for each equipment level, the
 * chance of producing an item of that level. Chances arrive as percentages and are stored as
 * fractions from 0 to 1. The accessors treat array index i as equipment level i + 1.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Localisation;
using UnityEngine;

namespace MileRa
{
    public class CraftingRecipeLevelDefinition
    {
        public readonly int Level;
        public readonly int MinMaterialLevel;
        public readonly int MaxMaterialLevel;
        
        /// <summary>
        /// Index 0 holds the chance for equipment level 1, index 1 for level 2, and so on.
        /// </summary>
        private readonly float[] outputChances;
        /// <summary>
        /// A single list reused by every GetOutputChances call.
        /// </summary>
        private List<float> clonedOutputChances = new List<float>();
        
        public CraftingRecipeLevelDefinition(Lorsalio.Server.CraftingRecipeLevelDefinition serverDefinition)
        {
            Level = serverDefinition.level;
            MinMaterialLevel = serverDefinition.materialMin;
            MaxMaterialLevel = serverDefinition.materialMax;

            outputChances = serverDefinition.outputChance.ToArray();
            for (var i = 0; i < outputChances.Length; i++)
            {
                // Percent becomes a fraction clamped to the range 0 to 1: 25 gives 0.25, 150 gives
                // 1, and -5 gives 0.
                outputChances[i] = Mathf.Min(1, Math.Max(0, outputChances[i] / 100f));
            }
        }

        public int NumberOfLevelsOutputsDefined
        {
            get { return outputChances.Length; }
        }

        public List<float> GetOutputChances()
        {
            // The same list instance is cleared and refilled on each call, so a caller that keeps
            // the result sees it change on the next call and should copy it to keep it.
            clonedOutputChances.Clear();
            
            for (var i = 0; i < outputChances.Length; i++)
            {
                clonedOutputChances.Add(outputChances[i]);
            }
            
            return clonedOutputChances;
        }

        /// <summary>
        /// Finds the lowest and highest equipment levels with a chance above zero. X holds the
        /// minimum and Y the maximum.
        /// </summary>
        public Vector2 GetDefinedOutputLevelRange()
        {
            var minValue = -1;
            var maxValue = -1;
            
            for (int i = 0; i < outputChances.Length; i++)
            {
                if (outputChances[i] > 0)
                {
                    if (i < minValue || minValue < 0)
                    {
                        minValue = i;
                    }
                    if (i > maxValue || maxValue < 0)
                    {
                        maxValue = i;
                    }
                }
            }
            
            // Converts zero-based indices to one-based levels. For chances [0, 0.5, 0.3, 0],
            // indices 1 and 2 become (2, 3). If no chance is positive, both stay -1 and the result
            // is (0, 0).
            minValue++;
            maxValue++;

            return new Vector2(minValue, maxValue);    
        }

        public float GetChanceOfLevelOutput(int equipmentLevel)
        {
            // The argument is a one-based equipment level. Levels below 1 or beyond the defined
            // range give 0.
            equipmentLevel--;
            if (equipmentLevel >= 0 && equipmentLevel < outputChances.Length)
            {
                return outputChances[equipmentLevel];
            }
            return 0;
        }
    }
}
