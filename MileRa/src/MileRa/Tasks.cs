/*
 * Task kinds with fixed values; Arena has the same value, 607838868, as Terrains.Arena.
 */
namespace MileRa
{
	public enum Tasks
	{
		Attack = 1221006658,
		Reinforce = 1727046427,
		Return = -1466366090,
		BattleMonsterNest = 260809863,
		Arena = 607838868,
		Supply = -585192203
	}
}
