/*
 * Names four rarity levels; their numbers do not rise with rarity.
 */
namespace MileRa {
	public enum Rarities {
		Common = -353679320,
		Uncommon = 939115876,
		Rare = 1088195316,
		SuperRare = -283431020,
	}
}
