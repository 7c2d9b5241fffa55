/*
 * Turns a server entity definition into the client's form and defers most of the conversion until
 * first use. The constructor copies scalar fields at once and builds MapBuildings keyed by level,
 * but it keeps the server's upgrade, label, image and colour lists; each matching property
 * converts its list on first read and then drops it. Upgrades builds one Upgrade per level and
 * links each level above 0 to the level below, and Upgrade walks that chain to build its
 * accumulated effects. Upgrade likewise defers its prerequisites, effects, labels and images,
 * reading GameDefinitions for research prerequisites and EntityState for instant costs.
 */
using Lorsalio.Server;
using Lorsalio.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Color = UnityEngine.Color;

namespace MileRa
{
    public class EntityDefinition
    {
        public Entities Type = Entities.None;

        public ResearchCategories ResearchCategory = ResearchCategories.None;

 
        /// <summary>
        /// An upgrade built directly from effect definitions rather than server data. Effects and
        /// AccumulatedEffects share one list, so neither is rebuilt from cache or combined with a
        /// previous upgrade. The base constructor leaves its cost and prerequisite lists empty, so
        /// Prerequisites holds only the research prerequisites of its entity's category, if any.
        /// </summary>
        public class SkillUpgrade : Upgrade
        {
            public SkillUpgrade(Entities type, int level, List<EffectDefinition> effects, bool willUnlock)
            {
                EntityType = type;
                Level = level;
                this.effects = effects;
                accumulatedEffects = effects;
                this.willUnlock = willUnlock;
            }
        }

        /// <summary>
        /// One level of an entity's upgrade path. Server-side lists sit in the cached fields until
        /// the matching property is first read; the Initialise method then builds the client form
        /// and sets the cached list to null.
        /// </summary>
        public class Upgrade
        {
            public int Level;
            public int DurationSeconds;
            public Entities EntityType;
            public bool willUnlock;
            /// <summary>
            /// stores construction prefab CRC
            /// </summary>
            public int ConstructionPrefabCRC;


            /// <summary>
            /// This level's effects combined with the matching accumulated effects of
            /// previousUpgrade; Accumulate builds it.
            /// </summary>
            protected List<EffectDefinition> accumulatedEffects;
            /// <summary>
            /// Set by EntityDefinition.InitialiseUpgrades to the upgrade one level down; level 0 is
            /// never given one.
            /// </summary>
            protected Upgrade previousUpgrade;
            protected Dictionary<ImageTypes, int> images;
            protected Dictionary<LabelTypes, Strings> labels;
            protected List<Prerequisite> prerequisites;
            /// <summary>
            /// Server prerequisites whose type is not ResourceAmount; resource costs and research
            /// prerequisites are not in it.
            /// </summary>
            protected List<Prerequisite> nonResourcePrerequisites;
            protected List<EffectDefinition> effects;


            protected List<Lorsalio.Server.Image> cachedImages;
            protected List<Lorsalio.Server.Label> cachedLabels;
            protected List<Lorsalio.Server.Prerequisite> cachedPrerequisites;
            protected List<Lorsalio.Server.ResourceAmount> cachedCost;
            protected List<Lorsalio.Server.EffectDefinition> cachedEffects;



            /// <summary>
            /// Starts with empty cached lists, so the lazy initialisers have something to convert
            /// when no server data is supplied.
            /// </summary>
            public Upgrade()
            {
                cachedCost = new List<Lorsalio.Server.ResourceAmount>();
                cachedPrerequisites = new List<Lorsalio.Server.Prerequisite>();
                cachedEffects = new List<Lorsalio.Server.EffectDefinition>();
                cachedImages = new List<Lorsalio.Server.Image>();
                cachedLabels = new List<Lorsalio.Server.Label>();
            }

            /// <summary>
            /// Keeps the server lists by reference for conversion on first use.
            /// </summary>
            public Upgrade(EntityUpgradeDefinition upgradeDef)
            {
                cachedLabels = upgradeDef.label;
                cachedImages = upgradeDef.image;

                cachedCost = upgradeDef.cost;
                cachedPrerequisites = upgradeDef.prerequisites;

                cachedEffects = upgradeDef.effects;

                DurationSeconds = upgradeDef.duration;
                Level = upgradeDef.level;
                EntityType = (Entities)upgradeDef.type;
                ConstructionPrefabCRC = upgradeDef.constructionPrefab;
            }

            public List<Prerequisite> Prerequisites
            {
                get
                {
                    // One call fills both lists, so either property initialises both. Checking
                    // both keeps the call from running twice, which would fail because the cached
                    // lists are null after the first run.
                    if (prerequisites == null && nonResourcePrerequisites == null)
                    {
                        InitialisePrerequisites();
                    }
                    return prerequisites;
                }
            }
            public List<Prerequisite> NonResourcePrerequisites
            {
                get
                {
                    if (prerequisites == null && nonResourcePrerequisites == null)
                    {
                        InitialisePrerequisites();
                    }
                    return nonResourcePrerequisites;
                }
            }
            public List<EffectDefinition> Effects
            {
                get
                {
                    if (effects == null)
                    {
                        InitialiseEffects();
                    }
                    return effects;
                }
            }

            public List<EffectDefinition> AccumulatedEffects
            {
                get
                {
                    // The first read runs Accumulate, which reads the previous upgrade's
                    // AccumulatedEffects, so the levels below are built in turn, down the chain.
                    if (accumulatedEffects == null)
                    {
                        Accumulate();
                    }

                    return accumulatedEffects;
                }
            }

            public Dictionary<LabelTypes, Strings> Labels
            {
                get
                {
                    if (labels == null)
                    {
                        InitialiseLabels();
                    }
                    return labels;
                }
            }

            public Dictionary<ImageTypes, int> Images
            {
                get
                {
                    if (images == null)
                    {
                        InitialiseImages();
                    }
                    return images;
                }
            }




            /// <summary>
            /// Only has an effect if it is called before AccumulatedEffects is first read, because
            /// the accumulated list is then kept.
            /// </summary>
            public void SetPreviousUpgrade(Upgrade previousUpgrade)
            {
                this.previousUpgrade = previousUpgrade;
            }





            /// <summary>
            /// Returns resource totals keyed by resource. When instant, the figures come from
            /// EntityState.SkipCost for this upgrade, and amounts of the same resource are added
            /// together. Otherwise they come from ResourceAmount prerequisites, each Count rounded
            /// up; for example, 2.3 becomes 3.
            /// </summary>
            public DictionaryWithDefault<Resources, int> GetResourceCosts(bool instant)
            {                
                DictionaryWithDefault<Resources, int> results = new DictionaryWithDefault<Resources, int>(EnumComparers.ResourcesComparer);

                if (instant)
                {
                    var skipCost = EntityState.Instance.SkipCost(this);

                    foreach (var cost in skipCost)
                    {
                        results[cost.Type] += cost.Amount;
                    }
                }
                else
                {
                    var prereqs = Prerequisites;
                    foreach (var requisite in prereqs)
                    {
                        if (requisite.PrerequisiteType == PrerequisiteTypes.ResourceAmount)
                        {
                            // Assignment, not addition: a later prerequisite for the same resource
                            // replaces the earlier figure.
                            results[requisite.ResourceType] = Mathf.CeilToInt(requisite.Count);
                        }
                    }
                }

                return results;
            }

            /// <summary>
            /// Returns the first accumulated effect of the same effect type as effectToMatch, or
            /// null if there is none. Reading AccumulatedEffects here may first build this
            /// upgrade's accumulation and those below it.
            /// </summary>
            public EffectDefinition findMatchingEffect(EffectDefinition effectToMatch)
            {
                for (int i = 0; i < AccumulatedEffects.Count; ++i)
                {
                    if (effectToMatch.IsTheSameEffectType(AccumulatedEffects[i]))
                    {
                        return AccumulatedEffects[i];
                    }
                }

                return null;
            }




            private void InitialiseLabels()
            {
                labels = cachedLabels.ToDictionary();
                cachedLabels = null;
            }
            private void InitialiseImages()
            {
                images = cachedImages.ToDictionary();
                cachedImages = null;
            }
            private void InitialiseEffects()
            {
                // Wraps each server effect in a client EffectDefinition and keeps the server
                // order.
                effects = new List<EffectDefinition>(cachedEffects.Count);
                for (int i = 0; i < cachedEffects.Count; ++i)
                {
                    EffectDefinition effect = new EffectDefinition(cachedEffects[i]);
                    effects.Add(effect);
                }
                cachedEffects = null;
            }
            private void InitialisePrerequisites()
            {
                // The full list gets resource costs first, then server prerequisites, then
                // research prerequisites of the entity's category.
                prerequisites = new List<Prerequisite>(cachedCost.Count + cachedPrerequisites.Count);
                for (int i = 0; i < cachedCost.Count; ++i)
                {
                    var costDef = cachedCost[i];
                    // Costs of zero or less are skipped, so they never appear as prerequisites or
                    // in GetResourceCosts.
                    if (costDef.amount > 0)
                    {
                        prerequisites.Add(new Prerequisite((Resources)costDef.type, (int)costDef.amount, true));
                    }
                }

                nonResourcePrerequisites = new List<Prerequisite>(cachedPrerequisites.Count);

                foreach (var prereq in cachedPrerequisites)
                {
                    prerequisites.Add(new Prerequisite(prereq));

                    // Prerequisites that are not resource amounts also go, as separate instances,
                    // into the non-resource list.
                    if (prereq.prerequisiteType != (int)PrerequisiteTypes.ResourceAmount)
                    {
                        nonResourcePrerequisites.Add(new Prerequisite(prereq));
                    }
                }

                // Looks up this upgrade's entity in GameDefinitions to find its research category.
                // Research prerequisites are added to the full list only.
                ResearchCategories rCategory = GameDefinitions.Entities[EntityType].ResearchCategory;

                if (rCategory != ResearchCategories.None)
                {
                    
                    var researchCategory = GameDefinitions.ResearchCategories[rCategory];
                    if (researchCategory != null)
                    {
                        var researchPrerequisites = GameDefinitions.ResearchCategories[rCategory].ResearchAvailablePrerequisites;
                        for (int i = 0; i < researchPrerequisites.Count; ++i)
                        {
                            prerequisites.Add(researchPrerequisites[i]);
                        }
                    }
                }

                // After this, another run would fail on the null lists; the property guards
                // prevent it.
                cachedCost = null;
                cachedPrerequisites = null;
            }
            private void Accumulate()
            {

                // Builds one accumulated entry for each effect of this level, in order. If the
                // previous level has an effect of the same type, the entry is made from that
                // previous accumulated effect with this level's Delta; otherwise it is made from
                // this level's effect with 0. Effects found only in earlier levels are not carried
                // forward. Example: level 2 has A and B, and level 1 accumulated only A; the
                // result is A from level 1's A with level 2's Delta, then B from itself with 0.
                accumulatedEffects = new List<EffectDefinition>(Effects.Count);

                if (previousUpgrade != null)
                {
                    for (int j = 0; j < Effects.Count; ++j)
                    {                        
                        var effect = previousUpgrade.findMatchingEffect(Effects[j]);

                        if (effect != null)
                        {
                            accumulatedEffects.Add(new EffectDefinition(effect, Effects[j].Delta));
                        }
                        else
                        {
                            accumulatedEffects.Add(new EffectDefinition(Effects[j], 0));
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < Effects.Count; ++j)
                    {
                        accumulatedEffects.Add(new EffectDefinition(Effects[j], 0));
                    }
                }
            }
        }


        /// <summary>
        /// Client form of one level of an entity's map building. Its images, sound effects and
        /// labels are keyed by type, and its squad entries are kept as server data.
        /// </summary>
        public class MapBuilding
        {
            public int Level;
            public int ReignCost;
            public int HitPoints;
            public int FieldHPBoost;

            public Dictionary<ImageTypes, int> Images;
            public Dictionary<SfxTypes, int> Sfx;
            public Dictionary<LabelTypes, Strings> Labels;
            public List<MapBuildingSquadDefinition> Squads;

            public MapBuilding(MapBuildingDefinition mapBuildingDef)
            {
                Level = mapBuildingDef.level;
                ReignCost = mapBuildingDef.reignCost;
                HitPoints = mapBuildingDef.hitPoints;
                FieldHPBoost = mapBuildingDef.fieldHPBoost;
                Images = mapBuildingDef.image.ToDictionary();
                Sfx = mapBuildingDef.sfx.ToDictionary();
                Labels = mapBuildingDef.label.ToDictionary();
                Squads = mapBuildingDef.squads;

            }

            /// <summary>
            /// Copies the images and labels of each squad entry whose level equals level and whose
            /// mapped subtype equals subType over Images and Labels. Existing keys are replaced and
            /// new ones added; when several entries match, the last one wins for shared keys. This
            /// changes the instance stored in MapBuildings, so later readers see the override.
            /// </summary>
            public void overrideWithSquadImagesAndLabels(int level, int subType)
            {
                if (Squads.Count > 0)
                {
                    for (int j = 0; j < Squads.Count; ++j)
                    {
                        // The server subtype is mapped through GameDefinitions.BaseSubTypeValues
                        // before the comparison, so subType must be in that mapped form.
                        int databaseSubType = GameDefinitions.BaseSubTypeValues[(BaseSubTypes)Squads[j].subType];

                        if ((Squads[j].level == level) && (databaseSubType == subType))
                        {
                            for (int k = 0; k < Squads[j].image.Count; ++k)
                            {
                                Images[(ImageTypes)Squads[j].image[k].type] = Squads[j].image[k].crc;
                            }

                            for (int k = 0; k < Squads[j].label.Count; ++k)
                            {
                                Labels[(LabelTypes)Squads[j].label[k].type] = (Strings)Squads[j].label[k].id;
                            }

                        }
                    }
                }
            }
        }


        public int Variants;

        public DictionaryWithDefault<int, MapBuilding> MapBuildings;

        public int FieldHPBoost;
        public EntityCategories Category;
        public EntityClasses Class;
        public EntityTags Tag;
        public int SortOrder;
        public EntityPlacementTypes Placement;
        public int MaxInstances;
        public bool CanDelete;
        public bool StartLocked;
        public bool CanOversight;
        public bool IsMonsterNest;
        public bool AlwaysShowLabel;
        public bool AllowAttackLandOnly;

        public int Row;
        public int Tier;
        public SkillTypes SkillType;
        public List<SkillSubTypes> SkillSubTypes;
        public List<EntityLoot> Loot;
        public bool PreventInstant;

        public float FieldHPRecoveryPerHour;
        public float FieldHPRecoveryLevelMultipler;

        /// <summary>
        /// Keyed by upgrade level and built on the first read of Upgrades.
        /// </summary>
        private DictionaryWithDefault<int, Upgrade> upgrades;
        public DictionaryWithDefault<int,Upgrade> Upgrades
        {
            get
            {
                if (upgrades == null)
                {
                    InitialiseUpgrades();
                }

                return upgrades;
            }
        }
        public Entities SecondaryType = Entities.None;
        private Dictionary<LabelTypes, Strings> labels;
        private Dictionary<ImageTypes, int> images;
        private Dictionary<ColourTypes, Color> colours;

        public Dictionary<LabelTypes, Strings> Labels
        {
            get
            {
                if (labels == null)
                {
                    InitialiseLabels();
                }
                return labels;
            }
        }
        public Dictionary<ImageTypes, int> Images
        {
            get
            {
                if (images == null)
                {
                    InitialiseImages();
                }
                return images;
            }
        }
        public Dictionary<ColourTypes, Color> Colours
        {
            get
            {
                if (colours == null)
                {
                    InitialiseColours();
                }
                return colours;
            }
        }


        private List<Lorsalio.Server.EntityUpgradeDefinition> cachedUpgrades;
        private List<Lorsalio.Server.Image> cachedImages;
        private List<Lorsalio.Server.Label> cachedLabels;
        private List<Lorsalio.Server.Colour> cachedColours;


        /// <summary>
        /// The level-0 entry of Upgrades.
        /// </summary>
        public Upgrade Demolish
        {
            get
            {
                return Upgrades[0];
            }
        }


        public EntityDefinition(Lorsalio.Server.EntityDefinition entityDef)
        {
          
            
            // Kept as server data until the matching property is first read.
            cachedUpgrades = entityDef.upgrades;
            cachedLabels = entityDef.label;
            cachedImages = entityDef.image;
            cachedColours = entityDef.colour;

            Variants = entityDef.variants;
            Type = (Entities)entityDef.type;

            SkillType = (SkillTypes)entityDef.skillType;
            SkillSubTypes = entityDef.skillSubTypes.ConvertAll(x => ((SkillSubTypes)x));
            Loot = entityDef.loot;
            // Sorts ascending by lootImportance. Loot is the same list object as entityDef.loot,
            // so the server object's list is reordered too.
            Loot.Sort((x, y) => x.loot.lootImportance.CompareTo(y.loot.lootImportance));

            Category = (EntityCategories)entityDef.category;
            Class = (EntityClasses)entityDef.@class;
            SortOrder = entityDef.sortOrder;
            Placement = (EntityPlacementTypes)entityDef.placement;
            // A server value of 0 becomes ResearchCategories.None; any other value is cast
            // directly.
            ResearchCategory = (ResearchCategories)(entityDef.researchCategory != 0 ? entityDef.researchCategory : (int)ResearchCategories.None);

            MaxInstances = entityDef.maxInstances;
            CanDelete = entityDef.canDelete;
            StartLocked = entityDef.startLocked;
            AllowAttackLandOnly = entityDef.allowAttackLandOnly;
            // SecondaryType stays None when the server sends 0.
            if(entityDef.secondaryType != 0)
            {
                SecondaryType = (Entities)entityDef.secondaryType;
            }
            FieldHPBoost = entityDef.fieldHPBoost;

            Row = entityDef.row;
            Tier = entityDef.tier;
            PreventInstant = entityDef.preventInstant;
            FieldHPRecoveryPerHour = entityDef.fieldHPRecoveryPerHour;
            FieldHPRecoveryLevelMultipler = entityDef.fieldHPRecoveryLevelMultiplier;

            Tag = (EntityTags)entityDef.tag;
            CanOversight = entityDef.canOversight;
            // Any positive nest level sets the flag; the level itself is not kept.
            IsMonsterNest = entityDef.monsterNestLevel > 0;
            AlwaysShowLabel = entityDef.alwaysShowLabel;

            // Keyed by each map building's level.
            MapBuildings = new DictionaryWithDefault<int, MapBuilding>(entityDef.mapBuildings.Count);
            foreach (var response in entityDef.mapBuildings)
            {
                MapBuildings[response.level] = new MapBuilding(response);
            }
        }

        /// <summary>
        /// Returns the map building for level, or null. With fallbackIfNotFound, it walks down from
        /// level to 0 and returns the nearest level present. With buildings at 1 and 4, level 3
        /// gives level 1 and level 0 gives null; a negative level also gives null.
        /// </summary>
        public MapBuilding GetMapBuildingAtLevel(int level, bool fallbackIfNotFound)
        {
            if ((MapBuildings == null) || (MapBuildings.Count == 0))
            {
                return null;
            }

            if (fallbackIfNotFound)
            {
                for (int i = level; i >= 0; --i)
                {
                    if(MapBuildings.ContainsKey(i))
                    {
                        return MapBuildings[i];
                    }
                }
            }
            else
            {
                if (MapBuildings.ContainsKey(level))
                {
                    return MapBuildings[level];
                }
            }

            return null;
        }

        /// <summary>
        /// Builds one Upgrade per server entry, keyed by level, then gives each level above 0 the
        /// entry one level down as its previous upgrade. With no server list, the dictionary stays
        /// empty.
        /// </summary>
        private void InitialiseUpgrades()
        {
            upgrades = new DictionaryWithDefault<int, Upgrade>((cachedUpgrades != null) ? cachedUpgrades.Count : 0);

            if(cachedUpgrades == null)
            {
                return;
            }

            foreach (var response in cachedUpgrades)
            {
                upgrades[response.level] = new Upgrade(response);
            }

            //re-inflate this upgrades details
            foreach (var upgrade in upgrades)
            {
                if (upgrade.Key > 0)
                {
                    //set the 'previous' upgrade
                    upgrade.Value.SetPreviousUpgrade(upgrades[upgrade.Key - 1]);
                }
            }

            cachedUpgrades = null;
        }
        /// <summary>
        /// Each of these converts its server list on the first property read and then releases it.
        /// </summary>
        private void InitialiseLabels()
        {
            labels = cachedLabels.ToDictionary();
            cachedLabels = null;
        }

        private void InitialiseImages()
        {
            images = cachedImages.ToDictionary();
            cachedImages = null;
        }

        private void InitialiseColours()
        {
            // Passes GameDefinitions.SkillColourStates to the conversion along with the server
            // colours.
            colours = cachedColours.ToDictionary(GameDefinitions.SkillColourStates);
            cachedColours = null;
        }
    }
}
