/*
 * Bookmark kinds, each fixed to an explicit integer, so reordering or inserting members never
 * changes a stored value.
 */
using MileRa;
namespace MileRa
{
	public enum BookmarkTypes
	{
		MapTileLink = 1132809458,
		MonsterLink = -1068692497,
		SkillLink = 866757877,
		BuildingLink = -1993734847,
		ChatRoomLink = 734701293,
		AllianceLink = -861351008,
		PlayerLink = -226090008,
		BattleLogLink = 299129528,

		/// <summary>
		/// Snapshot members are grouped apart from the Link members by a blank line only; the
		/// grouping has no effect on their values.
		/// </summary>
		BattleLogSnapshot = 210067110,
		CitySnapshot = -1887372043,
		UnitConfigSnapshot = 339258488,
		MapSnapshot = 97673475,
		CustomMonsterSnapshot = 1602249742,

		MenuLink = -626381430,
		DialogLink = -1440100408,
		SquadMovementLink = -480999323,
		PlayerDonateLink = -523709741,
	}
}
