/*
 * How a tile relates to a player, covering empty, own, allied, conqueror, vassal and enemy cases;
 * every value is a fixed non-zero integer, so default matches no member.
 */
namespace MileRa
{
	public enum TileStates
	{
		Empty = 1617690763,
		Mine = -1597849128,
		AlliedPlayerMatch = -177588239,
		FreeAllyWhenVassal = 129728206,
		AlliedPlayerNoMatch = -814855812,
		MyConqueror = -916128524,
		EnemyPlayerMyConqueror = -307496211,
		MyVassal = 426631,
		OtherConquerorsVassal = -84935166,
		Enemy = -214669338
	}
}
