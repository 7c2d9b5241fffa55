/*
 * Names eight ranking kinds, each fixed to a specific signed number rather than a sequence.
 */
namespace MileRa {
	public enum RankingCriteria {
		PowerTotal = 1602551833,
		PowerHero = 640873989,
		PowerMilitary = 792425731,
		PowerCombined = 709333135,
		PowerDominion = -705657041,
		PointsWar = 1845993022,
		PointsConquest = 319064842,
		PointsSupport = 1085970538,
	}
}
