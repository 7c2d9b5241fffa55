/*
 * Immutable client copy of one arena contest from its server definition. Labels and images become
 * dictionaries, the type becomes ArenaContestTypes, and each loot entry becomes a ResourceAmount.
 */
namespace MileRa
{
    using System.Collections.Generic;
    using Lorsalio.Server;

    public class ArenaContest : NetworkItem
    {
        public readonly string ID;
        public readonly Dictionary<LabelTypes, Strings> Labels;
        public readonly Dictionary<ImageTypes, int> Images;
        public readonly int NpcSquads;
        public readonly ArenaContestTypes Type;
        public readonly bool HasAttempted;
        public readonly bool HasWon;
        public readonly bool HasClaimedLoot;
        public readonly List<ResourceAmount> Loot = new List<ResourceAmount>();
        public readonly List<string> BattleLogIds; 
        public readonly int SortOrder;
        public readonly bool CanEnter;

        public ArenaContest(ArenaContestDefinition contest, bool canEnter)
        {
            this.ID = contest.id;
            this.Labels = contest.label.ToDictionary();
            this.Images = contest.image.ToDictionary();
            this.NpcSquads = contest.npcSquads;
            this.Type = (ArenaContestTypes)contest.type;
            this.HasAttempted = contest.haveAttempted;
            this.HasWon = contest.haveWon;
            this.HasClaimedLoot = contest.haveClaimedLoot;
            foreach (var arenaLoot in contest.loot)
            {
                // Each entry's maxAmount is passed with two zero arguments.
                this.Loot.Add(new ResourceAmount((Resources) arenaLoot.resourceType, arenaLoot.maxAmount, 0, 0));
            }
            // The definition's list is assigned, not copied, so BattleLogIds refers to the same
            // list object.
            this.BattleLogIds = contest.battleLogIds;
            this.SortOrder = contest.sortOrder;
            // Entry permission comes from the caller, not from the contest definition.
            this.CanEnter = canEnter;
        }
    }
}
