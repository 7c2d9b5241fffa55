/*
 * Holds the stats of one ark level, copied from the server record with the size cast to ArkSizes.
 */
using System;

namespace MileRa
{
    public class ArkLevelDefinition
    {
        public readonly float MaxHitPointsBonus;
        public readonly float SpeedMultiplier;
        public readonly float MaxTroopsBonus;
        public readonly ArkSizes Size;
        public readonly TimeSpan RedeployTime;
        public readonly int MaxUnits;

        public ArkLevelDefinition(Lorsalio.Server.ArkLevelDefinition serverDefinition)
        {
            MaxHitPointsBonus = serverDefinition.maxHitPointsBonus;
            SpeedMultiplier = serverDefinition.speedMultiplier;
            MaxTroopsBonus = serverDefinition.maxTroopsBonus;
            Size = (ArkSizes) serverDefinition.size;
            // The server gives the redeploy time in seconds: 90 becomes a TimeSpan of 1 minute 30
            // seconds.
            RedeployTime = TimeSpan.FromSeconds(serverDefinition.redeployTime);
            MaxUnits = serverDefinition.maxUnits;
        }
    }
}
