/*
 * Battle and map-target kinds, each fixed to an explicit, non-sequential integer rather than its
 * position.
 */
using MileRa;
namespace MileRa
{
	public enum BattleTypes
	{
		/// <summary>
		/// Arena has the same value as CityTiles.Arena, so an integer cast between the two enums
		/// keeps this member.
		/// </summary>
		Arena = 607838868,
		MonsterNest = 289037289,
		Ruin = 1696043850,
		RaidBoss = -1012311201,
		Guardian = 1568932838,
		Monument = 1114956080,
		Horde = 1873974977,
		Tower = 1453431343,
		DarkShrine = -2024260340,
		DebrisTower = 1508437918,
		DebrisBoss = -1105661640,

		MapTile = -637093482,
		EmptyTile = -537071771,
		PlayerTile = -1297804515,
		City = -466546561,
		Default = 602145082,
	}
}
