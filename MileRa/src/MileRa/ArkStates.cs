/*
 * Seven ark states with fixed integer values, from Docked through Routed plus an Invalid value.
 */
namespace MileRa
{
	public enum ArkStates : int
	{
        Docked      = 159806085, //NO-TRANSLATE
        Deploying   = 890624308, //NO-TRANSLATE
        Landed      = -1546399383, //NO-TRANSLATE
        Preparing   = -1685800302, //NO-TRANSLATE
        Returning   = 1877453210, //NO-TRANSLATE
        Routed      = -1107198195, //NO-TRANSLATE
        Invalid     = 992181093 //NO-TRANSLATE
	}
}
