/*
 * Kinds of toast notification for battle results, completed building or research, subjugation,
 * chat invites and mentions, gifts, demolition and monster upgrades; each value is fixed and
 * non-zero.
 */
namespace MileRa
{
	public enum ToastTypes
	{
		TileBattleVictory = 869805162,
		TileBattleDefeat = 218460267,
		NestBattleVictory = 1523595342,
		NestBattleDefeat = 64203512,
		BuildingComplete = -1966441387,
		ResearchComplete = 615268709,
		PlayerSubjugated = 1841261945,
		ChatRoomInvite = 2025876292,
		ChatRoomMentioned = -260573606,
		GiftReceived = -1145872902,
		BuildingDemolished = -732226770,
		MonsterUpgraded = 791887580
	}
}
