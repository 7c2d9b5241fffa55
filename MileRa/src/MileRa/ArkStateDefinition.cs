/*
 * Wraps an ark state's hit point recovery multiplier and localised labels taken from the server
 * record.
 */
using System.Collections.Generic;
using Lorsalio.Localisation;

namespace MileRa
{
    public class ArkStateDefinition
    {
        public readonly float HitPointRecoveryMultiplier;
        public readonly Dictionary<LabelTypes, Strings> Labels = new Dictionary<LabelTypes, Strings>();
        
        public ArkStateDefinition(Lorsalio.Server.ArkStateDefinition serverDefinition)
        {
            // This assignment replaces the empty dictionary from the field initialiser with one
            // built from the server labels.
            Labels = serverDefinition.label.ToDictionary();
            HitPointRecoveryMultiplier = serverDefinition.hitPointsRecoveryMultiplier;
        }
    }
}
