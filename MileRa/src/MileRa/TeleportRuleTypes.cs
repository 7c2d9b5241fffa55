/*
 * Names the checks a teleport can be tested against, covering land, player, alliance and monument
 * conditions. Each member carries a fixed, non-sequential integer and none is zero, so an
 * uninitialised field matches no rule. Because the values are explicit, adding or reordering
 * members leaves existing numbers unchanged.
 */
namespace MileRa
{
	public enum TeleportRuleTypes
	{
		LandLevelUpperLimit = -839839117,
		AllianceOwnsNearbyLand = 1564180175,
		PlayerOwnsLand = 1099294416,
		PlayerNotTeleporting = 1618009975,
		PlayerNotSubjugated = 66985242,
		TeleportItemRequired = 1072867988,
		PlayerArksAllDocked = 1237882492,
		PlayerUnitsAllIdle = 1793838864,
		LandNotWaterOrLava = -1365237412,
		LandNotOwnedOtherPlayer = -1790071750,
		LandNotNearTeleportTarget = -1515309655,
		LandNotBuiltOn = 1277311272,
		LandNotNearOtherCastle = -1392632304,
		LandNotNearEnemyMonument = 1266070208,
		LandNotNearDebrisSpawnArea = 969552695,
		FunctionNotImplemented = 132071363,
		PlayerInAlliance = 905760425,
		PlayerHighLevel = -1938950388,
		PlayerLowLevel = -736310500,
		PlayerNotCooldown = -962087720,
		AllianceOwnsLand = 1619521877,
		PlayerIsAllianceLord = -436480300,
		MonumentNotTeleporting = -1789725634,
		MonumentNotCooldown = -1879151784,
		AllianceHasMonument = -49106613,
		AllianceNotSubjugated = 942509139,
		LandNotNearTeleportTargetEnemy = 1891476150,
		BannedQuarantiyeBattle = -801167729
	}
}
