/*
 * Builds a monster card from its server record. It fills the inherited card fields, then sets the
 * monster's race, its skill entity types and the skill unlock levels. Each list keeps the server's
 * order.
 */
using System.Collections.Generic;

namespace MileRa
{
    public class MonsterDefinition : CardDefinition
    {
	    public MonsterTypes MonsterType;

        public List<Entities> Skills;
        public List<int> SkillUnlockLevel;
		public MonsterDefinition(Lorsalio.Server.MonsterDefinition monsterDef)
		{
			uniqueCardId = monsterDef.uniqueId;

			cardRarity = (Rarities) monsterDef.rarity;

            labels = monsterDef.label.ToDictionary();
            
            MonsterType = (MonsterTypes) monsterDef.type;

            stats = monsterDef.stat.ToDictionary();

            images = monsterDef.image.ToDictionary();

            Skills = new List<Entities>();
            // Each numeric skill ID is cast to Entities, and an empty server list leaves Skills
            // empty but not null.
            foreach (int skill in monsterDef.skill)
            {
                Skills.Add((Entities)skill);
            }

            SkillUnlockLevel = new List<int>();
            foreach (int skillUnlock in monsterDef.skillUnlock)
            {
                SkillUnlockLevel.Add(skillUnlock);
            }
        }
    }
}
