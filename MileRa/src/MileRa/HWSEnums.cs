/*
 * Defines the int-backed enums the MileRa namespace uses to name hero avatars and states, image
 * and label kinds, interstitials, job queues, kingdom settings, languages, locks, loot, map
 * buildings and their visual states, monsters and monster types, monument states, and notification
 * categories and types. Eighteen of the twenty enums give each member a large explicit value with
 * no order, so a member's number is fixed by its initializer rather than by its position: adding,
 * removing or reordering members leaves the other numbers unchanged. Several names carry the same
 * number in different enums, so an int taken from one casts onto the like-named member of another.
 * The remaining two, MessengerPageRoomSearchType and MonsterSortType, count up from zero.
 */
namespace MileRa
{
    /// <summary>
    /// No member has the value 0, so default(HeroAvatars), which is what an unassigned field or a
    /// new array slot holds, is neither Default nor Unknown, and Enum.IsDefined reports it as
    /// undefined. Default is an ordinary member whose value is 602145082, so treating a zero value
    /// as Default needs an explicit check.
    /// </summary>
    public enum HeroAvatars
    {
        Default = 602145082,
        /// <summary>
        /// Hero01 through Hero18 are numbered only in their names. Their values start at
        /// -1451279751 and then 813067203 and do not step by one, so a hero index cannot be turned
        /// into a member by adding it to Hero01.
        /// </summary>
        Hero01 = -1451279751,
        Hero02 = 813067203,
        Hero03 = 1198611285,
        Hero04 = -652882186,
        Hero05 = -1374486944,
        Hero06 = 924561370,
        Hero07 = 1075617612,
        Hero08 = -794590499,
        Hero09 = -1482378677,
        Hero10 = -949797970,
        Hero11 = -1335620808,
        Hero12 = 695032450,
        Hero13 = 1584032276,
        Hero14 = -1072758857,
        Hero15 = -1224093919,
        Hero16 = 771792539,
        Hero17 = 1493675533,
        Hero18 = -910642276,
        Unknown = 1838982690
    }

    /// <summary>
    /// The values carry no order, so comparing states with &lt; or &gt; says nothing about which
    /// state comes first; only equality against a named member is meaningful. A zero value matches
    /// none of the seven states.
    /// </summary>
    public enum HeroStates
    {
        Free = -2075864189,
        Captured = 1912258862,
        Sacrificed = 58485948,
        Resurrecting = -948282179,
        Active = 1142539387,
        Dead = 609180527,
        InPrison = -1744446677
    }

    /// <summary>
    /// Like HeroAvatars, this enum has no zero member, so a freshly allocated ImageTypes field
    /// holds an unnamed value until it is assigned.
    /// </summary>
    public enum ImageTypes
    {
        Main = 1984093999,
        Thumb = 496823444,
        Icon = -1392624752,
        Background = 1208506000,
        Stats = 1609325285,
        Frame = -1118633598,
        BackgroundColour = -1429546156,
        Primary = -671093917,
        PrimaryColour = 1013296533,
        Secondary = -1603365627,
        Attack = 1221006658,
        Defence = 1373497025,
        Prefab = -1458713211,
        /// <summary>
        /// Race is 319138276, the same number as LabelTypes.Race, so
        /// (LabelTypes)(int)ImageTypes.Race yields LabelTypes.Race. Changing either initializer on
        /// its own ends that correspondence.
        /// </summary>
        Race = 319138276,
        FrameSmall = 137894709,
        BackgroundSmall = 1306541157,
        SmallCost = -391911912,
        Banner = 1620738206,
        AltBanner = 1460680913,
        Collect = 1690067729,
        UnitRow = -629784061,
        Slot = 1701065260,
        Pfx = -1349437160,
        Highlight = 1923430692
    }

    /// <summary>
    /// HeroCaptured (1119303208), HeroShamed (-443477651) and ArenaUnlocked (206568712) have the
    /// same values as the like-named members of NotificationTypes, so casting one of them through
    /// int to NotificationTypes lands on the matching notification member.
    /// </summary>
    public enum InterstitialTypes
    {
        Maintenance = 1568183806,
        GameUpdate = -733068629,
        Broadcast = 550280677,
        NewEvent = -1414877742,
        EventMilestone = 861383408,
        EventEnd = 780565945,
        EventPromotion = -1108978525,
        StorePromotion = -981613943,
        VIPDailyStreakNearMiss = 1880778224,
        VIPDailyStreak = 49902137,
        VIPLevelUp = -1645691413,
        LevelUp = 1880341110,
        HeroCaptured = 1119303208,
        HeroSlain = 947120978,
        HeroShamed = -443477651,
        NewbieMilestone = 1525578887,
        AdvancedMilestone = -1143644320,
        ArenaUnlocked = 206568712,
        AuctionHouseUnlocked = -2036790181,
        PlayerSubjugated = 1841261945,
        AllianceSubjugated = -1466391118,
        AllianceFreedom = -116309915,
        PlayerFreedom = 1341288529,
        DebrisSpawn = -1746106599,
        DebrisHeld = -1833230381,
        DebrisCaptured = -399629951,
        DebrisDespawned = 373570678,
        MonumentState = -860842874,
        MonumentRaided = -815246400,
        JoinedAlliance = 981849521,
        AllianceMerged = 1344004609,
        CraftingComplete = -1161988302
    }

    /// <summary>
    /// The values are not powers of two and the enum has no Flags attribute, so combining members
    /// with | produces an unnamed number, not a set of job kinds.
    /// </summary>
    public enum JobQueueTypes
    {
        UnitTest = -1186616037,
        SquadAttack = 1220461694,
        SquadReinforce = -92569047,
        SquadReturn = -1461660086,
        BuildMapBase = -1460945019,
        DemolishMapBase = 336817941,
        CaptureMapBase = -338571631,
        CreateIslandRegion = 739560561,
        CreateNPCSquads = -597748748,
        CreateMapBuilding = 1870973106,
        Entrenchment = -849734383,
        ApplyBuffs = 484827795,
        ExpireBuffs = -934466571
    }

    public enum KingdomSettings
    {
        WorldTimeScale = -752280215,
        MaintenanceMode = -280580037,
        MaintenanceStartTime = -627264608,
        MaintenanceDeveloperAccess = 1359887185,
        MaintenanceAgendaEnabled = -1961197546,
        KingdomID = 868631049,
        /// <summary>
        /// CreateNPCSquadsJobID (1196805530) and CreateIslandRegionJobID (672651307) differ from
        /// JobQueueTypes.CreateNPCSquads (-597748748) and JobQueueTypes.CreateIslandRegion
        /// (739560561), so a cast through int between the two enums does not map one onto the
        /// other.
        /// </summary>
        CreateNPCSquadsJobID = 1196805530,
        CreateIslandRegionJobID = 672651307,
        AssetsPath = 526478850,
        MapInfo = 1728061893,
        MapIslandInfo = 672465103,
        ServerStartTime = 1591992729,
        CanSpawnDebrisTowers = -1779508225,
        LastDebrisTowerSpawnTime = 1772551777,
        SoftConnectionLimit = 580795657,
        HardConnectionLimit = 7868298
    }

    public enum LabelTypes
    {
        Name = -1756795827,
        FlavourText = -198573436,
        Rarity = -1194883521,
        Race = 319138276,
        Family = -1428088542,
        Description = 521678129,
        SubDescription = 917743185,
        /// <summary>
        /// AttackWon, AttackLost, DefenceWon and DefenceLost are four independent values, not bit
        /// combinations, so they cannot be built from or split into an attack/defence part and a
        /// won/lost part.
        /// </summary>
        AttackWon = -824316023,
        AttackLost = -2133274876,
        DefenceWon = -279117491,
        DefenceLost = 485509443,
        State = -1422331980,
        RequestText = -919170458,
        AltDescriptionA = 761476919,
        AltDescriptionB = -1268095347,
        AltDescriptionC = -1016244709
    }

    /// <summary>
    /// Enum.GetValues returns these members sorted by their values read as unsigned, not in
    /// declaration order. Latvian (25459628) is the smallest non-negative value and comes first.
    /// EnglishUS (-1884417163), read as unsigned, comes after every non-negative value and is third
    /// among the negatives, after Persian and Welsh, so a list built from GetValues follows this
    /// numeric order.
    /// </summary>
    public enum Languages
    {
        EnglishUS = -1884417163,
        French = -1603078617,
        Italian = -1761384406,
        German = -1389135656,
        Spanish = -190647087,
        PortugueseBrazil = 186665011,
        Russian = 735899792,
        Korean = -1638731334,
        Japanese = 861610717,
        Arabic = 1446156718,
        BosnianLatin = -578010952,
        Bulgarian = 1719143143,
        Catalan = 1019848328,
        ChineseSimplified = -1090567719,
        ChineseTraditional = 1392694936,
        Croatian = 1362815023,
        Czech = 1463574514,
        Danish = 1383479723,
        Dutch = -1600431373,
        Estonian = -660139554,
        Finnish = 1741521722,
        Greek = -1470421023,
        HaitianCreole = 1684163578,
        Hebrew = 453055515,
        Hindi = 1448337186,
        HmongDaw = 831081581,
        Hungarian = 1690931536,
        Indonesian = 212472324,
        Klingon = -511870405,
        KlingonPIqaD = -492988425,
        Latvian = 25459628,
        Lithuanian = 152854774,
        Malay = 943933682,
        Maltese = -1151978257,
        Norwegian = -884526987,
        Persian = -2097821038,
        Polish = -553119796,
        QueretaroOtomi = 1601472402,
        Romanian = -1790037404,
        SerbianCyrillic = 1856462354,
        SerbianLatin = -1587011195,
        Slovak = -99717768,
        Slovenian = -1474628719,
        Swedish = 1939505869,
        Thai = 37741342,
        Turkish = 1901479564,
        Ukrainian = 217030958,
        Urdu = -1035728169,
        Vietnamese = -1268270255,
        Welsh = -1892351833,
        YucatecMaya = 793156065
    }

    /// <summary>
    /// Auction (509539446) and Quests (-1751554739) share their values with
    /// NotificationCategories.Auction and NotificationCategories.Quests, so an int taken from a
    /// lock kind casts to a valid notification category.
    /// </summary>
    public enum LockTypes
    {
        Entities = 1763706710,
        Auction = 509539446,
        AuctionListings = 707812370,
        AuctionBids = 177194307,
        AuctionKingdom = -1323673496,
        InitialiseWorld = -1891441039,
        PlayerNames = 2146436223,
        Reign = -2032976036,
        Quests = -1751554739,
        NpcSquad = -227169418,
        JobQueue = -1663559030,
        Alliances = 372881790,
        Monument = 1114956080,
        Event = 855980008
    }

    /// <summary>
    /// The three categories have no zero member, so a zero-initialised LootCategories value is none
    /// of them.
    /// </summary>
    public enum LootCategories
    {
        DrawTickets = 795681536,
        PrimaryResources = 1811153694,
        SecondaryResources = -1563477917
    }

    public enum LootEventTypes
    {
        Victory = -1342111297,
        Discovery = -284824257,
        /// <summary>
        /// HPThreshold1 (-2082745385) and HPThreshold2 (450003565) are not adjacent numbers, so
        /// HPThreshold1 + 1 is not HPThreshold2, and the digit in the name cannot be used to step
        /// between thresholds.
        /// </summary>
        HPThreshold1 = -2082745385,
        HPThreshold2 = 450003565,
        FirstCapture = -118202991,
        FoughtBattle = -2075426682,
        GuardianDefeat = -932044064,
        CompleteCapture = -511174276,
        ArenaContestVictory = 2085684494,
        HordeDefeat = 965880205,
        HordeFirstDefeat = -2036415867,
        ArkifiedHordeDefeat = 216922694,
        Breakdown = 145456311
    }

    public enum MapBuildingVisualStates
    {
        /// <summary>
        /// None here is -1225125244, not 0, the same value as None in MonsterTypes, Monsters and
        /// MonumentStates. default(MapBuildingVisualStates) is therefore an unnamed 0 rather than
        /// None.
        /// </summary>
        None = -1225125244,
        TowerHasMonsters = -138673483,
        TowerHasNoMonsters = -1195869586,
        DebrisDormant = -1453207413,
        DebrisAwake = 1639907223,
        MonumentDonation = 7239845,
        MonumentGuardian = 1438882128,
        RaidBossHiding = 1241925578,
        RaidBossRevealed = -804165239
    }

    public enum MapBuildings
    {
        Kingdom = -438855695,
        /// <summary>
        /// Alliance is 1433811852, the same number as NotificationCategories.Alliance, so an int
        /// cast between the two enums maps one Alliance onto the other.
        /// </summary>
        Alliance = 1433811852,
        Player = -1759624676
    }

    /// <summary>
    /// Counts from 0, so default(MessengerPageRoomSearchType) and any unassigned field equal None;
    /// the only non-zero member is PlayerByName = 1.
    /// </summary>
    public enum MessengerPageRoomSearchType
    {
        None = 0,
        PlayerByName = 1
    }

    /// <summary>
    /// Members run without gaps from None = 0 to SquadGrid = 12. Casting any int from 0 to 12 gives
    /// a named member, for example (MonsterSortType)4 is Level, while 13 or -1 gives an unnamed
    /// value that Enum.IsDefined rejects. The default value is None.
    /// </summary>
    public enum MonsterSortType
    {
        None = 0,
        Race = 1,
        Rarity = 2,
        Cost = 3,
        Level = 4,
        Attack = 5,
        Intelligence = 6,
        Defence = 7,
        Speed = 8,
        Siege = 9,
        Skill = 10,
        Range = 11,
        SquadGrid = 12
    }

    /// <summary>
    /// Crawler (345268039) and Demon (-1499234390) equal Monsters.Crawler and Monsters.Demon, so
    /// those two members cast through int onto their like-named members in Monsters.
    /// </summary>
    public enum MonsterTypes
    {
        Ant = 1931097724,
        Avians = 917909371,
        Bats = -1303654468,
        Beast = 1005377353,
        Beastmen = 2091287227,
        Bee = -132615908,
        Birds = -188914451,
        Boars = -751922225,
        Bug = 1557398113,
        Crawler = 345268039,
        Cryptid = -1819823320,
        Demihuman = 1651169942,
        Demon = -1499234390,
        Dragon = 685707725,
        Elephants = -186237802,
        Equine = -15745613,
        Fire = -1850467452,
        Gargoyles = -1972386372,
        Ghost = 200846830,
        Giant = 1186368413,
        Goblins = 219409385,
        Golem = -325437927,
        Griffins = -1350093094,
        Knights = 282162372,
        Lizardmen = 1722693425,
        Minotaur = 1639548239,
        Moth = 1792228108,
        Neutral = 1688134677,
        Ogre = -433948412,
        Orcs = 1539477214,
        Sahagin = 982197548,
        Skeleton = -468399463,
        Spider = 1708151549,
        Spirit = 950888198,
        Undead = 256465596,
        Vampire = 2089585177,
        Water = -208131691,
        Werewolves = -549512245,
        Wolves = 1133160194,
        Zombie = 82190920,
        Boss = -141265807,
        /// <summary>
        /// TypeNone (153132135), RaceNone (507262844) and None (-1225125244) are three separate
        /// values, so a check against one of them does not match the other two.
        /// </summary>
        TypeNone = 153132135,
        RaceNone = 507262844,
        Air = -717748850,
        Shell = 1295617970,
        Bear = -168775198,
        Centaur = -658975655,
        Elf = -1248031382,
        Ancient = 945797171,
        Cave = -871006454,
        Dark = -770265168,
        Hybrids = 1694347936,
        ChaosDwarves = -1230780754,
        Devils = 1969497961,
        /// <summary>
        /// All is an ordinary member, not a mask: with no Flags attribute and unrelated values,
        /// ANDing a value with MonsterTypes.All does not test whether it belongs to a group.
        /// </summary>
        All = 1379978408,
        None = -1225125244
    }

    /// <summary>
    /// Suffixed pairs such as SpiderUC (208565187) and SpiderC (750538457) have unrelated numbers,
    /// so neither member can be derived from the other by arithmetic, and each monster has to be
    /// named explicitly.
    /// </summary>
    public enum Monsters
    {
        TestBugMonster = 879114652,
        TestBeastMonster = 1928515933,
        ArmouredAnt = 643140982,
        BomberMoth = 1328751413,
        CannonBeetle = -381858697,
        Crawler = 345268039,
        GigantMantis = 639918920,
        HiveQueenBee = -1681559838,
        HunterBee = -337595192,
        Karkinos = 2074649789,
        LouCarcolh = -1585012784,
        MothLarva = -827432449,
        PartisanAntUC = -509083060,
        PartisanAntC = 1380901209,
        QueenAnt = -1252694361,
        RockbiteScorpion = -1331606925,
        ShellCrawler = -347808427,
        Shelob = -1763862448,
        Spiderling = -1893760226,
        SmokeyCrawler = 1636209857,
        SoldierAnt = 737131513,
        SpiderUC = 208565187,
        SpiderC = 750538457,
        StingerBeeUC = -674527531,
        StingerBeeC = 847286003,
        Ungoliant = 1782414999,
        BlackBee = 489326998,
        Alicant = 1469270305,
        BorogoveUC = 1518415563,
        BorogoveC = 1881499116,
        CalydonianBoar = 1006151075,
        Cerberus = -1093278179,
        Cockatrice = 1140288268,
        Direhawk = 213935680,
        DodoC = -1199646468,
        DodoUC = 1207854354,
        GigantBatUC = -1753445045,
        GigantBatC = 1518368281,
        VampireBat = -1058040498,
        GrizzlyMammoth = 2098664938,
        Guiafairo = 1324013175,
        Gumberoo = 200106739,
        Gytrash = -52380503,
        Mastodon = -539899873,
        Orvinnik = -1872479733,
        PhaiaC = 1885643354,
        PhaiaUC = 2021882293,
        Pteranodon = 776886375,
        WarElephant = 1081435145,
        WolpertingerC = 788623165,
        WolpertingerUC = -1425348477,
        Ysgithyrwyn = -1158563208,
        CentaurJavlineer = 2002230459,
        CentaurLegatus = -1209323490,
        ChaserWerewolf = -329960204,
        ElfShaman = 359620657,
        ElfUlfhedinn = -443826586,
        GoblinArcherUC = -1075743902,
        GoblinArcherC = -976830175,
        GoblinFighterUC = 1957750732,
        GoblinFighterC = -169745519,
        GoblinLord = 361215920,
        GoblinTrooperC = 2142754009,
        GoblinTrooperUC = 205355097,
        GuardianLizardman = 282997550,
        KingLizardman = -462869184,
        LizardmanUC = -644093313,
        LizardmanC = -1184622853,
        LizardmanTrooper = 1879181140,
        LoupGarou = 1714270858,
        OrcUC = -658535695,
        OrcC = 1182113466,
        OrcArmouredKnight = -266071456,
        OrcMage = 795715006,
        OrcSmasher = -482341993,
        SahaginUC = 1512848473,
        SahaginC = -583534612,
        SahaginEnchanter = -1176525513,
        SahaginKnight = 802747600,
        ScopWerewolf = -345238441,
        WerewolfLeader = 212663831,
        Anubis = 837694337,
        BeastMummy = 28891143,
        Carmilla = -65160115,
        DragonZombie = -230395429,
        Draug = -1417237609,
        GhostC = -1469306888,
        GhostUC = 1082373108,
        GhoulC = 788185875,
        GhoulUC = 2010980064,
        GrimReaper = -1181496470,
        Ghede = 1767672924,
        Liche = 235465110,
        Morrigan = 1918654796,
        MummyC = -1734840559,
        MummyUC = -1721426592,
        NobleVampire = -985402936,
        Osiris = -1786951019,
        Palehorse = 21100083,
        Sandman = 1197158240,
        SkeletonWarriorC = 1496911230,
        SkeletonWarriorUC = 1151975627,
        SkeletonArcherC = -174191427,
        SkeletonArcherUC = 1181283520,
        Sluagh = 328243530,
        VampireC = -1950206880,
        LesserVampireC = 2050703463,
        VampireUC = -1099692399,
        ZombieWolfC = -762721642,
        ZombieWolfUC = -353166778,
        Aenbharr = 1554530341,
        Anzu = -599609388,
        Behemoth = 539425551,
        CeryneianHind = -2046396585,
        Geryon = 681533178,
        AltGriffinC = 7043392,
        GriffinC = -1305467202,
        GriffinUC = -551154864,
        HellHound = 943194983,
        Hippogriff = -1496039856,
        Hresvelgr = -1345154648,
        Indrik = 978500144,
        KuurkilC = 17843330,
        Kuurkil = -885685246,
        Odontotyrannus = 1154834760,
        Pegasus = -1929588642,
        Phoenix = -366236704,
        ShockC = -514340197,
        ShockUC = -1804486405,
        Swamfisk = 1926062490,
        Thunderbird = -808928833,
        UnicornC = -1991546311,
        UnicornUC = -1396611425,
        TricornUC = -1867622728,
        ValravnC = 454552925,
        ValravnUC = -426991783,
        Wakinyan = 2006863089,
        AlgaeGolemC = -1952389647,
        AlgaeGolemUC = 964478866,
        StoneGolemUC = 17047130,
        Asterios = -250106123,
        CailleachBheur = 690500508,
        Cyclops = -1048623967,
        Ethlinn = -634684192,
        Ettin = 919296409,
        FomoireRaider = 323595584,
        GraveGolem = 324491642,
        JewelGolem = -437972411,
        Gudalim = 1643220518,
        Indich = 1237798801,
        Leshy = 1291430161,
        LigneousFighterC = -1379595672,
        LigneousFighterUC = -1333163619,
        MinotaurC = 165148078,
        MinotaurUC = -1037370137,
        MinotaurBattler = -1913337437,
        MinotaurColonel = 1066026679,
        MinotaurCommander = -1934785761,
        Mokkurkalfe = 722474339,
        Treant = 1151283336,
        RiverTrollC = -564596527,
        RiverTrollUC = 38215503,
        Troll = -852860529,
        Wendigo = 248608425,
        Yeti = -818393468,
        Demon = -1499234390,
        Adramelech = 1008308267,
        Arachne = 996047478,
        Botis = 1626683854,
        CrimsonGargoyle = -1451786190,
        ChaosDwarf = 1277149849,
        ChaosDwarfWarrior = -1720915031,
        Gaap = 724142112,
        LesserGargoyle = -67820465,
        Gargoyle = 168579144,
        GoldGargoyle = 306728765,
        GoldHellKnight = 1660356269,
        DarkKnight = 1458647738,
        HellKnight = -1112039761,
        Ifrit = -255545788,
        KetevMeriri = -1387043539,
        Lamashtu = -1306419027,
        LesserDemon = 1757676579,
        Nisroc = 3675658,
        Ribesal = -2004499573,
        BloodKnight = -1707375493,
        SilverHellKnight = -1515223171,
        Vine = 668602694,
        AziDahaka = 161376991,
        BaknawaFix = 1922281085,
        Balaur = -1962074759,
        Canhel = 1430524650,
        ChaosDragon = 456396055,
        Cuelebre = -547654025,
        HeavyDragon = 175076525,
        Herensuge = 463217508,
        Hollofernyiges = -728188459,
        IceDragon = -1140552116,
        Jabberwock = -299317208,
        Lindwurm = 286297008,
        Mushussu = -1550869250,
        Nidhogg = -2124071850,
        OldWyvern = 1945991342,
        Pendragon = 2014258971,
        RedDragon = -225881901,
        Skahnowa = 1607688215,
        Vouivre = 746441586,
        Zmey = -1645182042,
        LesserWyvernC = 2004414797,
        LesserWyvernUC = -78127071,
        GreaterWyvern = 1770901154,
        /// <summary>
        /// RaidBoss1 through RaidBoss8 are numbered only in their names. RaidBoss1 is -1429609212
        /// and RaidBoss2 is 868267198, so a boss index cannot be added to RaidBoss1.
        /// </summary>
        RaidBoss1 = -1429609212,
        RaidBoss2 = 868267198,
        RaidBoss3 = 1153926184,
        RaidBoss4 = -626847349,
        RaidBoss5 = -1381752547,
        RaidBoss6 = 883781799,
        RaidBoss7 = 1135231025,
        RaidBoss8 = -753574496,
        None = -1225125244
    }

    /// <summary>
    /// Numeric order differs from declaration order: InitialBuild (-1070788510) is greater than
    /// Completed (-2117747330), so sorting states by value does not reproduce the listed sequence.
    /// </summary>
    public enum MonumentStates
    {
        None = -1225125244,
        InitialBuild = -1070788510,
        Completed = -2117747330,
        ResourceDonation = -1826601196,
        SoulDonation = 2131764191,
        Guardian = 1568932838,
        /// <summary>
        /// AllGuardiansDefeated and GuardianDefeated are distinct members, so a test for one does
        /// not match the other.
        /// </summary>
        AllGuardiansDefeated = -1687061312,
        GuardianDefeated = 2007057587,
        Deleted = 729894870
    }

    /// <summary>
    /// Alliance, Quests and Auction reuse the numbers of MapBuildings.Alliance, LockTypes.Quests
    /// and LockTypes.Auction. Enum.IsDefined therefore accepts those ints here without showing
    /// which enum produced them.
    /// </summary>
    public enum NotificationCategories
    {
        Alliance = 1433811852,
        Combat = -2108236831,
        Production = 663573280,
        Research = 1848062833,
        Message = 1980182938,
        Events = 1551920947,
        Map = -84600882,
        Quests = -1751554739,
        Auction = 509539446,
        Gift = 1830193990
    }

    /// <summary>
    /// Sorting by this enum orders by value, not by declaration: ShieldExpired (-1994049431) comes
    /// before ShieldPreparation (4528219), which comes before ShieldActivation (527421677). No
    /// member is 0, so a default value is unnamed.
    /// </summary>
    public enum NotificationTypes
    {
        TileBattleVictory = 869805162,
        TileBattleDefeat = 218460267,
        NestBattleVictory = 1523595342,
        NestBattleDefeat = 64203512,
        BuildingComplete = -1966441387,
        ResearchComplete = 615268709,
        MeSubjugated = 1861121558,
        ChatRoomInvite = 2025876292,
        ChatRoomMentioned = -260573606,
        GiftReceived = -1145872902,
        GiftClaimed = 2135624259,
        BuildingDemolished = -732226770,
        MonsterUpgraded = 791887580,
        EnemyHeroSacrificed = -614866275,
        HeroLevelUp = 1056528667,
        HeroCaptured = 1119303208,
        HeroReleased = -238750301,
        HeroSaved = -1626333080,
        HeroShamed = -443477651,
        HeroSacrificed = 1996464072,
        HeroResurrected = -1232496136,
        IncomingAttack = 649687745,
        MonsterProductionComplete = 1928790715,
        AuctionWon = 587811806,
        AuctionLost = 1966792695,
        AuctionBidExpired = -1177615401,
        AuctionBuyoutExpired = 162640401,
        AuctionCancelled = -376397720,
        AuctionSucceeded = -1351769542,
        AllianceMemberSubjugated = 1901821869,
        MeVassaledSomeone = -79831265,
        AllianceMemberVassaledSomeone = -269640715,
        VipTimeActivated = -2139159565,
        VipTimeExpired = -1461673626,
        VipDailyLogin = -676409277,
        /// <summary>
        /// HelpReceived, HelpSent and HelpSentAll are three independent members, and HelpSentAll is
        /// not HelpSent combined with any other bit.
        /// </summary>
        HelpReceived = -1980526199,
        HelpSent = -1693794611,
        HelpSentAll = 1360692709,
        NearbyBaseSpawned = -913568350,
        AllianceMemberRequest = -645171950,
        AllianceMemberInvitation = -1958467725,
        QuestRewardsPending = 977251176,
        QuestCompletion = 1325736167,
        GenericFull = 274070828,
        GenericOnline = -1534781570,
        GenericOffline = -970339965,
        ResourceTradeReceived = -1025105873,
        ResourceTradeSent = -200840679,
        UnitReturned = 1757341536,
        MonsterLevelUp = 1536005361,
        CommanderLevelUp = -1353941355,
        OversightEnded = -1689167768,
        OversightCooldownEnded = -718446281,
        UnitStaminaFull = 1180397512,
        DailyRewardCollected = 1739950015,
        DailyRewardAvailable = 47877037,
        ResourcesFull = 853363461,
        WatchtowerAlert = -1668394609,
        ArenaUnlocked = 206568712,
        AllianceRoleChanged = 1693811110,
        AllianceRoleTransfer = -884836378,
        AllianceRoleChangeFailed = 1399073240,
        AllianceYourRoleChanged = 1830043684,
        AllianceYourRoleTransferStarted = 1223411466,
        BookmarkCreated = -762102926,
        /// <summary>
        /// Unlike the hero members shared with InterstitialTypes, these debris tower members have
        /// no value in common with the debris members of InterstitialTypes. For example,
        /// DebrisTowerSpawned is 1560628028 while DebrisSpawn is -1746106599, so an int cast
        /// between the two enums does not map them.
        /// </summary>
        DebrisTowerSpawned = 1560628028,
        DebrisTowerActivated = -777066766,
        DebrisTowerInitialCapture = -615258203,
        DebrisTowerSecondaryCapture = 1055415093,
        DebrisTowerDespawned = 170631824,
        DebrisTowerBossSpawned = 1554845977,
        DebrisTowerBossDefeated = 229054217,
        DebrisTowerBossUndefeated = 1970521147,
        CityRewardCollected = 1284001280,
        BetaRewardCollected = 312940163,
        ShieldPreparation = 4528219,
        ShieldActivation = 527421677,
        ShieldExpiryWarning = -1097524614,
        ShieldExpired = -1994049431,
        EntrenchmentActivationWarning = -783739439,
        EntrenchmentActivated = 938748722,
        AllianceInvitedYou = 1633511087,
        BookmarkShared = 48536354,
        BuffExpired = -1132601607,
        TeleportReminderOK = -56050565,
        TeleportReminderFail = 542281881,
        TeleportEndOK = -1633200633,
        TeleportEndFail = -486027510,
        IncomingMonumentAttack = 83401078,
        DarkShrineTakenByAlliance = 1005817605,
        DarkShrineTakenByIndividual = 1438524613
    }
}
