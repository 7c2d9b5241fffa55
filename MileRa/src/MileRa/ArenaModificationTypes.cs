/*
 * Three arena modification kinds: troops, status point use and level.
 */
namespace MileRa
{
	public enum ArenaModificationTypes : int
	{
        Troops             = 1805211546, //NO-TRANSLATE
        UseStatusPoints    = -624568731, //NO-TRANSLATE
        Level              = -1841172132 //NO-TRANSLATE
	}
}
