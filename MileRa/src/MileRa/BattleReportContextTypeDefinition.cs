/*
 * Pairs a battle report context type, cast from the server's numeric value, with its localised
 * labels in an enum-keyed dictionary.
 */
using System.Collections.Generic;
using Lorsalio.Localisation;

namespace MileRa
{
    public class BattleReportContextTypeDefinition
    {
        public readonly BattleReportContextTypes Type;
        
        public Dictionary<LabelTypes, Strings> Labels;
        
        public BattleReportContextTypeDefinition(Lorsalio.Server.BattleReportContextTypeDefinition battleReportContextTypeDefinition)
        {
            Type = (BattleReportContextTypes)battleReportContextTypeDefinition.type;
            
            Labels = battleReportContextTypeDefinition.label.ToDictionary();
        }
    }
}
