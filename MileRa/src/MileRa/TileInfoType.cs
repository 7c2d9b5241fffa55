/*
 * Kinds of content a tile can hold, numbered from 0, so Land is the default value.
 */
namespace MileRa
{
	public enum TileInfoType
	{
		Land,
		Building,
		Objective,
		VirtualObjective,
		Ark
	}
}
