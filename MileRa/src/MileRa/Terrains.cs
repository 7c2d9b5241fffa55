/*
 * Terrain kinds, with B variants for most base terrains and entries for special sites, water, lava
 * and debris forms.
 */
namespace MileRa
{
	public enum Terrains
	{
		/// <summary>
		/// None has the same value as Teleports.None, and Arena below matches Tasks.Arena, so
		/// comparing these enums as integers would treat those pairs as equal.
		/// </summary>
		None = -1225125244,
		NoneB = 1924242839,
		Patch = -360666247,
		PatchB = -1310627441,
		Scrub = -1492647,
		ScrubB = -1969610539,
		Outcrop = -1156326803,
		OutcropB = -1419104637,
		Hills = 1617721406,
		HillsB = 1507021167,
		Forest = -1487246387,
		ForestB = 2107688154,
		Crag = 972588953,
		CragB = 288945115,
		Mountain = -1536267633,
		MountainB = -445525913,
		Volcano = 838590291,
		VolcanoB = 1786895149,
		FTUEIntroNone = -906176546,
		FTUEIntroCity = -1690839771,
		MonsterNest = 289037289,
		Arena = 607838868,
		Ruins = 1678688083,
		Tower = 1453431343,
		DebrisTower = 1508437918,
		Other = -772601745,
		Water = -208131691,
		Lava = -1826903227,
		Base = 165604394,
		DebrisWater = -53388252,
		DebrisLava = -627626484,
		DebrisMountain = 1035635232,
		DebrisVolcano = -330642864,
		DebrisTowerLand = -991922482
	}
}
