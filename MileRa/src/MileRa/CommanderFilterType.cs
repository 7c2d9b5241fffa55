/*
 * Filter choices with implicit values 0 to 2, so All (0) is the default.
 */
using MileRa;
namespace MileRa
{
	public enum CommanderFilterType
	{
		All,
		Unlocked,
		Hired
	}
}
