namespace MileRa
{
	public enum AllianceRecruitStatuses : int
	{
        /// <summary>
        /// No member is 0, so default(AllianceRecruitStatuses) matches none of them.
        /// </summary>
        Open 		= 1830457839, //NO-TRANSLATE - Public - Anyone can join.
        ByRequest 	= 977635014, //NO-TRANSLATE - Requests - Someone can request to join, but they must be approved.
        Closed 		= 197162397, //NO-TRANSLATE - Nobody can join.
        None 		= -1225125244 //NO-TRANSLATE
	}
}
