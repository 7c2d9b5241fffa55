/*
 * Three alliance-state outcomes of subjugation, keyed by fixed, non-sequential integers, none of
 * them zero.
 */
namespace MileRa
{
	public enum SubjugationAllianceStateEffect
	{
		CopyAllianceState = 964604150,
		IgnoreAllianceState = 336477207,
		NoAlliance = 1384544086
	}
}
