/*
 * Builds a commander card from its server record. It fills the inherited card fields, then adds
 * the commander's skill, the squad grid slots it may occupy, its affinity per monster race and its
 * unlock prerequisites. Slots and affinities go into DictionaryWithDefault tables keyed by enum.
 */
using System.Collections.Generic;
using Lorsalio.Localisation;
using Lorsalio.Utils;

namespace MileRa
{
    public class CommanderDefinition : CardDefinition
    {
        public Entities Skill;

		public DictionaryWithDefault<SquadGridTypes, bool> validSlots;

		public DictionaryWithDefault<MonsterTypes, Affinity> affinity;

        public List<Prerequisite> Prerequisites;
        
        public bool ShowIfLocked;

        public CommanderDefinition(Lorsalio.Server.CommanderDefinition commanderDef)
        {
            // Created first so it is never null, even when the server sends no prerequisites.
            Prerequisites = new List<Prerequisite>();
            
            Skill = (Entities)commanderDef.skill;

            uniqueCardId = commanderDef.uniqueId;

            cardRarity = (Rarities)commanderDef.rarity;

            labels = commanderDef.label.ToDictionary();

            stats = commanderDef.stat.ToDictionary();

            images = commanderDef.image.ToDictionary();

            validSlots = new DictionaryWithDefault<SquadGridTypes, bool>(EnumComparers.SquadGridTypesComparer);
            // Each server entry sets one slot. If a grid type appears twice, the later value
            // overwrites the earlier one.
            foreach (var squadGrid in commanderDef.squadGrid)
            {
                var type = (SquadGridTypes) squadGrid.type;
                validSlots[type] = squadGrid.value;
            }

            affinity = new DictionaryWithDefault<MonsterTypes, Affinity>(EnumComparers.MonsterTypesComparer);
            // Race affinities follow the same rule: a repeated race keeps its last affinity.
            foreach (var raceAffinity in commanderDef.affinity)
            {
                var race = (MonsterTypes) raceAffinity.race;
                affinity[race] = (Affinity) raceAffinity.affinity;
            }

            foreach (var prerequisite in commanderDef.prerequisites)
            {
                Prerequisites.Add(new Prerequisite(prerequisite));
            }
            
            ShowIfLocked = commanderDef.showIfLocked;
        }
    }
}
