/*
 * Immutable client copy of an arena campaign from the server definition. Labels and images are
 * turned into dictionaries and each prerequisite is wrapped in a Prerequisite. Entry and progress
 * flags are copied as they are.
 */
namespace MileRa
{
    using System.Collections.Generic;
    using Lorsalio.Server;

    public class ArenaCampaign : NetworkItem
    {
        public readonly string ID;
        public readonly Dictionary<LabelTypes, Strings> Label;
        public readonly Dictionary<ImageTypes, int> Image;
        public List<Prerequisite> Prerequisites;
        public readonly List<string> StageIds;
        public readonly bool CanEnter;
        public readonly bool HasAttempted;
        public readonly bool HasWon;
        public readonly int SortOrder;
        
        public ArenaCampaign (ArenaCampaignDefinition campaignDef) {
            // Both lists are new and filled item by item, so StageIds does not share the
            // definition's list. Prerequisites is not readonly, so callers can replace it.
            this.Prerequisites = new List<Prerequisite>();
            this.StageIds = new List<string>();

            this.ID = campaignDef.id;
            this.Label = campaignDef.label.ToDictionary();
            this.Image = campaignDef.image.ToDictionary();
            foreach(var prereq in campaignDef.prerequisites) {
                this.Prerequisites.Add(new Prerequisite(prereq));
            }
            foreach(var stageId in campaignDef.stageIds) {
                this.StageIds.Add(stageId);
            }
            this.CanEnter = campaignDef.canEnter;
            this.HasAttempted = campaignDef.haveAttempted;
            this.HasWon = campaignDef.haveWon;
            this.SortOrder = campaignDef.sortOrder;
        }
    }
}
