/*
 * Declares enumerations for player segments and how they are allocated and computed, point kinds,
 * prerequisite kinds, privacy scopes, purchase limits, and quest categories and sets. Each member
 * has an explicit, non-sequential signed 32-bit value, and none uses zero, so default(T) of any of
 * these enums is not a named member.
 */
namespace MileRa
{
    /// <summary>
    /// Because the values are scattered, ordering, range checks or loops over numbers say nothing
    /// about these members; an incoming integer has to be validated with Enum.IsDefined or a
    /// switch.
    /// </summary>
    public enum PlayerSegment
    {
        TestSegment1 = 1203132423,
        TestSegment2 = -557905475,
        TestSegment3 = -1447544533,
        TestSegment4 = 937208968,
        Castle7 = -1533292119,
        Castle8to15 = -768525344,
        Castle16 = 911127170,
        CardsOpenedLow = -1626179023,
        CardsOpenedMid = 1278539358,
        CardsOpenedHigh = -395632042,
    }
    public enum PlayerSegmentAllocator
    {
        Manual = 534546109,
        Batch = -257921125,
        Immediate = 1094723025,
    }
    public enum PlayerSegmentFunction
    {
        CustomFunction = -1385686193,
        PlayerStat = -460176072,
        Composite = -2093487032,
    }
    public enum PointsType
    {
        PointsWar = 1845993022,
        PointsConquest = 319064842,
        PointsSupport = 1085970538,
    }
    /// <summary>
    /// A member can be renamed without changing its number, but changing a value breaks any stored
    /// data that already holds the old number.
    /// </summary>
    public enum PrerequisiteTypes
    {
        EntityLevel = -33593292,
        EntityRemoval = 815141727,
        ResourceAmount = 1005937454,
        QuestCompletion = 1325736167,
        TotalMonsterCount = 1117361412,
        SquadMonsterCount = 1196829183,
        MonsterLevel = -1988108377,
        CommanderLevel = 208109818,
        MonsterSkillLevel = -1943766981,
        AllianceMembership = 627396171,
        CaptureLand = 385728140,
        ReleaseLand = -767103403,
        ConquerorLevel = 1839324331,
        EventReward = -150060300,
        CaptureMapBuilding = -528103703,
        BaseLevel = -359558168,
        ConstructLegalUnits = 1391212516,
        AssignLevelUpPoints = -138469892,
        PerformEnhanceSynthesis = 1181169798,
        PerformAcquireSynthesis = -907871255,
        PerformResearchSynthesis = -411083013,
        Campaign = 651784558,
        PlayerStats = -628872555,
        CardsOpened = -1517794608,
        ConquerMapBuilding = -445125584,
        AllianceEngagements = -1893831838,
        SkillSlotLevel = 1633270735,
    }
    public enum Privacy
    {
        Kingdom = -438855695,
        Alliance = 1433811852,
        Player = -1759624676,
    }
    public enum PurchaseLimitTypes
    {
        DailyLimit = -1831508690,
        LifetimeLimit = 299735059,
        DailyDiscount = -1812301411,
    }
    public enum QuestCategories
    {
        City = -466546561,
        Map = -84600882,
        Monster = -454768879,
        Arena = 607838868,
        Guide = -1036649862,
        Research = 1848062833,
        Other = -772601745,
        Combat = -2108236831,
    }
    /// <summary>
    /// Kingdom and Alliance reuse the exact values from Privacy, so casting a QuestSets value to
    /// Privacy lands on the same-named member, while Daily and Vip become undefined Privacy values.
    /// </summary>
    public enum QuestSets
    {
        Kingdom = -438855695,
        Daily = -2043242971,
        Alliance = 1433811852,
        Vip = 576704855,
    }
}
