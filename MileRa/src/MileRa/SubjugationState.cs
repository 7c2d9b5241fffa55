/*
 * Subjugation status of a player; default(SubjugationState) is 0, which matches no member.
 */
namespace MileRa
{
	public enum SubjugationState
	{
		AllianceSubbed = 1609925404,
		SingleSubbed = -199323756,
		Free = -2075864189
	}
}
