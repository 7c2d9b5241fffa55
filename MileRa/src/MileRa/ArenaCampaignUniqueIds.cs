/*
 * Fixed integer ids for arena campaigns. Explicit values let members be reordered or added without
 * changing existing ids.
 */
namespace MileRa
{
	public enum ArenaCampaignUniqueIds : int
	{
        /// <summary>
        /// The TestCampaign entries are numbered 1 to 8, and their names state the condition each
        /// one sets.
        /// </summary>
        TestCampaign1 = 585090856,                 //NO-TRANSLATE
        TestCampaign2 = -1143564654,                 //NO-TRANSLATE
        TestCampaign3NoRequirements = 1215377706,           //NO-TRANSLATE
        TestCampaign4OneTroop = 1091595372,           //NO-TRANSLATE
        TestCampaign5ExpensiveCards = 1050674855,           //NO-TRANSLATE
        TestCampaign6BugsDisallowed = -1951220647,        //NO-TRANSLATE
        TestCampaign7GertRequired = 107380280,           //NO-TRANSLATE
        TestCampaign8MustFinish3First = 1055326536,        //NO-TRANSLATE
        /// <summary>
        /// The land conquests come in Basic, Intermediate and Advanced tiers.
        /// </summary>
        BasicLandConquest = 1022417147,           //NO-TRANSLATE
        IntermediateLandConquest = -8135384,          //NO-TRANSLATE
        AdvancedLandConquest = 1525902376,          //NO-TRANSLATE
        BasicRacesCampaign = -1620074068,           //NO-TRANSLATE
	}
}
