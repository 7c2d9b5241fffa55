/*
 * An immutable client copy of a server skill info record, taking its id, level and chance values
 * field by field at construction.
 */
using Lorsalio.Localisation;
namespace MileRa
{
	public class SkillInfo
	{
		public readonly string databaseId;
		public readonly int level;
		public readonly int baseChance;
		public readonly int chance;
		public readonly int nextLevelChance;
		public readonly int maxChance;

		public SkillInfo(Lorsalio.Server.SkillInfo skillInfo)
		{
			databaseId = skillInfo.databaseId;
			level = skillInfo.level;
			baseChance = skillInfo.baseChance;
			chance = skillInfo.chance;
			nextLevelChance = skillInfo.nextLevelChance;
			maxChance = skillInfo.maxChance;
		}
	}
}
