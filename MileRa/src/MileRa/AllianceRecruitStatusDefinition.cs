/*
 * Copies an alliance recruit status from its server record into a label dictionary, a typed status
 * and a sort key. Instances sort by SortOrder through CompareTo.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Localisation;

namespace MileRa
{
    public class AllianceRecruitStatusDefinition : IComparable<AllianceRecruitStatusDefinition>
    {
        public readonly Dictionary<LabelTypes, Strings> Label;
        public readonly AllianceRecruitStatuses Type;
        public readonly int SortOrder;
        
        public AllianceRecruitStatusDefinition(Lorsalio.Server.AllianceRecruitStatusDefinition serverDefinition)
        {
            Label = serverDefinition.label.ToDictionary();
            Type = (AllianceRecruitStatuses) serverDefinition.type;
            SortOrder = serverDefinition.sortOrder;
        }
        
        public int CompareTo(AllianceRecruitStatusDefinition recruitStatus)
        {
            // With a null argument this instance is reported as smaller, so null entries end up
            // after all real statuses when sorted.
            if (recruitStatus == null)
            {
                return -1;
            }
            
            var comparisonResult = SortOrder.CompareTo(recruitStatus.SortOrder);

            return comparisonResult;
        }
    }
}
