/*
 * Four highlight states with implicit values 0 to 3, so Empty is the default.
 */
namespace MileRa
{
	public enum BattleGridSlotHighlightState : int
	{
		Empty, 
		Inactive, 
		Active, 
		Dead
	}
}
