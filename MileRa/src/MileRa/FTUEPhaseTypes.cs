/*
 * Names FTUE phases, from None and CreatePlayer through map, card, unit, battle and city
 * tutorials, the Test-prefixed phases, and a run of build, attack, production and quest steps that
 * starts at OnRailsSetup and ends with EndOfCurrentFTUE. Values are explicit and do not follow
 * declaration order, so inserting or reordering members keeps existing numbers.
 */
namespace MileRa
{
    public enum FTUEPhaseTypes
    {
        /// <summary>
        /// None has the same value as EventParticipation.None and is not 0, so
        /// default(FTUEPhaseTypes) is not None.
        /// </summary>
        None = -1225125244,
        /// <summary>
        /// CreatePlayer has the same value as FTUETypes.CreatePlayer.
        /// </summary>
        CreatePlayer = 1275287671,
        ContestedMap = -1277441310,
        MapTutorial1 = 1197292532,
        CardDraw1 = 576107514,
        UnitTutorial = -1935169863,
        MapTutorial2 = -564893106,
        WaitForUnit = 1203042528,
        BattleTutorial1 = 117550902,
        MapTutorial3 = -1454155048,
        BattleTutorial2 = -1643577716,
        AccountRegistration = 857658789,
        CityIntroduction = 52705524,
        CompleteIntro = -330029995,
        CompleteHolidayShield = 1606487662,
        Test1 = -1183334043,
        /// <summary>
        /// Test2 shares its value with FTUETypes.Test2, while Test1 and Test3 have values of their
        /// own.
        /// </summary>
        Test2 = 545165535,
        Test3 = 1467588681,
        TestMatchResources = 1840367825,
        TestPurchaseStoreBundle = -1878382238,
        TestAddGift = -699084987,
        TestRemoveGift = -476736581,
        TestMoveToIsland = 610294797,
        TestMapTargetAdd = 1208551319,
        TestMapTargetRemove = -1703275679,
        TestCardPackDraw = 2084303481,
        TestSquadPopulate = 1912186157,
        TestMapTargetAttack = -1254481046,
        TestCardReset = -2086961448,
        TestMoveToWorld = 1378055002,
        TestResetProtection = -1588232957,
        TestNextTutorial1 = -1540651120,
        TestNextTutorial2 = 1025693226,
        /// <summary>
        /// From here the declared order reads as a sequence of steps, but the numbers are not
        /// ascending, so comparing phases with less-than or greater-than does not follow that
        /// order.
        /// </summary>
        OnRailsSetup = 501464518,
        BuildAHospital = 1418005679,
        WaitForBuild1 = 855974453,
        CollectQuestHospital = -267036189,
        AttackLevel1Tile = 1810064615,
        WaitforAttack1 = 1198457876,
        ExplainResources = -850239945,
        WaitForSquadReturn1 = -1855203598,
        /// <summary>
        /// Same value as EventPointTypes.MonsterLevelUp; MonsterLevelUp2 has an unrelated value.
        /// </summary>
        MonsterLevelUp = 1536005361,
        MonsterLevelUp2 = 37101214,
        Capture2Level1Tiles = 1322841338,
        WatchAttack2 = 1145641532,
        WaitForSquadReturn2 = 140674888,
        AttackTile3 = -1989854974,
        WatchAttack3 = 860760746,
        CollectQuestAttack2Tiles = 1496731754,
        WaitForSquadReturn3 = 2137372638,
        TroopProduction1 = 1719131085,
        WaitForProduction1 = -842195308,
        TroopProduction2 = -8484233,
        WaitForProduction2 = 1422151470,
        CollectQuestProduction = -1748331904,
        AttackALevel2Tile = 694624464,
        WatchAttack4 = -1389707511,
        CollectQuestLevel2Tile = -68227699,
        BuildAWarehouse = -1088850568,
        WaitForBuilding2 = 1444427036,
        CollectQuestWarehouse = -1059592042,
        AttackHorde = -1076136081,
        WatchAttack5 = -634548321,
        CollectHordeRewards = -1393020618,
        ClaimFromInventory = 978827117,
        DrawCrystalCard = -25348266,
        CrystalCardDrawAnimation = 1534445408,
        Fusion = 666492616,
        ReturnToCity = 256779743,
        /// <summary>
        /// Declared last, yet its value is not the largest, so it cannot act as a count or an upper
        /// bound.
        /// </summary>
        EndOfCurrentFTUE = -600852279,
    }
}
