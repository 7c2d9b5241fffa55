/*
 * Arena restriction kinds: minimum and maximum bounds for cost, unit cost and level, plus two
 * rules about card types.
 */
namespace MileRa
{
	public enum ArenaRestrictionTypes : int
	{
        MinCost			= -2027147296, //NO-TRANSLATE
        MaxCost			= -2065707089, //NO-TRANSLATE
        MinUnitCost	    = 513444217, //NO-TRANSLATE
        MaxUnitCost	    = -761793930, //NO-TRANSLATE
        MinLevel		= 1729648034, //NO-TRANSLATE
        MaxLevel		= -2122778045, //NO-TRANSLATE
        /// <summary>
        /// These last two name a card type or card rather than a numeric bound.
        /// </summary>
        TypeDisallowed	= 1787803936, //NO-TRANSLATE
        CardRequired	= -1459324691 //NO-TRANSLATE
	}
}
