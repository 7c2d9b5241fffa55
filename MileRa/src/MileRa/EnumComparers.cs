/*
 * Holds one shared, readonly equality comparer instance for each of many enum types. The instances
 * are created once, when the class is first used. Code that builds collections keyed by these
 * enums can pass the matching field instead of creating a new comparer, as
 * EntityDefinition.Upgrade.GetResourceCosts does with ResourcesComparer for its resource totals.
 * Because the fields are readonly, the references cannot be replaced after static initialisation,
 * so every user of a field gets the same comparer object.
 */
using Lorsalio.Server;

namespace MileRa
{
    public class EnumComparers
    {
        /// <summary>
        /// Each field pairs with the enum named in its type; using the wrong field for a key type
        /// will not compile where a typed comparer is expected.
        /// </summary>
        public static readonly EntitiesEqualityComparer EntitiesComparer = new EntitiesEqualityComparer();
        public static readonly EntityCategoriesEqualityComparer EntityCategoriesComparer = new EntityCategoriesEqualityComparer();
        public static readonly EntityTagsEqualityComparer EntityTagsComparer = new EntityTagsEqualityComparer();
        public static readonly EntityClassesEqualityComparer EntityClassesComparer = new EntityClassesEqualityComparer();
        public static readonly TerrainsEqualityComparer TerrainsComparer = new TerrainsEqualityComparer();
        public static readonly CommandersEqualityComparer CommandersComparer = new CommandersEqualityComparer();
        public static readonly MonstersEqualityComparer MonstersComparer = new MonstersEqualityComparer();
        public static readonly GlobalSettingsEqualityComparer GlobalSettingsComparer = new GlobalSettingsEqualityComparer();
        public static readonly TileStatesEqualityComparer TileStatesComparer = new TileStatesEqualityComparer();
        public static readonly ResearchCategoriesEqualityComparer ResearchCategoriesComparer = new ResearchCategoriesEqualityComparer();
        /// <summary>
        /// Used by EntityDefinition.Upgrade.GetResourceCosts as the key comparer for its
        /// per-resource totals.
        /// </summary>
        public static readonly ResourcesEqualityComparer ResourcesComparer = new ResourcesEqualityComparer();
        public static readonly ResourceClassesEqualityComparer ResourceClassesComparer = new ResourceClassesEqualityComparer();
        public static readonly StoreItemsEqualityComparer StoreItemsComparer = new StoreItemsEqualityComparer();
        public static readonly AllianceMemberLevelsEqualityComparer AllianceMemberLevelsComparer = new AllianceMemberLevelsEqualityComparer();
        public static readonly AllianceRecruitStatusesEqualityComparer AllianceRecruitStatusesComparer = new AllianceRecruitStatusesEqualityComparer();
        public static readonly AllianceJoinPrerequisitesEqualityComparer AllianceJoinPrerequisitesComparer = new AllianceJoinPrerequisitesEqualityComparer();
        public static readonly AllianceSettingsEqualityComparer AllianceSettingsComparer = new AllianceSettingsEqualityComparer();
        public static readonly ReportTypesEqualityComparer ReportTypesComparer = new ReportTypesEqualityComparer();
        public static readonly MonsterTypesEqualityComparer MonsterTypesComparer = new MonsterTypesEqualityComparer();
        public static readonly SquadStatesEqualityComparer SquadStatesComparer = new SquadStatesEqualityComparer();
        public static readonly BookmarkTypesEqualityComparer BookmarkTypesComparer = new BookmarkTypesEqualityComparer();
        public static readonly ArkStatesEqualityComparer ArkStatesComparer = new ArkStatesEqualityComparer();
        public static readonly LanguagesEqualityComparer LanguagesComparer = new LanguagesEqualityComparer();
        public static readonly RaritiesEqualityComparer RaritiesComparer = new RaritiesEqualityComparer();
        public static readonly QuestsEqualityComparer QuestsComparer = new QuestsEqualityComparer();
        public static readonly QuestCategoriesEqualityComparer QuestCategoriesComparer = new QuestCategoriesEqualityComparer();
        public static readonly NotificationTypesEqualityComparer NotificationTypesComparer = new NotificationTypesEqualityComparer();
        public static readonly NotificationCategoriesEqualityComparer NotificationCategoriesComparer = new NotificationCategoriesEqualityComparer();
        public static readonly HeroAvatarsEqualityComparer HeroAvatarsComparer = new HeroAvatarsEqualityComparer();
        public static readonly HeroStatesEqualityComparer HeroStatesComparer = new HeroStatesEqualityComparer();
        public static readonly AuctionSortTypesEqualityComparer AuctionSortTypesComparer = new AuctionSortTypesEqualityComparer();
        public static readonly DailyRewardsEqualityComparer DailyRewardsComparer = new DailyRewardsEqualityComparer();
        public static readonly StatsEqualityComparer StatsComparer = new StatsEqualityComparer();
        public static readonly LabelTypesEqualityComparer LabelTypesComparer = new LabelTypesEqualityComparer();
        public static readonly FlagTypesEqualityComparer FlagTypesComparer = new FlagTypesEqualityComparer();
        public static readonly ImageTypesEqualityComparer ImageTypesComparer = new ImageTypesEqualityComparer();
        public static readonly SquadGridTypesEqualityComparer SquadGridTypesComparer = new SquadGridTypesEqualityComparer();
        public static readonly StoreBundlesEqualityComparer StoreBundlesComparer = new StoreBundlesEqualityComparer();
        public static readonly BattleReportTypesEqualityComparer BattleReportTypesComparer = new BattleReportTypesEqualityComparer();
        public static readonly BattleReportContextTypesEqualityComparer BattleReportContextTypesComparer = new BattleReportContextTypesEqualityComparer();
        public static readonly BaseSubTypesEqualityComparer BaseSubTypesComparer = new BaseSubTypesEqualityComparer();
        public static readonly ColourTypesEqualityComparer ColourTypesComparer = new ColourTypesEqualityComparer();
        public static readonly QuestSetsEqualityComparer QuestSetsComparer = new QuestSetsEqualityComparer();
        public static readonly InterstitialTypesEqualityComparer InterstitialTypesComparer = new InterstitialTypesEqualityComparer();
        public static readonly SfxTypesEqualityComparer SfxTypesComparer = new SfxTypesEqualityComparer();
        public static readonly EquipmentSlotsEqualityComparer EquipmentSlotsComparer = new EquipmentSlotsEqualityComparer();
    }
}
