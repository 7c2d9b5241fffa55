/*
 * Two arena contest kinds: a campaign or a training ground.
 */
namespace MileRa
{
	public enum ArenaContestTypes : int
	{
        Campaign 		= 651784558, //NO-TRANSLATE
        TrainingGround  = -691380133, //NO-TRANSLATE
	}
}
