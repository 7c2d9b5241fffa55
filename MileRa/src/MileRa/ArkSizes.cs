/*
 * Four ark size values, three by size name plus Ark39.
 */
namespace MileRa
{
	public enum ArkSizes : int
	{
        Small   = 2112804700, //NO-TRANSLATE
        Medium  = -915112498, //NO-TRANSLATE
        Large   = 1371542769, //NO-TRANSLATE
        Ark39   = -353685205 //NO-TRANSLATE
	}
}
