/*
 * Four colour roles, each fixed to an explicit integer instead of its position.
 */
using MileRa;
namespace MileRa
{
    public enum ColourTypes
	{
		Background = 1208506000,
		Foreground = 1762617232,
		Primary = -671093917,
		Secondary = -1603365627
	}
}
