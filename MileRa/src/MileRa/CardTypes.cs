/*
 * Three card kinds, each fixed to an explicit integer value, not its position.
 */
using MileRa;
namespace MileRa
{
	public enum CardTypes
	{
		Commander = -101779030,
		Minion = 1243470794,
		Monster = -454768879
	}
}
