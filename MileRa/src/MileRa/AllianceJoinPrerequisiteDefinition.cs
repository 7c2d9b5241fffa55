using System;
using System.Collections.Generic;
using Lorsalio.Server;
using Lorsalio.Utils;

namespace MileRa
{
    /// <summary>
    /// A requirement to join an alliance.
    /// </summary>
    public class AllianceJoinPrerequisiteDefinition
        : IComparable<AllianceJoinPrerequisiteDefinition>
    {
        /// <summary>
        /// The label used during selection/display.
        /// </summary>
        public readonly Dictionary<LabelTypes, Strings> Label;

        /// <summary>
        /// The type of requirement.
        /// </summary>
        public readonly AllianceJoinPrerequisites Type;

        /// <summary>
        /// The type of entity this requirement refers to.
        /// </summary>
        public readonly Entities EntityType;

        /// <summary>
        /// Describes the sort position of this definition.
        /// </summary>
        public readonly int SortOrder;

        public AllianceJoinPrerequisiteDefinition(
            Lorsalio.Server.AllianceJoinPrerequisiteDefinition
                serverDefinition)
        {
            Label = serverDefinition.label.ToDictionary();
            Type = (AllianceJoinPrerequisites)serverDefinition.type;
            EntityType = (Entities)serverDefinition.entityType;
            SortOrder = serverDefinition.sortOrder;
        }

        public override string ToString()
        {
            return Label.GetString(LabelTypes.Name);
        }

        public int CompareTo(
            AllianceJoinPrerequisiteDefinition joinRequirement)
        {
            if (joinRequirement == null)
            {
                // A null argument sorts after this instance.
                return -1;
            }

            // Only SortOrder is compared, so equal orders compare as 0 whatever the label or type.
            var result = SortOrder.CompareTo(joinRequirement.SortOrder);

            return result;
        }
    }
}
