/*
 * Describes a game effect: its type, a numeric delta, and the resource, entity, monster, race or
 * global setting it targets, plus labels and images. Effects can come from a server record, be
 * copied with an extra delta, or be built from a resource amount for in-battle unlocks.
 * IsTheSameEffectType compares effects by what they target, ignoring the delta.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Localisation;

namespace MileRa
{
    public class EffectDefinition
    {
	    public readonly int Delta;
	    public readonly EffectTypes Type;
	    public readonly Resources ResourceType;
	    public readonly Entities EntityType;
	    public readonly Monsters Monster;
	    public readonly MonsterTypes MonsterType;
	    public readonly GlobalSettings SettingType;
	    public readonly Dictionary<LabelTypes, Strings> Labels;
	    public readonly Dictionary<ImageTypes, int> Images;
        /// <summary>
        /// Not read from the server record, so it stays false there. The copy constructor carries
        /// it over.
        /// </summary>
        public bool ReducedStrength;
        
	    public EffectDefinition(Lorsalio.Server.EffectDefinition effectDef)
	    {
		    Type = (EffectTypes)effectDef.type;
		    Delta = effectDef.delta;
		    ResourceType = (Resources)effectDef.resourceType;
		    EntityType = (Entities)effectDef.entityType;
            Monster = (Monsters) effectDef.monsterType;
            MonsterType = (MonsterTypes) effectDef.monsterRace;
            SettingType = (GlobalSettings) effectDef.settingType;
            Images = effectDef.image.ToDictionary();
            Labels = effectDef.label.ToDictionary();
        }
	    
	    public EffectDefinition(EffectDefinition originalDef, int additionalDeltaValue = 0)
	    {
	        Type = originalDef.Type;
		    // A copy can add to the delta: an original Delta of 10 with additionalDeltaValue 5
		    // gives 15.
		    Delta = originalDef.Delta + additionalDeltaValue;
		    ResourceType = originalDef.ResourceType;
		    EntityType = originalDef.EntityType;
		    Monster = originalDef.Monster;
		    MonsterType = originalDef.MonsterType;
		    SettingType = originalDef.SettingType;
		    ReducedStrength = originalDef.ReducedStrength;
		    // New dictionaries are made for the copy, so changing its images or labels leaves the
		    // original untouched.
		    Images = new Dictionary<ImageTypes, int>(originalDef.Images);
		    Labels = new Dictionary<LabelTypes, Strings>(originalDef.Labels);
        }

        // Shim constructor for in-battle resources unlocked
        public EffectDefinition(Dictionary<LabelTypes,Strings> labels, ResourceAmount resourceAmount)
        {
            Type = EffectTypes.ResourceAmount;
            ResourceType = resourceAmount.Type;
            Delta = resourceAmount.Amount;
            // The labels dictionary is stored as passed and the images are the resource
            // definition's own dictionary, not copies. Entity, monster, race and setting fields
            // keep their default values.
            Labels = labels;
            Images = GameDefinitions.Resources[ResourceType].Images;
        }
        
        /// <summary>
        /// Compares every target field but ignores Delta, ReducedStrength, labels and images. Two
        /// resource-amount effects on the same resource with deltas 5 and 20 count as the same.
        /// </summary>
        public bool IsTheSameEffectType(EffectDefinition effectDef)
        {
            var isSameEffect = true;
            isSameEffect &= Type == effectDef.Type;
            isSameEffect &= ResourceType == effectDef.ResourceType;
            isSameEffect &= EntityType == effectDef.EntityType;
            isSameEffect &= Monster == effectDef.Monster;
            isSameEffect &= MonsterType == effectDef.MonsterType;
            isSameEffect &= SettingType == effectDef.SettingType;

            return isSameEffect;
        }
    }
}
