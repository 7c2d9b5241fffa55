/*
 * Synthesis outcomes numbered 0 to 3, so the default value is SYNTHESIS_SUCCESS.
 */
namespace MileRa
{
	public enum SynthesisResult
	{
		SYNTHESIS_SUCCESS,
		SYNTHESIS_FAILED_NO_RETRY,
		SYNTHESIS_FAILED_RETRY,
		SYNTHESIS_ANIMATION_COMPLETED
	}
}
