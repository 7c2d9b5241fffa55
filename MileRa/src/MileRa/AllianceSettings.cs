/*
 * Keys that name alliance settings: list sizes, the name rule, and length limits for names,
 * taglines and bios. The numbers are scattered rather than ordered, and None equals
 * AllianceRecruitStatuses.None.
 */
namespace MileRa
{
	public enum AllianceSettings
	{
        /// <summary>
        /// No member is 0, so default(AllianceSettings) names no setting.
        /// </summary>
        FindListSize     = -45773974,
        ToplistSize      = 1237655414,
        NameRule         = 912973419,
        NameMinSize      = 633833290,
        NameMaxSize      = 640968453,
        RecommendedListSize = -751466525,

        TaglineMinSize   = -141895610,
        TaglineMaxSize   = -193382391,
        BioMaxSize       = 219970225,
        None             = -1225125244
	}
}
