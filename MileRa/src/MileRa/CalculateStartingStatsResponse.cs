/*
 * Turns a server stat breakdown for one card into read-only dictionaries keyed by stat: one for
 * base values, one for each bonus source and one for totals. Each skill entry is wrapped in a
 * SkillInfo and keyed by its database ID.
 */
using System.Collections.Generic;

namespace MileRa
{
    public class CalculateStartingStatsResponse
    {
        public readonly IDictionary<Stats, float> BaseValues;
        public readonly IDictionary<Stats, float> ResearchBonuses;
        public readonly IDictionary<Stats, float> AffinityBonuses;
        public readonly IDictionary<Stats, float> SameRaceBonuses;
        public readonly IDictionary<Stats, float> SkillBonuses;
        public readonly IDictionary<Stats, float> StatBonuses;
        public readonly IDictionary<Stats, float> TotalValues;

        public readonly string CardId;
        public readonly bool IsCurrent;
        public readonly int UnspentPoints;
        public readonly IDictionary<string, SkillInfo> Skills;

        public CalculateStartingStatsResponse(Lorsalio.Server.CalculateStartingStatsResponse response)
        {
            CardId = response.cardId;
            BaseValues = response.baseValues.ToDictionary();
            ResearchBonuses = response.researchBonus.ToDictionary();
            AffinityBonuses = response.affinityBonus.ToDictionary();
            SameRaceBonuses = response.sameRaceBonus.ToDictionary();
            SkillBonuses = response.skillBonus.ToDictionary();
            StatBonuses = response.statBonus.ToDictionary();
            TotalValues = response.totalValues.ToDictionary();
            UnspentPoints = response.statPoints;
            // IsCurrent is the inverse of the server's pointsSpent flag, so it is true while no
            // points have been spent.
            IsCurrent = !response.pointsSpent;
            // Skill entries are keyed by databaseId, and each value is a new SkillInfo built from
            // the server entry.
            Skills = response.skillInfo.ToDictionary(info => info.databaseId, info => new SkillInfo(info));
        }
    }
}
