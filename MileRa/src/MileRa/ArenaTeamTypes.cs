/*
 * Two arena sides, attacker and defender, with fixed integer values.
 */
namespace MileRa
{
	public enum ArenaTeamTypes : int
	{
        Attacker = -1476851149, //NO-TRANSLATE
        Defender = 1813514653, //NO-TRANSLATE
	}
}
