/*
 * Commander states, each fixed to an explicit integer rather than its order.
 */
using MileRa;
namespace MileRa
{
	public enum CommanderStates
	{
		Hired = 616941770,
		Locked = -438963992,
		Available = 514999701,
		Releasing = -1120724040
	}
}
