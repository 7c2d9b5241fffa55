/*
 * Names twenty resource kinds, each pinned to a fixed signed number rather than a sequence.
 */
namespace MileRa {
	public enum ResourceClasses {
		Renewable = -277799960,
		Soft = -1226819780,
		Premium = 1233589600,
		Time = -1493267954,
		SpeedUp = -1681032813,
		Managed = -833974003,
		VipXp = 489131302,
		VipTime = 1251459726,
		Pack = 1588874344,
		LootPack = -448901219,
		ProductionSpeedUp = -932513421,
		ProductionSpeedUpPercent = 1291422271,
		Shield = 294972049,
		StatBuff = -40904418,
		/// <summary>
		/// Consumable and non-consumable teleport runes are separate members with unrelated values.
		/// </summary>
		ConsumableTeleportRune = 1540318680,
		NonConsumableTeleportRune = -878418097,
		HelpSpeedUp = 348004506,
		CraftingMaterial = -2073767292,
		CraftingRecipe = 196485455,
		HeroEquippable = -2042092296,
	}
}
