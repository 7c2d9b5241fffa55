/*
 * Holds one member, valued the same as ReportTypes.BattleLog.
 */
namespace MileRa {
	public enum Reports {
		BattleLog = -1691325444,
	}
}
