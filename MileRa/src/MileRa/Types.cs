/*
 * Declares the int-backed value sets used for skills, squads, stats and the store, as enums whose
 * members carry fixed values that are not in sequence, except SquadViewType and StoreBundles.None.
 * A name that appears in more than one enum has the same value in each. For example, Attack is
 * 1221006658 in SkillColourStates, SkillKeywordTypes, SkillParamStatTypes, SkillSubTypes and
 * Stats, so a cast between those enums keeps the shared name. SkillKeywordTypes gathers the
 * SkillSubTypes values, the SkillEffectTypes values, most SkillTypes values and several stat names
 * into one set. Most enums here have no member equal to 0, so a default or unassigned field of
 * such a type holds a value that has no name.
 */
namespace MileRa
{
	/// <summary>
	/// None is not 0 here, so an unassigned SkillColourStates is 0, which matches no member and
	/// will not compare equal to None. Attack, Buff, Debuff, Heal, Imbue and Inflict carry the
	/// SkillSubTypes values, and Resist carries the SkillEffectTypes value, so those convert by
	/// cast. The Major, Minor, Heavy and Light variants, Rare and the two Dispell members appear in
	/// no other enum here.
	/// </summary>
	public enum SkillColourStates : int
	{
		None = -1225125244,
		Attack = 1221006658,
		AttackHeavy = -1561090370,
		AttackLight = -1277657066,
		Buff = -1135783896,
		BuffMajor = 114056420,
		BuffMinor = -999170857,
		Debuff = 672248276,
		DebuffMajor = -1790943441,
		DebuffMinor = 1476255516,
		DispellOnEnemy = 216914580,
		DispellOnFriendly = -1038910736,
		Heal = 1614965989,
		HealMajor = -1956250951,
		HealMinor = 1238923914,
		Imbue = -1222314086,
		ImbueMajor = 411373384,
		ImbueMinor = -633827461,
		Inflict = 1211764287,
		Rare = 1088195316,
		Resist = -1005867552,
	}

	/// <summary>
	/// Each of these fourteen members also appears in SkillEffectTypes with the same value, so a
	/// cast to SkillEffectTypes always lands on a named member. The reverse holds only for these
	/// fourteen. For example, casting SkillEffectTypes.Boost (1590630951) to this type yields a
	/// value for which Enum.IsDefined returns false.
	/// </summary>
	public enum SkillEffectBaseTypes : int
	{
		Barrier = 569703245,
		Blight = 1455529057,
		Confuse = 1301627334,
		Enrage = 1605988264,
		Enslave = 1955392487,
		Provoke = 1513625088,
		Provoked = 1911274911,
		Repel = 1226613773,
		Repelled = 1401814229,
		Resist = -1005867552,
		Restore = 1198337562,
		Silence = -824796069,
		Stun = 975094597,
		Wait = -1266380370,
	}

	/// <summary>
	/// Every member here, None included, also appears in SkillKeywordTypes with an equal value, so
	/// casting any SkillEffectTypes to SkillKeywordTypes yields the same-named keyword. Members
	/// without a Base counterpart, such as Boost, Evade or Guard, have no name in
	/// SkillEffectBaseTypes.
	/// </summary>
	public enum SkillEffectTypes : int
	{
		Barrier = 569703245,
		Blight = 1455529057,
		Boost = 1590630951,
		Confuse = 1301627334,
		CounterEffect = 913504598,
		Delay = -1171145260,
		Enrage = 1605988264,
		Enslave = 1955392487,
		Evade = -1538042036,
		FirstStrike = -733962175,
		Guard = -1481036157,
		InterruptEffect = -1352380320,
		None = -1225125244,
		Nullify = -1376103760,
		ParryEffect = -1760675503,
		Provoke = 1513625088,
		Provoked = 1911274911,
		ReactEffect = -2113794517,
		Recover = 892530856,
		Reflect = 1312739244,
		Repel = 1226613773,
		Repelled = 1401814229,
		Resist = -1005867552,
		Restore = 1198337562,
		Silence = -824796069,
		Stun = 975094597,
		Wait = -1266380370,
	}

	/// <summary>
	/// No member is 0, so an unassigned field of this type is neither Inclusive, Exclusive nor
	/// Unused.
	/// </summary>
	public enum SkillInclusivityTypes : int
	{
		Inclusive = -419548588,
		Exclusive = -1172375060,
		Unused = -1691651968,
	}

	/// <summary>
	/// A union of several value sets that share their numbers with the other enums, so a value cast
	/// in from SkillSubTypes, SkillEffectTypes or SkillTypes keeps its name here. Each member still
	/// has a distinct value, so ToString on a keyword gives exactly one name.
	/// </summary>
	public enum SkillKeywordTypes : int
	{
		/// <summary>
		/// These six carry the SkillTypes values. For example, SkillTypes.Active (1142539387) cast
		/// to this type is Active.
		/// </summary>
		Passive = -1235878870,
		StartUp = 607408403,
		Ability = -176820263,
		Active = 1142539387,
		Basic = -1731049444,
		Followup = 618011016,
		/// <summary>
		/// The Skill-suffixed names have values of their own, distinct from the six plain names
		/// above, and appear in no other enum here.
		/// </summary>
		PassiveSkill = -261969403,
		StartUpSkill = -382666587,
		AbilitySkill = 1581458143,
		ActiveSkill = -1618711637,
		BasicSkill = -1553057081,
		FollowupSkill = -1155491144,
		/// <summary>
		/// This run, together with None further down, holds every SkillSubTypes value. Wait sits
		/// here once and also covers SkillEffectTypes.Wait, since both enums use -1266380370.
		/// </summary>
		Attack = 1221006658,
		BlockSkillResolution = -1009341674,
		Buff = -1135783896,
		CannotCounter = -334807413,
		CannotInterrupt = 492733933,
		CannotParry = 1258866323,
		CannotReact = -1918746592,
		Clear = -317010871,
		Control = 761343406,
		Counter = 26776989,
		Debuff = 672248276,
		Heal = 1614965989,
		IgnoreBarrier = 458845232,
		IgnoreEvade = -710458981,
		IgnoreGuard = -699582380,
		IgnoreNullify = -1755855411,
		IgnoreRange = -354913839,
		IgnoreResist = -590537087,
		Imbue = -1222314086,
		Inflict = 1211764287,
		Interrupt = 1086498761,
		Modify = -118361984,
		Parry = -681257943,
		React = 298734234,
		Recoil = 870245440,
		Revive = -468547227,
		Wait = -1266380370,
		/// <summary>
		/// With Wait and Resist placed elsewhere in the list, and None, these members complete the
		/// full SkillEffectTypes set at matching values.
		/// </summary>
		Barrier = 569703245,
		Blight = 1455529057,
		Boost = 1590630951,
		Confuse = 1301627334,
		CounterEffect = 913504598,
		Delay = -1171145260,
		Enrage = 1605988264,
		Enslave = 1955392487,
		Evade = -1538042036,
		FirstStrike = -733962175,
		Guard = -1481036157,
		InterruptEffect = -1352380320,
		None = -1225125244,
		Nullify = -1376103760,
		ParryEffect = -1760675503,
		Provoke = 1513625088,
		Provoked = 1911274911,
		ReactEffect = -2113794517,
		Recover = 892530856,
		Reflect = 1312739244,
		Repel = 1226613773,
		Repelled = 1401814229,
		Resist = -1005867552,
		Restore = 1198337562,
		Silence = -824796069,
		Stun = 975094597,
		/// <summary>
		/// These stat names share their values with SkillParamStatTypes, and the ones also in Stats
		/// (Cost, Defence, Intelligence, Level, Range, Siege, Speed, Stamina) share those too.
		/// </summary>
		Cost = -783513929,
		Defence = 1373497025,
		Intelligence = -1122676692,
		Level = -1841172132,
		Luck = 1599385571,
		MoveSpeed = -413772983,
		Range = -1691588858,
		Siege = 1873643960,
		Speed = 126731193,
		Stamina = -80294511,
		Troops = 1805211546,
		/// <summary>
		/// These damage-kind names have no counterpart in any other enum here, so they cannot be
		/// reached by casting from another type.
		/// </summary>
		Drain = 875384430,
		Grapple = 975251319,
		Mind = -674893490,
		Piercing = 1938166698,
		Poison = -160227024,
		Slash = 258308798,
		Status = 1946639717,
		Flurry = 65982893,
		Splash = -1254151031,
		Kinetic = -501582197,
		Freeze = 1234619491,
		Blunt = -1566048397,
		Blade = 701971623,
		Direct = 789589303,
		Stone = 294336613,
		Burn = -1674047665,
		Lightning = 980699008,
		Sonic = 829665598,
		Curse = 574985405,
		Sweeping = 1518616633,
		Ballista = -1586853220,
		Dark = -770265168,
	}

	/// <summary>
	/// No member is 0, so an unassigned operator is neither And nor Or. A switch with only those
	/// two cases falls to its default branch for it.
	/// </summary>
	public enum SkillLogicOpTypes : int
	{
		And = 1856841240,
		Or = 1285721618,
	}

	/// <summary>
	/// Target equals SkillParamLocationTypes.Target (1231558533), so the two convert into each
	/// other by cast. The Only variants have values unique to this enum.
	/// </summary>
	public enum SkillMonsterRoleTypes : int
	{
		Caster = 402979551,
		Target = 1231558533,
		CasterOnly = 1181483875,
		TargetOnly = -1765610849,
	}

	/// <summary>
	/// Self matches SkillTargetingTypes.Self and Target matches SkillMonsterRoleTypes.Target. The
	/// numbered slots are not in value order, so a slot number cannot be found by arithmetic on the
	/// value. For example, FriendlyTeamPos1 is 838230975 while FriendlyTeamPos2 is -1459670523, so
	/// mapping a slot to an index needs an explicit table or switch.
	/// </summary>
	public enum SkillParamLocationTypes : int
	{
		Self = -1306449112,
		Target = 1231558533,
		FriendlyTeamRandom = -891558121,
		EnemyTeamRandom = -436214056,
		TargetTeamRandom = -1459590119,
		FriendlyTeamPos1 = 838230975,
		FriendlyTeamPos2 = -1459670523,
		FriendlyTeamPos3 = -537394541,
		FriendlyTeamPos4 = 1100781360,
		FriendlyTeamPos5 = 916170662,
		FriendlyTeamPos6 = -1349323236,
		EnemyTeamPos1 = 1214912666,
		EnemyTeamPos2 = -782022368,
		EnemyTeamPos3 = -1503364682,
		EnemyTeamPos4 = 939584533,
		EnemyTeamPos5 = 1325915267,
		EnemyTeamPos6 = -703689415,
		TargetTeamPos1 = -614615088,
		TargetTeamPos2 = 1112860266,
		TargetTeamPos3 = 894686972,
		TargetTeamPos4 = -1422441633,
		TargetTeamPos5 = -600804407,
		TargetTeamPos6 = 1161372275,
	}

	/// <summary>
	/// The names also found in Stats carry the Stats values. Luck, MoveSpeed and Troops match
	/// SkillKeywordTypes but not Stats. The Max, Skill1Level to Skill3Level and ActiveSkillLevel
	/// members appear only here.
	/// </summary>
	public enum SkillParamStatTypes : int
	{
		ActiveSkillLevel = 1353253554,
		Attack = 1221006658,
		Cost = -783513929,
		Defence = 1373497025,
		Intelligence = -1122676692,
		Level = -1841172132,
		Luck = 1599385571,
		MaxAttack = -975429188,
		MaxDefence = 190128878,
		MaxIntelligence = -1462145458,
		MaxSpeed = 347392166,
		MaxTroops = -427662492,
		None = -1225125244,
		Range = -1691588858,
		Siege = 1873643960,
		Skill1Level = -127117020,
		Skill2Level = 2130193290,
		Skill3Level = -1247479761,
		Speed = 126731193,
		Stamina = -80294511,
		Troops = 1805211546,
		MoveSpeed = -413772983,
	}

	/// <summary>
	/// Values appear in no other enum here and none is 0. The Front/Back and Top/Middle/Bottom
	/// groups cannot be told apart by value range, only by name.
	/// </summary>
	public enum SkillPositionTypes : int
	{
		Front = -162504775,
		Back = -1532701828,
		Top = 2004984511,
		Middle = -1853414730,
		Bottom = -2041034019,
	}

	/// <summary>
	/// SkillHasTargets equals SkillUsabilityTypes.SkillHasTargets (-131215593). The other rules
	/// have values of their own.
	/// </summary>
	public enum SkillRuleTypes : int
	{
		StatIsLowest = 44281607,
		StatIsHighest = 353788597,
		CountMonsters = 385146491,
		MonsterIsInSet = -1285623929,
		MonsterHasEffect = -721902563,
		SkillHasTargets = -131215593,
		IsRound = -847071765,
	}

	/// <summary>
	/// Every member, None included, is also a SkillKeywordTypes member with the same value, so a
	/// cast to SkillKeywordTypes always lands on a named keyword.
	/// </summary>
	public enum SkillSubTypes : int
	{
		Attack = 1221006658,
		Modify = -118361984,
		Interrupt = 1086498761,
		Parry = -681257943,
		React = 298734234,
		Counter = 26776989,
		Buff = -1135783896,
		Debuff = 672248276,
		Heal = 1614965989,
		Revive = -468547227,
		Clear = -317010871,
		Imbue = -1222314086,
		Inflict = 1211764287,
		Wait = -1266380370,
		Recoil = 870245440,
		Control = 761343406,
		BlockSkillResolution = -1009341674,
		CannotInterrupt = 492733933,
		CannotParry = 1258866323,
		CannotReact = -1918746592,
		CannotCounter = -334807413,
		IgnoreBarrier = 458845232,
		IgnoreGuard = -699582380,
		IgnoreEvade = -710458981,
		IgnoreNullify = -1755855411,
		IgnoreRange = -354913839,
		IgnoreResist = -590537087,
		None = -1225125244,
	}

	/// <summary>
	/// None matches the None used by the other enums (-1225125244), not 0, so a default filter
	/// value is unnamed rather than None.
	/// </summary>
	public enum SkillTargetFilterTypes : int
	{
		None = -1225125244,
		HadTurn = 1274092336,
		TurnComingUp = 1220675807,
		InRange = 614667475,
		OutOfRange = 1407103396,
	}

	/// <summary>
	/// Only Self shares its value with another enum here, SkillParamLocationTypes. The race-based
	/// members do not reuse SkillTypeTypes values. For example, AllFriendlyBugs is -913617489 while
	/// SkillTypeTypes.Bug is 1557398113, so a race target cannot be derived from a race by cast.
	/// </summary>
	public enum SkillTargetingTypes : int
	{
		BasicTarget = 1688142059,
		Self = -1306449112,
		All = 1379978408,
		AllFriends = -1470198357,
		AllEnemies = -239945732,
		FriendlyRandom = 1750016679,
		FriendlyRandomNotSelf = -1486189068,
		FriendlyFrontRow = 159502925,
		FriendlyBackRow = 1546692534,
		FriendlyTopRow = 1412004303,
		FriendlyMiddleRow = -154622069,
		FriendlyBottomRow = 151170487,
		FriendlySelfCircle = 1938359017,
		FriendlyOwnRow = -579963016,
		FriendlyOwnRowNoSelf = 1900034671,
		FriendlyOwnColumn = 1639983743,
		FriendlyOwnColumnNoSelf = -852072209,
		EnemyRandom = 1959087437,
		EnemyFrontRow = 1880992104,
		EnemyBackRow = 485697215,
		EnemyTopRow = 1218647589,
		EnemyMiddleRow = -1112150089,
		EnemyBottomRow = 1115678091,
		EnemyBasicTargetPiercing = 412722332,
		FollowupSameTarget = 906310143,
		TriggeringMonster = 1094181453,
		Attacker = -1476851149,
		FriendlyCircle = -1430020853,
		FriendlyFrontCentre = 458676126,
		CrossSplash = 1435426436,
		EnemyFrontRowMissable = 197732109,
		BasicSlash = -90334911,
		CasterCrossExclusive = -1016046193,
		BasicPierce = 616005877,
		FriendlyLowestTroops = -1111305989,
		AllFriendlyDemihumans = -1996913888,
		AllFriendlyLizardmen = -182637780,
		AllFriendlyOrcs = 1522681587,
		AllFriendlyGoblins = 1051026205,
		AllFriendlyBugs = -913617489,
		AllFriendlyCrawlers = -1607614289,
		AllFriendlyBeasts = 1221330112,
		AllFriendlyBirds = -1318897584,
		AllFriendlyBeesExceptSelf = -707193616,
		AllEnemyWerewolves = 833634918,
		AllFriendlyUndead = -1159967791,
		AllFriendlyCryptids = 2108141450,
		AllFriendlyGiants = -921745327,
		AllFriendlyDemons = 1901263018,
		AllFriendlyDragons = 606726566,
		FriendlyInFrontOfSelf = 1094851479,
		FriendlyCrossNoSelf = 1290355383,
		FriendlyCrossSelf = -868615831,
		FriendlyCrossRandomSingle = 1850856887,
		FriendlyRandomInRange = -1435931141,
		SpreadSplash = 820288953,
		FollowupInheritAllTargets = -1787455179,
		EnemyLowestDefence = -732567478,
		EnemyHighestAttack = -1746396577,
		EnemyHighestSpeed = 1215110421,
		EnemyHighestIntelligence = -24568867,
		EnemyHighestDefence = 839165207,
		EnemyHasActed = 1928844024,
		EnemyHasNotActed = -891438020,
		FriendlyHasActed = 191605213,
		FriendlyHasNotActed = -1054259428,
		FriendlyLowestDefence = 1807674504,
		EnemyInRangeHasActed = 1111540707,
		EnemyInRangeHasNotActed = -596445790,
		AllEnemyInRange = 1623069699,
		EnemyRandomInRange = 360868153,
		EnemyPrioritizeBackRow = 383548096,
		IndiscriminateRow = 1594149273,
		AllFriendsExceptSelf = 1609937070,
		TwoRandomEnemies = -1250032576,
		EnemyLowestTroops = -2035874616,
		AllFriendlyMinotaurs = -2016151081,
		/// <summary>
		/// NoTarget, EmptyTarget and InheritForConditionalCheck, like the Test-prefixed members
		/// below, are ordinary members with distinct values. Nothing in the type separates them
		/// from the other targeting kinds.
		/// </summary>
		NoTarget = 333233152,
		EmptyTarget = 1241853529,
		InheritForConditionalCheck = -382134211,
		TestSurrounding = 1939079194,
		TestCross = -1267552259,
		TestMadOffset = -1572511023,
		TestRandomIllegal = -474297319,
		TestHighestAttack = 1560118381,
		TestRandomLegal = 1532111679,
		TestAttackBugs = -288715342,
		TestEnemyTurnComingUp = -2060223347,
		TestTwoRandomEnemies = -101286084,
		TestInFrontSelf = -754234342,
		TestBehindSelf = -489086939,
		TestInFrontBasic = 1348744187,
		TestBehindBasic = -432812886,
		TestAOEOrder = -1385481610,
		TestFollowup = -539035295,
		TestAOEPos = 1877871896,
		TestAOEType = -1454254062,
		TestBasicTargetBackRow = 199810497,
		TestBasicTargetAnts = 688574464,
	}

	/// <summary>
	/// These values appear in no other enum here, so a race must be matched by name or an explicit
	/// mapping. Broad groups such as Bug sit in the same flat list as narrower ones such as Ant,
	/// with no numeric relation between them.
	/// </summary>
	public enum SkillTypeTypes : int
	{
		Bug = 1557398113,
		Ant = 1931097724,
		Bee = -132615908,
		Crawler = 345268039,
		Moth = 1792228108,
		Spider = 1708151549,
		Undead = 256465596,
		Skeleton = -468399463,
		Zombie = 82190920,
		Vampire = 2089585177,
		Ghost = 200846830,
		Demihuman = 1651169942,
		Goblins = 219409385,
		Sahagin = 982197548,
		Orcs = 1539477214,
		Lizardmen = 1722693425,
		Werewolves = -549512245,
		Beast = 1005377353,
		Boars = -751922225,
		Bats = -1303654468,
		Birds = -188914451,
		Elephants = -186237802,
		Wolves = 1133160194,
		Giant = 1186368413,
		Minotaur = 1639548239,
		Golem = -325437927,
		Ogre = -433948412,
		Demon = -1499234390,
		Gargoyles = -1972386372,
		Knights = 282162372,
		Beastmen = 2091287227,
		Cryptid = -1819823320,
		Avians = 917909371,
		Equine = -15745613,
		Griffins = -1350093094,
		Dragon = 685707725,
		Neutral = 1688134677,
		Water = -208131691,
		Fire = -1850467452,
		Spirit = 950888198,
	}

	/// <summary>
	/// The first six members carry the same values as the matching SkillKeywordTypes members.
	/// BaseDefense (940238728) has none, so casting it to SkillKeywordTypes gives an unnamed value
	/// whose ToString prints the number.
	/// </summary>
	public enum SkillTypes : int
	{
		Passive = -1235878870,
		StartUp = 607408403,
		Ability = -176820263,
		Active = 1142539387,
		Basic = -1731049444,
		Followup = 618011016,
		BaseDefense = 940238728,
	}

	/// <summary>
	/// The round checks are not in value order. IsRoundOne is 741972500 and IsRoundTwo is
	/// 1201641091, so a round number has to be mapped member by member. SkillHasTargets shares its
	/// value with SkillRuleTypes, while SkillHasNoTargets has a value of its own.
	/// </summary>
	public enum SkillUsabilityTypes : int
	{
		IsCheapest = -1623651947,
		IsNotCheapest = -277144647,
		IsMostExpensive = -472163910,
		IsNotMostExpensive = 1104880883,
		LastManStanding = 1221995476,
		OneFriendlyMonster = -952581259,
		CasterIsMonster = -1859091354,
		CasterOnFrontRow = -275489288,
		MonsterIsBlighted = 787656966,
		SkillHasTargets = -131215593,
		TargetHasGuard = 77358428,
		TargetHasBarrier = -967173728,
		Unusable = -1173148497,
		IsRoundOne = 741972500,
		IsRoundTwo = 1201641091,
		IsRoundThree = -1627470893,
		IsRoundFour = -1449399597,
		IsRoundFive = 99106917,
		IsRoundSix = 356661790,
		IsRoundSeven = 1315944010,
		IsRoundEight = -1104075360,
		SkillHasNoTargets = 868703071,
		CasterIsKilled = -1805854495,
	}

	/// <summary>
	/// Seven grid slots, none equal to 0, so an unassigned slot names no position.
	/// </summary>
	public enum SquadGridTypes : int
	{
		Commander = -101779030,
		BackTop = 1367008495,
		FrontTop = -336047788,
		BackMiddle = 1903677239,
		FrontMiddle = 578315917,
		BackBottom = 1722328924,
		FrontBottom = 900140774,
	}

	/// <summary>
	/// No member is 0, so a default SquadStates is none of these, not even Idle or Invalid.
	/// </summary>
	public enum SquadStates : int
	{
		Idle = 357476190,
		Reinforcing = 1773211876,
		Invalid = 992181093,
		Deploying = 890624308,
		Returning = 1877453210,
		OverCost = 953453946,
		Empty = 1617690763,
		Training = -320935620,
		InvalidLayout = 931285073,
		Stationed = -435571806,
	}

	/// <summary>
	/// None of these values is 0, so a default squad type is unnamed.
	/// </summary>
	public enum SquadTypes : int
	{
		Player = -1759624676,
		FTUEIntro = 1612300706,
		Test = 286616647,
	}

	/// <summary>
	/// The only enum here with sequential values, 0 to 7. Members come in Contracted/Expanded
	/// pairs, so value / 2 gives the pair and value % 2 is 1 for Expanded. For example,
	/// FavouritesExpanded is 5: 5 / 2 = 2 and 5 % 2 = 1. The default value 0 is MonstersContracted.
	/// </summary>
	public enum SquadViewType : int
	{
		MonstersContracted = 0,
		MonstersExpanded = 1,
		CommandersContracted = 2,
		CommandersExpanded = 3,
		FavouritesContracted = 4,
		FavouritesExpanded = 5,
		MultiSelectContracted = 6,
		MultiSelectExpanded = 7,
	}

	/// <summary>
	/// Level carries the Stats value. Monster and Resource carry the StoreBundleItemTypes values,
	/// so those convert by cast.
	/// </summary>
	public enum StatSubTypes : int
	{
		Level = -1841172132,
		Monster = -454768879,
		Race = 319138276,
		Rarity = -1194883521,
		Skill = 1452726584,
		Base = 165604394,
		Entity = 19889169,
		Pack = 1588874344,
		Resource = -2057463899,
		BattleType = 983768935,
		KilledByMonster = -844706432,
		KilledByRace = -1075181568,
		FinalWave = 38450590,
		SkillSlot = -1458891421,
	}

	/// <summary>
	/// Cost, Range, Attack, Defence, Intelligence, Speed, Level, Stamina and Siege carry the
	/// SkillParamStatTypes values. The counters further down have values of their own.
	/// </summary>
	public enum Stats : int
	{
		Cost = -783513929,
		Range = -1691588858,
		Attack = 1221006658,
		Defence = 1373497025,
		Intelligence = -1122676692,
		Speed = 126731193,
		Level = -1841172132,
		Stamina = -80294511,
		StaminaCapInventory = 381707564,
		StaminaCapSquad = 341948070,
		MaxMembers = -544073931,
		Rank = 1091828398,
		UnlockLevel = 1847149761,
		Siege = 1873643960,
		TroopCount = 183596194,
		TroopsInProduction = 652830113,
		Experience = -235920445,
		StatPoints = 902126947,
		ExperienceToLevelUp = -2122256239,
		FinalTroopCount = 163141025,
		EarnedXp = 2097796797,
		FinalLevel = -259143543,
		Chance = 725353309,
		PremiumChance = -902794652,
		ExplorationMarchSpeed = 264203814,
		AttackMarchSpeed = 1720313538,
		ReturnMarchSpeed = -961812076,
		SiegeDamage = -434684809,
		InitialSiege = 445339214,
		MonsterProductionCostBonus = -1993518529,
		MonsterProductionTimeBonus = 2022195885,
		HeroSacrifices = -181659121,
		HeroShamings = -1325911189,
		HeroRescues = 615494960,
		HeroCaptures = -1050364945,
		CitiesSubjugated = 105869957,
		DeploymentsFromArk = -295678770,
		MapTilesReinforced = -1591928624,
		ReinforcementsReturned = -1518286462,
		AllianceMembersHelped = 1624342535,
		MapMonsterUnitsDefeated = -1199294857,
		FurthestCaptureDistance = 1007663623,
		TroopsHealed = 1737197084,
		Power = -1558102801,
		DominionPower = -1923855983,
		AcquireSynthesis = -402044965,
		ResearchSynthesis = 797566151,
		EnhanceSynthesis = 1737262260,
		SkillsLevelledUp = -39223462,
		TilesCaptured = -1874087364,
		BasesCaptured = -1079276088,
		BasesConquered = 1537993478,
		AllianceEngagements = -1893831838,
		EntitiesRemoved = -961896287,
		CardsOpened = -1517794608,
		ResourcesTraded = 1619105452,
		WoodTraded = 2066199938,
		StoneTraded = -1818466540,
		IronTraded = -1145045327,
		ManaTraded = 503009288,
		AllianceHelpRequests = 304371792,
		AuctionsStarted = -565410526,
		AuctionsWon = 1952501457,
		AuctionsLost = -439178269,
		NpcBattleVictories = -196638170,
		PlayerBattleVictories = 1967432434,
		NpcBattleDefeats = 820533544,
		PlayerBattleDefeats = -1291611688,
		LongestVipLoginStreak = 1355811899,
		NpcTroopsKilled = 2051494166,
		PlayerTroopsKilled = 1107977729,
		HitpointsDepleted = 70061451,
		BossDamage = 511162756,
		DailyQuestsCompleted = -203614861,
		AllianceQuestsCompleted = 749690351,
		VipQuestsCompleted = -1947894610,
		HighestRuinLevel = -972634793,
		HighestRaidBossLevel = 368418932,
		HighestDarkShrineLevel = -201723681,
		HighestHordeLevel = -1586427524,
		CityRewardsCollected = 1603685264,
		MagnaRewardsCollected = -559679142,
		CityUpgradesCompleted = -129896561,
		ResearchCompleted = 1280162847,
		RaceResearchCompleted = 2144417311,
		CityUpgradesInitiated = -1986454611,
		ResearchInitiated = 1033193533,
		SkillResearchInitiated = 1785639429,
		TroopsProduced = 1276690815,
		CommandersHired = -434846591,
		MonsterLevelUps = 948129616,
		MonsterXPGained = 1532324710,
		ResourcesConvertedToMana = -367078029,
		EnhanceSynthesisAttempts = 1884540163,
		AcquireSynthesisAttempts = -106538966,
		MonstersSacrificed = 1796126143,
		CrystalsCollectedFromResidence = -1158455204,
		AlliancesJoined = -1380974309,
		SkillSlotsLevelledUp = -651925350,
		OversightActivated = 540532042,
		ProwessMarchSpeedPercent = 863311972,
		ProwessReturnSpeedPercent = 1468693620,
	}

	/// <summary>
	/// None, Monster, Resource and Buff reuse values seen in other enums here. The DrawPackType1 to
	/// DrawPackType3 members are distinct from DrawPack and from one another.
	/// </summary>
	public enum StoreBundleItemTypes : int
	{
		None = -1225125244,
		Monster = -454768879,
		DrawPack = 1299755654,
		Resource = -2057463899,
		Gold = -1899819238,
		Buff = -1135783896,
		DrawPackType1 = 1561491306,
		DrawPackType2 = -1004853552,
		DrawPackType3 = -1290004922,
	}

	/// <summary>
	/// Together with SquadViewType, the only enum here with a member at 0, so default(StoreBundles)
	/// is None.
	/// </summary>
	public enum StoreBundles : int
	{
		/// <summary>
		/// No bundle: the 0 that PurchasableBundleByResource returns and an unset bulkBundleId carries.
		/// </summary>
		None = 0,
		SpeedupCrate = 1547553564,
		ElementalGoldPack = 623837784,
		/// <summary>
		/// Numbered bundles such as GoldPack1 to GoldPack5 are not in value order, so a tier cannot
		/// be computed from the value.
		/// </summary>
		GoldBundle1 = 1224292830,
		WarmongerGoldPack = 1355359387,
		NewWorldPack = -1500698217,
		TempEventDebrisPack = -680787760,
		GiantPack1 = 1594551620,
		BugStarterPack1 = 712277027,
		GatchaAllRare1 = -1829951340,
		Gatcha100monsters = 325757039,
		Promo004UndeadWk1 = 758003011,
		Promo004UndeadWk2 = -1272486663,
		Promo004UndeadWk3 = -1021291409,
		Promo004UndeadWk4 = 1564787148,
		GoldPack1 = 1877890903,
		GoldPack2 = -152631571,
		GoldPack3 = -2116012421,
		GoldPack4 = 528786392,
		GoldPack5 = 1753453390,
		FTUEFusion = -1038166020,
		FirstCardPack = 875737987,
		SecondCardPack = -40359990,
		ThirdCardPack = -1256618307,
		FourthCardPack = 1965633544,
		Rotation1 = -920874883,
		Rotation2 = 1343603143,
		DebrisPack = 389597473,
		WoodPack1 = -221900869,
		WoodPack2 = 1808752129,
		WoodPack3 = 482897559,
		WoodPack4 = -2102592716,
		WoodPack5 = -173290590,
		WoodPack6 = 1822595608,
		WoodPack7 = 463841934,
		StonePack1 = -239031556,
		StonePack2 = 1758067526,
		StonePack3 = 533646288,
		StonePack4 = -2119541133,
		StonePack5 = -156406043,
		StonePack6 = 1873035103,
		StonePack7 = 413339593,
		IronPack1 = -790523452,
		IronPack2 = 1239990398,
		IronPack3 = 1055912168,
		IronPack4 = -1601477301,
		IronPack5 = -678668835,
		IronPack6 = 1317340263,
		IronPack7 = 964834545,
		ManaPack1 = 672681825,
		ManaPack2 = -1324278053,
		ManaPack3 = -971624883,
		ManaPack4 = 1483914222,
		ManaPack5 = 796232568,
		ManaPack6 = -1233331518,
		ManaPack7 = -1048843692,
		AllianceTeleportRunePack = 1766478812,
		AdvancedTeleportRunePack = -1333056619,
		MonumentTeleportRunePack = -326752845,
		HeroRenamePack = 1034123474,
		ResurrectionStone = 494910027,
		VIPBundleSmall = 92104080,
		VIPBundleMedium = 1541300455,
		VIPBundleLarge = 693347901,
		VIPBundleXL = 1013043252,
		BuilderPackSmall = 636337100,
		BuilderPackMedium = 958655974,
		BuilderPackLarge = 163805281,
		BuilderPackXL = 1731403970,
		CardDrawTest1 = 195646733,
		CardDrawTest2 = -1835006793,
		BuffResourceWood = 484429434,
		BuffResourceStone = 1041067047,
		BuffResourceIron = 1479686123,
		BuffResourceAll = 421578158,
		BuffMonsterAttack = -836221874,
		BuffMonsterDefence = 1491944891,
		BuffMonsterIntelligence = -1543487376,
		BuffMonsterSpeed = 990780265,
		BuffMonsterSiege = 1395544424,
		BuffMonsterAllStats = 1379126649,
		BuffExpMonsters = 1453988328,
		BuffExpCommanders = 1721113965,
		BuffExpAllCards = 2146666300,
		BuffUnitCost1 = 1532155926,
		BuffUnitCost2 = -1034188372,
		BuffUnitCost3 = -1252214470,
		BuffUnitCostMax = 1168736981,
		BuffResourceWoodMulti = -1313523549,
		BuffResourceStoneMulti = -1075100375,
		BuffResourceIronMulti = -1819105572,
		BuffResourceAllMulti = -651254125,
		BuffMonsterAttackMulti = 1685434994,
		BuffMonsterDefenceMulti = -329092339,
		BuffMonsterIntelligenceMulti = 1548400567,
		BuffMonsterSpeedMulti = -772705992,
		BuffMonsterSiegeMulti = -1924053090,
		BuffMonsterAllStatsMulti = 715302610,
		BuffExpMonstersMulti = -111361849,
		BuffExpCommandersMulti = -49331595,
		BuffExpAllCardsMulti = -6486755,
		BuffUnitCost1Multi = -825164867,
		BuffUnitCost2Multi = 1212451091,
		BuffUnitCost3Multi = -2095555914,
		BuffUnitCostMaxMulti = -1459280482,
		VipXp1 = -2083610038,
		VipXp2 = 449311728,
		VipXp3 = 1841349478,
		VipTime1 = 1536440799,
		VipTime2 = -1029871515,
		VipTime3 = -1248175885,
		VipTime4 = 738118992,
		VipTime5 = 1559887302,
		SpeedUp1 = 943919037,
		SpeedUp2 = -1588961785,
		SpeedUp3 = -699568495,
		SpeedUp4 = 1210710834,
		SpeedUp5 = 1060031396,
		SpeedUp6 = -1507354082,
		SpeedUp7 = -786388344,
		SpeedUp8 = 1100986137,
		SpeedUp10 = -1825457006,
		SpeedUp11 = -466187260,
		/// <summary>
		/// Declaration order does not matter here because every value is explicit. Enum.GetValues
		/// returns members sorted by their unsigned value, so negative values such as
		/// ProductionSpeedUp1 come after the positive ones.
		/// </summary>
		ProductionSpeedUp1 = -1743107515,
		ProductionSpeedUp10 = 553099257,
		ProductionSpeedUp11 = 1475391343,
		ProductionSpeedUp2 = 18029567,
		ProductionSpeedUp3 = 1981033321,
		ProductionSpeedUp4 = -395264310,
		ProductionSpeedUp5 = -1619554724,
		ProductionSpeedUp6 = 108978150,
		ProductionSpeedUp7 = 1903816560,
		ProductionSpeedUp8 = -507055391,
		ProductionSpeedUp9 = -1765686665,
		ProductionSpeedUpPercent1 = -403385203,
		ProductionSpeedUpPercent2 = 2130543927,
		ProductionSpeedUpPercent3 = 167425441,
	}

	/// <summary>
	/// Acquire and Enhance each come in Soft, Premium and Retry forms whose values bear no numeric
	/// relation to one another, so each item is matched by its own member.
	/// </summary>
	public enum StoreItems : int
	{
		AcquireSoft = -431897160,
		AcquirePremium = 685815341,
		AcquireRetry = -858879385,
		EnhanceSoft = 1457068481,
		EnhancePremium = -1600555993,
		EnhanceRetry = -441984221,
		QuickReturn = 134088960,
		QuickRelease = -415976961,
		TeleportRune = 71599727,
		ResetHeroResearch = -1231946185,
		ChangeHeroAvatar = -2099460821,
		ResurrectHero = -802650116,
		RenameHero = -1909409021,
		QuickReturnArk = -1826872212,
	}
}
