/*
 * Declares the enums for crafting page progress, daily reward kinds, card draw packs and effect
 * types. The crafting states run from 0 to 5 in the order written. The other three enums give
 * every member an explicit signed 32-bit value, so the exact number, not the position, identifies
 * each member. The file has no methods or shared state.
 */
namespace MileRa
{
    using global::System;

    ///<summary>Starting state for current crafting</summary>
    public enum CraftingPageState
    {
        ///<summary>No recipes to craft, so craft page shows nothing</summary>
        NothingToCraft = 0,
        ///<summary>awaiting recipe choice from player</summary>
        PickingRecipe = 1,
        ///<summary>awaiting materials from player</summary>
        PickingMaterials = 2,
        ///<summary>waiting for craft button press from player</summary>
        ReadyToCraft = 3,
        ///<summary>preparing to send crafting request to server, cancel button appears</summary>
        SendingCraftingRequest = 4,
        ///<summary>Crafting job was already at capacity, nothing more for it to do.</summary>
        BlockedByCurrentJob = 5,
    }

    ///<summary>Daily reward types</summary>
    public enum DailyRewards
    {
        /// <summary>
        /// None of these values is 0, so default(DailyRewards) matches no member. Casting any other
        /// int to this type still succeeds and gives an unnamed value.
        /// </summary>
        CityReward = 1929632600,
        MagnaReward = -1817206065,
        BetaGold = 1168288569,
    }

    /// <summary>
    /// The values are explicit and several are negative, so sorting by value does not follow the
    /// order written here. Inserting or reordering members leaves each existing value unchanged.
    /// </summary>
    public enum DrawPacks
    {
        NewWorld = -1435257290,
        GiantPack1 = 1594551620,
        BugStarterPack1 = 712277027,
        GatchaAllRare1 = -1829951340,
        Gatcha100monsters = 325757039,
        /// <summary>
        /// Each promotion has four weekly members, Wk1 to Wk4, and their values do not step by a
        /// fixed amount, so code must name each week's member rather than add an offset to the
        /// first.
        /// </summary>
        Promo001BugsWk1 = -1981256070,
        Promo001BugsWk2 = 283197376,
        Promo001BugsWk3 = 1743130454,
        Promo001BugsWk4 = -108881163,
        Promo002BeastsWk1 = 1468190495,
        Promo002BeastsWk2 = -829710683,
        Promo002BeastsWk3 = -1181962701,
        Promo002BeastsWk4 = 669531024,
        Promo003DemihumansWk1 = 242955504,
        Promo003DemihumansWk2 = -1754110646,
        Promo003DemihumansWk3 = -529181220,
        Promo003DemihumansWk4 = 2115092607,
        Promo004UndeadWk1 = 758003011,
        Promo004UndeadWk2 = -1272486663,
        Promo004UndeadWk3 = -1021291409,
        Promo004UndeadWk4 = 1564787148,
        Promo005CryptidsWk1 = 836460496,
        Promo005CryptidsWk2 = -1462628758,
        Promo005CryptidsWk3 = -539672836,
        Promo005CryptidsWk4 = 1102162783,
        Promo006GiantsWk1 = -65458656,
        Promo006GiantsWk2 = 1695580058,
        Promo006GiantsWk3 = 303517452,
        Promo006GiantsWk4 = -1938564433,
        Promo007DemonsWk1 = 1532320358,
        Promo007DemonsWk2 = -1034155044,
        Promo007DemonsWk3 = -1252312246,
        Promo007DemonsWk4 = 725593833,
        Promo008DragonsWk1 = -688927246,
        Promo008DragonsWk2 = 1340513352,
        Promo008DragonsWk3 = 954313950,
        Promo008DragonsWk4 = -1501218435,
        Promo009FirstStrikeWk1 = -834638936,
        Promo009FirstStrikeWk2 = 1464416786,
        Promo009FirstStrikeWk3 = 541985412,
        Promo009FirstStrikeWk4 = -1104503001,
        Promo010HealingWk1 = 775018689,
        Promo010HealingWk2 = -1221031557,
        Promo010HealingWk3 = -1069565459,
        Promo010HealingWk4 = 1583033422,
        Promo011ShatterWk1 = 986763033,
        Promo011ShatterWk2 = -1546019165,
        Promo011ShatterWk3 = -723603915,
        Promo011ShatterWk4 = 1253718934,
        Recycle = 146581502,
        /// <summary>
        /// The family packs Bugs to Dragons have their own values, unrelated to those of the
        /// matching Promo members.
        /// </summary>
        Bugs = -930380414,
        Beasts = -44493395,
        Demihumans = -345219867,
        Undead = 256465596,
        Cryptids = -951832825,
        Giants = 2090490172,
        Demons = -993531449,
        Dragons = 396321106,
        Test = 286616647,
        FTUEIntro = 1612300706,
        FTUEIntro2 = -261125499,
        FTUEFusion = -1038166020,
        BattleReady = 1345018677,
        FirstCardPack = 875737987,
        SecondCardPack = -40359990,
        ThirdCardPack = -1256618307,
        FourthCardPack = 1965633544,
        Rotation1 = -920874883,
        Rotation2 = 1343603143,
        DebrisPack = 389597473,
    }

    public enum EffectTypes
    {
        MaxEntityInstances = -230307672,
        MaxResourceAmount = -1386257812,
        ResourceRate = -669835675,
        GlobalSetting = 1348843345,
        TroopProductionCost = 1924842670,
        TroopProductionTime = 84461591,
        TroopCount = 183596194,
        ResourceAmount = 1005937454,
        MonsterStatModifier = -1827265046,
        /// <summary>
        /// NoEffectType has a nonzero value, so default(EffectTypes), which is 0, is an unnamed
        /// value rather than NoEffectType. Code that needs "no effect" must assign this member
        /// explicitly.
        /// </summary>
        NoEffectType = -347937854,
        MapResourceRate = -1747127446,
    }
}
