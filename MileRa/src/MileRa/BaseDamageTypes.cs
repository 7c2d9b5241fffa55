/*
 * Two ways of setting base damage: a fixed value or derived from damage.
 */
namespace MileRa
{
	public enum BaseDamageTypes : int
	{
        FixedValue 		    = -707214724, //NO-TRANSLATE
        DerivedFromDamage 	= -1473998848 //NO-TRANSLATE
	}
}
