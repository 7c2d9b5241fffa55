/*
 * How a numeric value is expressed: count, duration, percent, multiplier, exponent, totals or
 * none.
 */
namespace MileRa
{
	public enum ValueTypes
	{
		Number = -1718147283,
		Duration = -1080827021,
		DurationDynamic = 2003143494,
		Percent = -1593015844,
		Multiplier = 1358580635,
		Exponent = 852564963,
		NoValue = -1532429435,
		NumberTotal = -1355663385,
		DurationTotal = 367596772
	}
}
