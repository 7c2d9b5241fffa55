/*
 * Fixed integer ids for single arena contests. Explicit values keep ids stable when members are
 * reordered.
 */
namespace MileRa
{
	public enum ArenaContestUniqueIds : int
	{
        /// <summary>
        /// TestContest1 to TestContest4 are numbered entries distinct from the named contests
        /// below.
        /// </summary>
        TestContest1 = -1048796550, //NO-TRANSLATE
        TestContest2 = 1484125120, //NO-TRANSLATE
        TestContest3 = 796050262, //NO-TRANSLATE
        TestContest4 = -1323936011, //NO-TRANSLATE
        /// <summary>
        /// Each land tier, Basic, Intermediate and Advanced, has three numbered contests.
        /// </summary>
        BasicLandContest1 = -834937658, //NO-TRANSLATE
        BasicLandContest2 = 1462930812, //NO-TRANSLATE
        BasicLandContest3 = 540392938, //NO-TRANSLATE
        IntermediateLandContest1 = 222877973, //NO-TRANSLATE
        IntermediateLandContest2 = -1807644497, //NO-TRANSLATE
        IntermediateLandContest3 = -481904583, //NO-TRANSLATE
        AdvancedLandContest1 = -1472698347, //NO-TRANSLATE
        AdvancedLandContest2 = 825309615, //NO-TRANSLATE
        AdvancedLandContest3 = 1177946425, //NO-TRANSLATE
        /// <summary>
        /// The race contests cover bug, beast, demihuman and undead.
        /// </summary>
        BasicRacesBugContest = 1094200486, //NO-TRANSLATE
        BasicRacesBeastContest = -423025351, //NO-TRANSLATE
        BasicRacesDemihumanContest = -1667987208, //NO-TRANSLATE
        BasicRacesUndeadContest = -1516909429, //NO-TRANSLATE
	}
}
