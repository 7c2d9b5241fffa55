/*
 * Sort orders numbered 0 to 4 by position; None is the default, and inserting a member shifts
 * later values.
 */
using MileRa;
namespace MileRa
{
	public enum CommanderSortType
	{
		None,
		Rarity,
		Level,
		Cost,
		SquadGrid
	}
}
