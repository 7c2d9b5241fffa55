/*
 * Names five report kinds, each tied to a fixed signed number.
 */
namespace MileRa {
	public enum ReportTypes {
		BattleLog = -1691325444,
		ArenaLog = -1232622711,
		BaseSpawned = -356052827,
		ActivityLog = 440574068,
		BattleLogAttacker = -1090706925,
	}
}
