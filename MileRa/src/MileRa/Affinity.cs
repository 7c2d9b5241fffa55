/*
 * Four affinity kinds, including Illegal, each with a fixed integer value.
 */
namespace MileRa
{
	public enum Affinity : int
	{
        Illegal    = 428748737,
		Neutral    = 1688134677,
		Positive   = 1932720086,
		Negative   = 373588173
	}
}
