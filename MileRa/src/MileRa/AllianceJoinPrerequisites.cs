/*
 * Join prerequisite kinds; None has the same value as AllianceRecruitStatuses.None.
 */
namespace MileRa
{
	public enum AllianceJoinPrerequisites : int
	{
        None        = -1225125244, //NO-TRANSLATE
        CastleLevel     = 1203478656 //NO-TRANSLATE
	}
}
