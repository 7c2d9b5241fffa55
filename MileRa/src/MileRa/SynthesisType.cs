/*
 * Synthesis kinds; the default value is Enhance (0), not None, which is 3.
 */
namespace MileRa
{
	public enum SynthesisType
	{
		Enhance,
		Research,
		Acquire,
		None
	}
}
