/*
 * Holds the game's definition tables as static dictionaries, built from an UpdateGameDefinitions
 * message that either arrives from GameServer4X or is read back from a single cache file. Awake
 * subscribes the instance to the server's update event. Each update that carries a hash is written
 * to the cache and its hash recorded, then FromProtocolBuffer rebuilds every table through the
 * PopulateDictionary helpers. It then derives the race list and the parsed global-setting views,
 * marks the instance up to date, calls Grid.Init and raises _onDefinitionsUpdated. LoadFromCache
 * replays the cached message through the same FromProtocolBuffer path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lorsalio.Server;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    /// <summary>
    /// The tables are static and shared by all callers, while the instance part only tracks load
    /// status and holds the server event subscription.
    /// </summary>
    public class GameDefinitions : MonoSingleton<GameDefinitions>
    {
        #region Protobuf Instances

        /// <summary>
        /// Like every table here, this stays null until the first FromProtocolBuffer run creates
        /// it, so code reading it before definitions load gets a null reference.
        /// </summary>
        public static DictionaryWithDefault<Entities, EntityDefinition> Entities = null;
        public static DictionaryWithDefault<EntityTags, EntityTagDefinition> EntityTags;
        public static DictionaryWithDefault<EntityClasses, EntityClassDefinition> EntityClasses;
        /// <summary>
        /// Filled with PopulateUniqueDictionary, so for each entity only the first definition ever
        /// stored is kept, across reloads as well.
        /// </summary>
        public static DictionaryWithDefault<Entities, EntityPreExistingDefinition> EntityPreExisting;
        public static DictionaryWithDefault<Terrains, TerrainDefinition> Terrains;
        public static DictionaryWithDefault<Commanders, CommanderDefinition> Commanders;
        public static DictionaryWithDefault<Monsters, MonsterDefinition> Monsters;
        /// <summary>
        /// Raw setting text per key; Ints, Floats and Bools below hold parsed views of the same
        /// values, written by UpdateSettings.
        /// </summary>
        public static DictionaryWithDefault<GlobalSettings, SettingDefinition> AllGlobalSettingDefinitions;
        public static DictionaryWithDefault<GlobalSettings, int> GlobalSettingInts;
        public static DictionaryWithDefault<GlobalSettings, float> GlobalSettingFloats;
        public static DictionaryWithDefault<GlobalSettings, bool> GlobalSettingBools;
        public static DictionaryWithDefault<TileStates, TileStateDefinition> TileStates;
        public static DictionaryWithDefault<Resources, ResourceDefinition> Resources;
        public static DictionaryWithDefault<Resources, ResourceSpeedupDefinition> ResourceSpeedups;
        public static DictionaryWithDefault<ResourceClasses, ResourceClassDefinition> ResourceClasses;
        public static DictionaryWithDefault<Resources, ResourceEffectDefinition> ResourceEffects;
        public static DictionaryWithDefault<ResearchCategories, ResearchCategoryDefinition> ResearchCategories;
        public static DictionaryWithDefault<AllianceMemberLevels, AllianceMemberLevelDefinition>
            AllianceMemberLevels;

        public static DictionaryWithDefault<AllianceRecruitStatuses, AllianceRecruitStatusDefinition>
            AllianceRecruitStatuses;

        public static DictionaryWithDefault<AllianceJoinPrerequisites, AllianceJoinPrerequisiteDefinition>
            AllianceJoinPrerequisites;

        /// <summary>
        /// Stores only the raw value string of each alliance setting record, not a definition
        /// object.
        /// </summary>
        public static DictionaryWithDefault<AllianceSettings, string> AllianceSettings;
        public static DictionaryWithDefault<ReportTypes, ReportDefinition> Reports;
        public static DictionaryWithDefault<MonsterTypes, TroopProductionCost> TroopProductionCosts;
        public static DictionaryWithDefault<StoreItems, StoreItem> StoreItems;
        public static DictionaryWithDefault<SquadStates, SquadStateDefinition> SquadStateDefinitions;

        /// <summary>
        /// Keyed by the plain int skill value with the default comparer, because no enum comparer
        /// is passed when it is filled.
        /// </summary>
        public static DictionaryWithDefault<int, BattleSkillAnimationSettingsDefinition>
            BattleSkillAnimationSettingsDefinitions;

        public static DictionaryWithDefault<BookmarkTypes, BookmarkTypeDefinition> BookmarkTypesDefinitions;
        public static DictionaryWithDefault<ArkStates, ArkStateDefinition> ArkStateDefinitions;
        public static DictionaryWithDefault<int, ArkLevelDefinition> ArkLevelDefinitions;
        public static DictionaryWithDefault<MonsterTypes, MonsterTypeDefinition> MonsterTypes;
        public static DictionaryWithDefault<Languages, LanguageDefinition> LanguageDefinitions;
        /// <summary>
        /// Same language records as LanguageDefinitions, but looked up by language code string.
        /// </summary>
        public static DictionaryWithDefault<string, LanguageDefinition> LanguageCodeDefinitions;
        public static DictionaryWithDefault<Rarities, RarityDefinition> Rarities;
        public static DictionaryWithDefault<Quests, QuestDefinition> Quests;
        public static DictionaryWithDefault<EquipmentSlots, EquipmentSlotDefinition> EquipmentSlots;
        public static DictionaryWithDefault<QuestCategories, QuestCategoryDefinition> QuestCategories;
        public static DictionaryWithDefault<QuestSets, QuestSetDefinition> QuestSets;
        /// <summary>
        /// Maps a castle level to its reward multiplier.
        /// </summary>
        public static DictionaryWithDefault<int, float> QuestRewardTiers;
        public static DictionaryWithDefault<int, MonumentTierDefinition> MonumentTierDefinitions;
        public static DictionaryWithDefault<NotificationTypes, ToastDataDefinition> ToastDefinitions;

        public static DictionaryWithDefault<NotificationCategories, ToastCategoryDefinition>
            ToastCategoryDefinitions;

        public static DictionaryWithDefault<int, HeroLevelDefinition> HeroLevels;
        public static DictionaryWithDefault<HeroAvatars, HeroAvatarDefinition> HeroAvatars;
        public static DictionaryWithDefault<HeroStates, HeroStateDefinition> HeroStates;
        public static DictionaryWithDefault<int, VipLevelDefinition> VipLevels;

        public static DictionaryWithDefault<AuctionSortTypes, AuctionSortTypeDefinition>
            AuctionSortTypeDefinitions;

        public static DictionaryWithDefault<FTUETypes, FTUETutorialDefinition> FTUETutorialDefinitions;
        public static DictionaryWithDefault<BattleReportTypes, BattleReportTypeDefinition> 
            BattleReportTypeDefinitions;

        public static DictionaryWithDefault<BattleReportContextTypes, BattleReportContextTypeDefinition>
            BattleReportContextTypeDefinitions;

        /// <summary>
        /// Maps a base subtype to the raw int value from its server record.
        /// </summary>
        public static DictionaryWithDefault<BaseSubTypes, int> BaseSubTypeValues;
        public static DictionaryWithDefault<SkillColourStates, ColourTypeDefinition> SkillColourStates;
        public static DictionaryWithDefault<Stats, StatDefinition> PlayerStats;

        public static DictionaryWithDefault<InterstitialTypes, InterstitialDefinition>
            InterstitialTypes;

        /// <summary>
        /// Rebuilt only when an update carries skill level effects, and then cleared first; each
        /// rarity collects several effect definitions.
        /// </summary>
        public static DictionaryWithNew<Rarities, SkillLevelEffectDefinition> SkillLevelEffects;
        public static DictionaryWithDefault<Resources, BuffLimitationDefinition> BuffLimitations;
        public static DictionaryWithDefault<Resources, CraftingRecipeDefinition> CraftingRecipes;
        public static DictionaryWithDefault<int, CraftingRecipeLevelDefinition> CraftingRecipeLevels;
        public static DictionaryWithDefault<Resources, HeroEquipmentDefinition> HeroEquipment;

        /// <summary>
        /// Raised once at the very end of FromProtocolBuffer, after every table is filled and
        /// Grid.Init has run.
        /// </summary>
        public static event Action _onDefinitionsUpdated;

        #endregion Protobuf Instances

        /// <summary>
        /// Set to Idle in Awake and again after each completed FromProtocolBuffer.
        /// </summary>
        public GameServer4X.Status status;

        /// <summary>
        /// False from Awake until the first FromProtocolBuffer finishes; it is never reset to false
        /// afterwards.
        /// </summary>
        public bool IsUpToDate { get; set; }

        /// <summary>
        /// Derived list of monster types that are both active in game and flagged as races, rebuilt
        /// by UpdateRaces on each load.
        /// </summary>
        public static List<MonsterTypes> Races;
        /// <summary>
        /// Maps a terrain index to an enum value; replaced only when an update carries remap
        /// entries, otherwise the previous array is kept.
        /// </summary>
        public static int[] terrainRemap;

        // Hash of the loaded game definitions
        public static string Hash { get; private set; }

        public static string GetCachePath()
        {
            // The cache is one file named Definitions directly under the persistent data folder,
            // e.g. "/data" gives "/data/Definitions".
            return string.Format("{0}/{1}", Application.persistentDataPath, "Definitions");
        }

        /// <summary>
        ///     Load Game Definitions from cache path
        /// </summary>
        public static void LoadFromCache()
        {
            // Hash is cleared first, so it stays empty when the file is missing, the message
            // parses to null, or applying it throws.
            Hash = string.Empty;
            string path = GetCachePath();
            if (!File.Exists(path))
            {
                return;
            }

            // Any exception while reading or applying is swallowed; if FromProtocolBuffer throws
            // partway, the tables keep whatever was written before the failure and Hash stays
            // empty.
            try
            {
                var stream = File.OpenRead(path);
                var gameDefinitions = UpdateGameDefinitions.ReadFromStream(stream);
                if (gameDefinitions != null)
                {
                    // Goes through the singleton Instance because FromProtocolBuffer is an
                    // instance method, and Hash is set only after it returns.
                    Instance.FromProtocolBuffer(gameDefinitions);
                    Hash = gameDefinitions.hash;
                }

                stream.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///     Save Game Definitions to cache path
        /// </summary>
        public static void SaveToCache(UpdateGameDefinitions gameDefinitions)
        {
            try
            {
                string path = GetCachePath();
                // The old file is deleted because File.OpenWrite does not truncate an existing
                // file, so leftover bytes from a longer earlier cache would otherwise trail the
                // new message.
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                var stream = File.OpenWrite(path);
                // Write errors are swallowed, so OnUpdateGameDefinitions still goes on to apply
                // the update in memory.
                gameDefinitions.WriteToStream(stream);
                stream.Close();
            }
            catch (Exception)
            {
            }
        }

        public static float GlobalSettingAsFloat(GlobalSettings setting)
        {
            // Entries exist here only for settings whose text parsed as a number in
            // UpdateSettings.
            return GlobalSettingFloats[setting];
        }

        public static int GlobalSettingAsInt(GlobalSettings setting)
        {
            // Holds the floor of the parsed float, so a setting of "2.7" reads back as 2.
            return GlobalSettingInts[setting];
        }

        public static string GlobalSettingAsString(GlobalSettings setting)
        {
            // Unlike the numeric accessors, this one checks for a missing table or key and returns
            // null instead of indexing.
            if (AllGlobalSettingDefinitions != null && AllGlobalSettingDefinitions.ContainsKey(setting))
            {
                return AllGlobalSettingDefinitions[setting].Value;
            }

            return null;
        }

        public static bool GlobalSettingAsBool(GlobalSettings setting)
        {
            // True either from "true"/"false" text or from a number greater than zero.
            return GlobalSettingBools[setting];
        }

        protected override void Awake()
        {
            base.Awake();
            // Ties every server definitions update to this instance for as long as the
            // subscription exists.
            GameServer4X._onUpdateGameDefinitions += OnUpdateGameDefinitions;
            IsUpToDate = false;
            status = GameServer4X.Status.Idle;
        }

        private void OnUpdateGameDefinitions(UpdateGameDefinitions gameDefinitions)
        {
            // A message without a hash is still applied, but it neither overwrites the cache nor
            // changes Hash.
            if (!string.IsNullOrEmpty(gameDefinitions.hash))
            {
                SaveToCache(gameDefinitions);
                Hash = gameDefinitions.hash;
            }

            FromProtocolBuffer(gameDefinitions);
        }

        /// <summary>
        /// Builds each value first and derives its key from the built value. The dictionary is
        /// created with the given comparer only when it is still null; on later loads it is reused
        /// and the comparer argument is ignored. Later items with the same key overwrite earlier
        /// ones, and keys absent from the new list keep their old values.
        /// </summary>
        private void PopulateDictionary<TDictKey, TDictValue, TServerData>(
            ref DictionaryWithDefault<TDictKey, TDictValue> dictionary,
            List<TServerData> list,
            Func<TServerData, TDictValue> instance,
            Func<TDictValue, TDictKey> indexer,
            IEqualityComparer<TDictKey> comparer = null)
        {
            if (comparer == null)
                dictionary = dictionary ?? new DictionaryWithDefault<TDictKey, TDictValue>(list.Count);
            else
                dictionary = dictionary ?? new DictionaryWithDefault<TDictKey, TDictValue>(list.Count, comparer);

            for (int i = 0; i < list.Count; i++)
            {
                TDictValue value = instance(list[i]);
                dictionary[indexer(value)] = value;
            }
        }

        /// <summary>
        /// Variant that derives the key from the server record instead of the built value;
        /// otherwise it creates, reuses and overwrites exactly like the overload above.
        /// </summary>
        private void PopulateDictionary<TDictKey, TDictValue, TServerData>(
            ref DictionaryWithDefault<TDictKey, TDictValue> dictionary,
            List<TServerData> list,
            Func<TServerData, TDictValue> instance,
            Func<TServerData, TDictKey> indexer,
            IEqualityComparer<TDictKey> comparer = null)
        {
            if (comparer == null)
            {
                dictionary = dictionary ?? new DictionaryWithDefault<TDictKey, TDictValue>(list.Count);
            }
            else
            {
                dictionary = dictionary ?? new DictionaryWithDefault<TDictKey, TDictValue>(list.Count, comparer);
            }

            for (int i = 0; i < list.Count; i++)
            {
                dictionary[indexer(list[i])] = instance(list[i]);
            }
        }

        /// <summary>
        /// The first value for a key wins: duplicates in the list are skipped, and so are keys
        /// already stored by an earlier load, so a reload never replaces an existing entry here.
        /// </summary>
        private void PopulateUniqueDictionary<TDictKey, TDictValue, TServerData>(
            ref DictionaryWithDefault<TDictKey, TDictValue> dictionary,
            List<TServerData> list,
            Func<TServerData, TDictValue> instance,
            Func<TDictValue, TDictKey> indexer,
            IEqualityComparer<TDictKey> comparer = null)
        {
            if (comparer == null)
                dictionary = dictionary ?? new DictionaryWithDefault<TDictKey, TDictValue>(list.Count);
            else
                dictionary = dictionary ?? new DictionaryWithDefault<TDictKey, TDictValue>(list.Count, comparer);

            for (int i = 0; i < list.Count; i++)
            {
                TDictValue value = instance(list[i]);
                TDictKey key = indexer(value);
                if (!dictionary.ContainsKey(key))
                {
                    dictionary[key] = value;
                }
            }
        }

        /// <summary>
        /// Applies each setting to the raw table and to the parsed int, float and bool views, in
        /// list order.
        /// </summary>
        private void UpdateSettings(List<Settings> settings)
        {
            for (int i = 0; i < settings.Count; i++)
            {
                SettingDefinition definition = new SettingDefinition(settings[i]);

                // An existing definition is updated in place through SetValue, so other code
                // holding that definition object sees the new value; otherwise the new definition
                // is inserted.
                if (AllGlobalSettingDefinitions[definition.Type] != null)
                    AllGlobalSettingDefinitions[definition.Type].SetValue(definition.Value);
                else
                    AllGlobalSettingDefinitions[definition.Type] = definition;

                // Numeric text fills all three views, e.g. "2.7" gives int 2, float 2.7 and bool
                // true, and "-0.5" gives int -1 (floor), float -0.5 and bool false.
                if (float.TryParse(definition.Value, out float floatVal))
                {
                    GlobalSettingInts[definition.Type] = Mathf.FloorToInt(floatVal);
                    GlobalSettingFloats[definition.Type] = floatVal;
                    GlobalSettingBools[definition.Type] = floatVal > 0;
                }

                // Runs after the numeric parse, so "true" or "false" text sets only the bool view;
                // text that is neither numeric nor boolean is kept only in the raw table.
                if (bool.TryParse(definition.Value, out bool boolVal))
                    GlobalSettingBools[definition.Type] = boolVal;
            }
        }

        /// <summary>
        /// Reuses and clears the list, so callers holding the same list see it refilled. It must
        /// run after MonsterTypes is populated, and the result follows the dictionary's enumeration
        /// order without duplicates.
        /// </summary>
        private void UpdateRaces()
        {
            Races = Races ?? new List<MonsterTypes>();
            Races.Clear();

            if (MonsterTypes == null)
                return;

            foreach (var kvp in MonsterTypes)
            {
                MonsterTypeDefinition def = kvp.Value;
                if (def.IsActiveInGame && def.IsRace && !Races.Contains(def.Type))
                {
                    Races.Add(def.Type);
                }
            }
        }

        private void FromProtocolBuffer(UpdateGameDefinitions gameDefinitions)
        {
            // Tables are filled in a fixed order; the settings views must exist before
            // UpdateSettings, and MonsterTypes must exist before UpdateRaces.
            PopulateDictionary(ref Entities, gameDefinitions.entities, x => new EntityDefinition(x), y => y.Type,
                EnumComparers.EntitiesComparer);
            PopulateDictionary(ref EntityTags, gameDefinitions.entityTags, x => new EntityTagDefinition(x), y => y.Tag,
                EnumComparers.EntityTagsComparer);
            PopulateDictionary(ref EntityClasses, gameDefinitions.entityClasses, x => new EntityClassDefinition(x),
                y => y.Type, EnumComparers.EntityClassesComparer);
            // Uses the unique variant, so a preexisting definition stored for an entity is never
            // replaced by a later message.
            PopulateUniqueDictionary(ref EntityPreExisting, gameDefinitions.entityPreExisting,
                x => new EntityPreExistingDefinition(x), y => y.Type, EnumComparers.EntitiesComparer);
            PopulateDictionary(ref Terrains, gameDefinitions.terrain, x => new TerrainDefinition(x), y => y.type,
                EnumComparers.TerrainsComparer);

            // The array length equals the number of remap entries and each entry writes its
            // enumValue at its own index, e.g. entries (0→5) and (1→3) give [5, 3].
            if (gameDefinitions.terrainIndexRemap.Count > 0)
            {
                terrainRemap = new int[gameDefinitions.terrainIndexRemap.Count];
                foreach (var remap in gameDefinitions.terrainIndexRemap)
                {
                    terrainRemap[remap.index] = remap.enumValue;
                }
            }

            // Commander and monster keys come from casting each built definition's uniqueCardId to
            // the matching enum.
            PopulateDictionary(ref Commanders, gameDefinitions.commanders, x => new CommanderDefinition(x),
                y => (Commanders) y.uniqueCardId, EnumComparers.CommandersComparer);
            PopulateDictionary(ref Monsters, gameDefinitions.monsters, x => new MonsterDefinition(x),
                y => (Monsters) y.uniqueCardId, EnumComparers.MonstersComparer);

            // These four tables are created directly here rather than through the helpers, because
            // UpdateSettings indexes them without checking for null; the three parsed views start
            // at half the settings count as initial capacity.
            AllGlobalSettingDefinitions = AllGlobalSettingDefinitions ?? new DictionaryWithDefault<GlobalSettings, SettingDefinition>
                (gameDefinitions.globalSettings.Count, EnumComparers.GlobalSettingsComparer);
            GlobalSettingInts = GlobalSettingInts ?? new DictionaryWithDefault<GlobalSettings, int>
                (gameDefinitions.globalSettings.Count / 2, EnumComparers.GlobalSettingsComparer);
            GlobalSettingFloats = GlobalSettingFloats ?? new DictionaryWithDefault<GlobalSettings, float>
                (gameDefinitions.globalSettings.Count / 2, EnumComparers.GlobalSettingsComparer);
            GlobalSettingBools = GlobalSettingBools ?? new DictionaryWithDefault<GlobalSettings, bool>
                (gameDefinitions.globalSettings.Count / 2, EnumComparers.GlobalSettingsComparer);
            
            UpdateSettings(gameDefinitions.globalSettings);
            
            PopulateDictionary(ref TileStates, gameDefinitions.tileStates, x => new TileStateDefinition(x),
                y => (TileStates) y.tileState, EnumComparers.TileStatesComparer);
            // A null comparer here means the table is built with the default equality comparer for
            // the key type.
            PopulateDictionary(ref SkillColourStates, gameDefinitions.skillColourStates, x => new ColourTypeDefinition(x),
                y => (SkillColourStates) y.skillState, null);
            PopulateDictionary(ref ResearchCategories, gameDefinitions.researchCategories,
                x => new ResearchCategoryDefinition(x),
                y => (ResearchCategories) y.type, EnumComparers.ResearchCategoriesComparer);
            PopulateDictionary(ref Resources, gameDefinitions.resources, x => new ResourceDefinition(x),
                y => (Resources) y.type, EnumComparers.ResourcesComparer);
            PopulateDictionary(ref ResourceSpeedups, gameDefinitions.resourceSpeedups,
                x => new ResourceSpeedupDefinition(x),
                y => (Resources) y.type, EnumComparers.ResourcesComparer);
            PopulateDictionary(ref ResourceClasses, gameDefinitions.resourceClasses,
                x => new ResourceClassDefinition(x),
                y => (ResourceClasses) y.type, EnumComparers.ResourceClassesComparer);
            PopulateDictionary(ref ResourceEffects, gameDefinitions.resourceEffects,
                x => new ResourceEffectDefinition(x),
                y => (Resources) y.type, EnumComparers.ResourcesComparer);
            PopulateDictionary(ref StoreItems, gameDefinitions.storeItems, x => new StoreItem(x),
                y => (StoreItems) y.type, EnumComparers.StoreItemsComparer);
            PopulateDictionary(ref AllianceMemberLevels, gameDefinitions.allianceMemberLevels,
                x => new AllianceMemberLevelDefinition(x),
                y => (AllianceMemberLevels) y.type, EnumComparers.AllianceMemberLevelsComparer);
            PopulateDictionary(ref AllianceRecruitStatuses, gameDefinitions.allianceRecruitStatuses,
                x => new AllianceRecruitStatusDefinition(x),
                y => (AllianceRecruitStatuses) y.type, EnumComparers.AllianceRecruitStatusesComparer);

            PopulateDictionary(ref AllianceJoinPrerequisites, gameDefinitions.allianceJoinPrerequisites,
                x => new AllianceJoinPrerequisiteDefinition(x),
                y => (AllianceJoinPrerequisites) y.type, EnumComparers.AllianceJoinPrerequisitesComparer);
            // Keeps only each record's value string, so the table maps an alliance setting to
            // plain text.
            PopulateDictionary(ref AllianceSettings, gameDefinitions.allianceSettings, x => x.value,
                y => (AllianceSettings) y.type, EnumComparers.AllianceSettingsComparer);
            PopulateDictionary(ref Reports, gameDefinitions.reports, x => new ReportDefinition(x),
                y => (ReportTypes) y.reportType, EnumComparers.ReportTypesComparer);
            // The explicitly typed lambda parameter binds the call to the overload that keys on
            // the built TroopProductionCost, using its race.
            PopulateDictionary(ref TroopProductionCosts, gameDefinitions.troopProductionCosts,
                x => new TroopProductionCost(x),
                (TroopProductionCost y) => y.race, EnumComparers.MonsterTypesComparer);
            PopulateDictionary(ref SquadStateDefinitions, gameDefinitions.squadStates, x => new SquadStateDefinition(x),
                y => (SquadStates) y.squadState, EnumComparers.SquadStatesComparer);
            PopulateDictionary(ref BattleSkillAnimationSettingsDefinitions, gameDefinitions.battleSkillAnimationSettings,
                x => new BattleSkillAnimationSettingsDefinition(x),
                y => y.skill, null);
            PopulateDictionary(ref BookmarkTypesDefinitions, gameDefinitions.bookmarkTypes,
                x => new BookmarkTypeDefinition(x), y => (BookmarkTypes) y.type, EnumComparers.BookmarkTypesComparer);
            PopulateDictionary(ref ArkLevelDefinitions, gameDefinitions.arkLevels, x => new ArkLevelDefinition(x),
                y => y.level, null);
            PopulateDictionary(ref ArkStateDefinitions, gameDefinitions.arkStates, x => new ArkStateDefinition(x),
                y => (ArkStates) y.arkStates, EnumComparers.ArkStatesComparer);
            // MonsterTypes is populated immediately before UpdateRaces, which reads it.
            PopulateDictionary(ref MonsterTypes, gameDefinitions.monsterTypes, x => new MonsterTypeDefinition(x),
                y => (MonsterTypes) y.monsterType, EnumComparers.MonsterTypesComparer);
            PopulateDictionary(ref BuffLimitations, gameDefinitions.buffLimitations, x => new BuffLimitationDefinition(x),
                y => (Resources) y.type, EnumComparers.ResourcesComparer);
            UpdateRaces();

            // Both language tables are created only when null; later loads overwrite or add
            // entries but keep ones missing from the message.
            LanguageDefinitions = LanguageDefinitions ?? new DictionaryWithDefault<Languages, LanguageDefinition>
                (gameDefinitions.languages.Count, EnumComparers.LanguagesComparer);
            LanguageCodeDefinitions = LanguageCodeDefinitions ?? new DictionaryWithDefault<string, LanguageDefinition>
                (gameDefinitions.languages.Count);

            foreach (Lorsalio.Server.LanguageDefinition def in gameDefinitions.languages)
            {
                // Each record produces two separate LanguageDefinition objects, one per table, so
                // the enum-keyed and code-keyed entries are distinct objects.
                LanguageDefinitions[(Languages) def.language] = new LanguageDefinition(def);
                LanguageCodeDefinitions[def.code] = new LanguageDefinition(def);
            }

            PopulateDictionary(ref Rarities, gameDefinitions.rarities, x => new RarityDefinition(x),
                y => (Rarities) y.rarity, EnumComparers.RaritiesComparer);
            PopulateDictionary(ref MonumentTierDefinitions, gameDefinitions.monumentTiers,
                x => new MonumentTierDefinition(x), y => y.level, null);
            PopulateDictionary(ref Quests, gameDefinitions.quests, x => new QuestDefinition(x), y => (Quests) y.questId,
                EnumComparers.QuestsComparer);
            PopulateDictionary(ref QuestCategories, gameDefinitions.questCategories, x => new QuestCategoryDefinition(x),
                y => (QuestCategories) y.questCategories, EnumComparers.QuestCategoriesComparer);
            PopulateDictionary(ref QuestSets, gameDefinitions.questSets, x => new QuestSetDefinition(x), y => y.Set,
                EnumComparers.QuestSetsComparer);
            PopulateDictionary(ref EquipmentSlots, gameDefinitions.equipmentSlots, x => new EquipmentSlotDefinition(x),
                y => (EquipmentSlots) y.type, EnumComparers.EquipmentSlotsComparer);
            // Stores the bare multiplier keyed by castle level, with the default int comparer.
            PopulateDictionary(ref QuestRewardTiers, gameDefinitions.questRewardTiers, x => x.multiplier,
                y => y.castleLevel, null);
            PopulateDictionary(ref ToastDefinitions, gameDefinitions.notificationTypes,
                x => new ToastDataDefinition(x), y => (NotificationTypes) y.type, EnumComparers.NotificationTypesComparer);
            PopulateDictionary(ref ToastCategoryDefinitions, gameDefinitions.notificationCategories,
                x => new ToastCategoryDefinition(x),
                y => (NotificationCategories) y.category, EnumComparers.NotificationCategoriesComparer);
            PopulateDictionary(ref HeroLevels, gameDefinitions.heroLevels, x => new HeroLevelDefinition(x),
                y => y.level, null);
            PopulateDictionary(ref HeroAvatars, gameDefinitions.heroAvatars, x => new HeroAvatarDefinition(x),
                y => y.AvatarId, EnumComparers.HeroAvatarsComparer);
            PopulateDictionary(ref HeroStates, gameDefinitions.heroStates, x => new HeroStateDefinition(x),
                y => y.State, EnumComparers.HeroStatesComparer);
            PopulateDictionary(ref VipLevels, gameDefinitions.vipLevels, x => new VipLevelDefinition(x), y => y.level,
                null);
            PopulateDictionary(ref AuctionSortTypeDefinitions, gameDefinitions.auctionSortTypes,
                x => new AuctionSortTypeDefinition(x),
                y => (AuctionSortTypes) y.auctionSortTypes, EnumComparers.AuctionSortTypesComparer);
            PopulateDictionary(ref FTUETutorialDefinitions, gameDefinitions.ftueTutorials,
                x => new FTUETutorialDefinition(x), y => y.Type, null);
            PopulateDictionary(ref BattleReportTypeDefinitions, gameDefinitions.battleReportTypes,
                x => new BattleReportTypeDefinition(x),
                y => (BattleReportTypes) y.type, EnumComparers.BattleReportTypesComparer);
            PopulateDictionary(ref BattleReportContextTypeDefinitions, gameDefinitions.battleReportContextTypes,
                x => new BattleReportContextTypeDefinition(x),
                y => (BattleReportContextTypes) y.type, EnumComparers.BattleReportContextTypesComparer);
            // Stores the raw int value of each base subtype record, keyed by its uniqueId cast to
            // the enum.
            PopulateDictionary(ref BaseSubTypeValues, gameDefinitions.baseSubTypes, x => x.value,
                y => (BaseSubTypes) y.uniqueId, EnumComparers.BaseSubTypesComparer);
            PopulateDictionary(ref CraftingRecipes, gameDefinitions.craftingRecipes, x => new CraftingRecipeDefinition(x),
                y => (Resources) y.resourceType, EnumComparers.ResourcesComparer);
            PopulateDictionary(ref CraftingRecipeLevels, gameDefinitions.craftingRecipeLevels, x => new CraftingRecipeLevelDefinition(x),
                y => y.level, null);
            PopulateDictionary(ref InterstitialTypes, gameDefinitions.interstitialTypes,
                x => new InterstitialDefinition(x),
                y => (InterstitialTypes) y.type, EnumComparers.InterstitialTypesComparer);
            PopulateDictionary(ref HeroEquipment, gameDefinitions.heroEquipment, x => new HeroEquipmentDefinition(x),
                y => (Resources) y.type, EnumComparers.ResourcesComparer);

            // Stats are filled inline, keyed by each definition's StatType; a later stat with the
            // same type overwrites an earlier one.
            PlayerStats = PlayerStats ?? new DictionaryWithDefault<Stats, StatDefinition>
                (gameDefinitions.stats.Count, EnumComparers.StatsComparer);
            
            for (int i = 0; i < gameDefinitions.stats.Count; i++)
            {
                StatDefinition definition = new StatDefinition(gameDefinitions.stats[i]);
                PlayerStats[definition.StatType] = definition;
            }
            
            // Only a message that carries skill level effects clears and rebuilds this table; an
            // empty list leaves the previous effects in place.
            if (gameDefinitions.skillLevelEffects.Count > 0)
            {
                SkillLevelEffects = SkillLevelEffects ?? new DictionaryWithNew<Rarities, SkillLevelEffectDefinition>
                    (gameDefinitions.skillLevelEffects.Count, EnumComparers.RaritiesComparer);
                SkillLevelEffects.Clear();

                for (int i = 0; i < gameDefinitions.skillLevelEffects.Count; i++)
                {
                    SkillEffectDefinition definition = new SkillEffectDefinition(gameDefinitions.skillLevelEffects[i]);
                    // Each definition is appended to the collection held for its rarity, so
                    // several effects per rarity accumulate in list order.
                    SkillLevelEffects[definition.Rarity].Add(definition);
                }
            }

            // Status and IsUpToDate change only after every table, including the derived races and
            // settings views, has been written.
            status = GameServer4X.Status.Idle;
            IsUpToDate = true;

            // Runs only after all tables are filled, and before listeners are notified.
            Lorsalio.Grid.Init();

            // The null check skips the call when nothing is subscribed; subscribers run last and
            // see the fully updated tables.
            if (_onDefinitionsUpdated != null)
            {
                _onDefinitionsUpdated();
            }
        } // FromProtoBuffer
    } // GameDefinitions
} // MileRa
