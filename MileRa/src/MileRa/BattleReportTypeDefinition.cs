/*
 * Pairs a battle report type, cast from the server's numeric value, with its localised labels.
 */
using System.Collections.Generic;
using Lorsalio.Localisation;

namespace MileRa
{
    public class BattleReportTypeDefinition
    {
        public readonly BattleReportTypes Type;
        
        public Dictionary<LabelTypes, Strings> Labels;
        
        public BattleReportTypeDefinition(Lorsalio.Server.BattleReportTypeDefinition battleReportTypeDefinition)
        {
            Type = (BattleReportTypes) battleReportTypeDefinition.type;

            Labels = battleReportTypeDefinition.label.ToDictionary();
        }
    }
}
