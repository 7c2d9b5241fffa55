/*
 * Names fourteen research categories plus None, each pinned to a fixed signed number.
 */
namespace MileRa {
	public enum ResearchCategories {
		Economy = 1889726702,
		Alchemy = -1732816605,
		Ark = 409298644,
		Bugs = -930380414,
		Beasts = -44493395,
		Demihumans = -345219867,
		Undead = 256465596,
		Cryptids = -951832825,
		Giants = 2090490172,
		Demons = -993531449,
		Dragons = 396321106,
		FarmerConqueror = -994125471,
		AlchemistConqueror = -1045283370,
		WarmongerConqueror = 1166701657,
		/// <summary>
		/// None has a nonzero value, so it differs from default(ResearchCategories), which is 0.
		/// </summary>
		None = -1225125244,
	}
}
