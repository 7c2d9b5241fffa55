/*
 * Builds a read-only client copy of an alliance member level from its server record. Label, image
 * and flag lists become enum-keyed dictionaries, and the numeric type is cast to
 * AllianceMemberLevels. CompareTo orders instances by SortOrder alone, so a list of them can be
 * sorted directly.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Localisation;

namespace MileRa
{
    public class AllianceMemberLevelDefinition : IComparable<AllianceMemberLevelDefinition>
    {
        public readonly Dictionary<LabelTypes, Strings> Label;
        public readonly Dictionary<ImageTypes, int> Images;
        public readonly AllianceMemberLevels Type;
        public readonly int SortOrder;
        public readonly int RequiredAllianceLevel;
        public readonly Dictionary<FlagTypes, bool> Flag;
        public readonly bool IsUnique;
        
        public AllianceMemberLevelDefinition(Lorsalio.Server.AllianceMemberLevelDefinition serverDefinition)
        {
            Label = serverDefinition.label.ToDictionary();
            Images = serverDefinition.image.ToDictionary();
            Type = (AllianceMemberLevels) serverDefinition.type;
            SortOrder = serverDefinition.sortOrder;
            Flag = serverDefinition.flag.ToDictionary();
            // The server field allianceLevelReq is kept as given, with no range check.
            RequiredAllianceLevel = serverDefinition.allianceLevelReq;
            IsUnique = serverDefinition.isUnique;
        }
        
        public int CompareTo(AllianceMemberLevelDefinition allianceMemberLevelDefinition)
        {
            // A null argument returns -1, so this instance counts as smaller and non-null levels
            // sort ahead of null ones.
            if (allianceMemberLevelDefinition == null)
            {
                return -1;
            }

            // Only SortOrder decides the order: comparing SortOrder 3 with 5 gives a negative
            // result, and two levels with equal SortOrder compare as 0 whatever their Type.
            var comparisonResult = SortOrder.CompareTo(allianceMemberLevelDefinition.SortOrder);

            return comparisonResult;
        }
    }
}
