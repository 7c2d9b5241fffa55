/*
 * Names entity categories, each tied to a fixed, explicitly assigned int value.
 */
namespace MileRa {
	public enum EntityCategories : int {
		Map = -84600882,
		City = -466546561,
		ResearchTree = 630066814,
		MonsterSkill = 1302919107,
		MonsterSkillSlot = 18824638,
	}
}
