/*
 * Teleport kinds; None has the same value as Terrains.None.
 */
namespace MileRa
{
	public enum Teleports
	{
		AllianceTeleport = -118613262,
		AdvancedTeleport = 2055493021,
		MonumentTeleport = -385060984,
		None = -1225125244
	}
}
