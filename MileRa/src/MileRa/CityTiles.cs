/*
 * Names every city tile, each pinned to an explicit, non-sequential integer rather than to
 * declaration order, so inserting or reordering members leaves existing values intact. Because the
 * values are scattered across the whole int range, including negatives, casting an arbitrary
 * integer to this enum can yield a value with no named member, and Enum.IsDefined is the way to
 * tell. Blank lines only group members visually.
 */
using MileRa;
namespace MileRa
{
	public enum CityTiles
	{
		/// <summary>
		/// External members skip letters (A, C, E to H, M), and each still has its own unrelated
		/// value, so no letter can be derived from another member's value.
		/// </summary>
		ExternalA = -1771555252,
		ExternalC = 2019972960,
		ExternalE = -1861881259,
		ExternalF = 135046127,
		ExternalG = 2131465081,
		ExternalH = -273379608,
		ExternalM = -1612809625,
		/// <summary>
		/// Lettered nest members (A to D) for one number are separate values with no arithmetic
		/// link to each other or to the unlettered MonsterNest member of that number.
		/// </summary>
		MonsterNest2A = -1615924076,
		MonsterNest2B = 111650094,

		MonsterNest2C = 1906349496,
		MonsterNest4A = -906734830,
		MonsterNest4B = 1358758568,
		MonsterNest4C = 670708286,
		MonsterNest6A = -71159408,
		MonsterNest6B = 1657495594,
		MonsterNest6C = 365711548,
		MonsterNest6D = -1951873761,
		MonsterNest8A = 1698765854,
		MonsterNest8B = -62370396,

		MonsterNest8C = -1957724878,
		MonsterNest8D = 355199121,
		InternalC = 612801752,
		InternalD = -1159591557,
		InternalG = 602626241,
		InternalH = -1286322864,
		InternalL = -1271299767,
		MonsterNest1A = -1266440361,
		MonsterNest1B = 764081901,
		MonsterNest1C = 1519240827,

		MonsterNest3A = -2034907691,
		MonsterNest3B = 532452463,
		MonsterNest3C = 1757127929,
		MonsterNest5A = -789618093,
		MonsterNest5B = 1239823337,
		MonsterNest7A = -489094959,
		MonsterNest7B = 2077249899,
		MonsterNest7C = 215441917,
		MonsterNest7D = -1833700258,
		MonsterNest9A = 2086284639,

		MonsterNest9B = -447513371,
		MonsterNest9C = -1839969165,
		MonsterNest9D = 204528080,
		/// <summary>
		/// Locked members come in four letter groups of three or four numbered entries, plus the
		/// unnumbered LockedA to LockedD further down, each with its own value.
		/// </summary>
		LockedA1 = -1817833389,
		LockedA2 = 179257833,
		LockedA3 = 2108191103,
		LockedA4 = -473111332,
		LockedB1 = -1198832752,
		LockedB2 = 562172458,
		LockedB3 = 1451565756,

		LockedC1 = -1584368943,
		LockedC2 = 949560171,
		LockedC3 = 1335759869,
		LockedC4 = -772110754,
		LockedD1 = -288234474,
		LockedD2 = 2010690988,
		LockedD3 = 14648634,
		LockedD4 = -1631907687,
		EntranceGate = 61427147,
		Castle = 1242940497,

		CommanderHouse = -245861004,
		/// <summary>
		/// Arena shares 607838868 with BattleTypes.Arena, so a cast between these two enums maps
		/// Arena to Arena.
		/// </summary>
		Arena = 607838868,
		EventBoard = -287771337,
		HeroicStatue = 609212378,
		MysticShrine = -2094843873,
		LockedA = -1343238468,
		LockedB = 921083654,
		LockedC = 1105309584,
		LockedD = -544916941,
		ArkStationA = -1782119401,

		ArkStationB = 214848941,
		ArkStationC = 2076796219,
		/// <summary>
		/// Each Clear member is a distinct value from its plain counterpart, for example
		/// ArkStationA is -1782119401 and ArkStationAClear is 297002740, so neither can be computed
		/// from the other.
		/// </summary>
		ArkStationAClear = 297002740,
		ArkStationBClear = -1759013798,
		ArkStationCClear = 1551583231,
		Research = 1848062833,
		TowerOfTraining = 1932870760,
		AuctionHouse = -1688820534,
		SubjugationCamp = 1626617270,
		/// <summary>
		/// MonsterNest1 to MonsterNest9 each pair with a MonsterNestNClear member below, again with
		/// independent values.
		/// </summary>
		MonsterNest1 = -2011602755,

		MonsterNest2 = 286273799,
		MonsterNest3 = 1712783761,
		MonsterNest4 = -126643150,
		MonsterNest5 = -1888181084,
		MonsterNest6 = 377353502,
		MonsterNest7 = 1635435912,
		MonsterNest8 = -238692327,
		MonsterNest9 = -2034046833,
		MonsterNest1Clear = -417630799,
		MonsterNest2Clear = 1636763423,

		MonsterNest3Clear = -1428958022,
		MonsterNest4Clear = -1210653694,
		MonsterNest5Clear = 2089432999,
		MonsterNest6Clear = -98679543,
		MonsterNest7Clear = 826447532,
		MonsterNest8Clear = -1072421767,
		MonsterNest9Clear = 189331420,
	}
}
