/*
 * Describes one buff limitation: the resource it applies to, whether it is virtual, and which
 * resources block it or count as its children. The server's numeric lists are cast into Resources
 * arrays.
 */
using System;

namespace MileRa
{
    public class BuffLimitationDefinition
    {
        public readonly Resources Type;
        public readonly bool IsVirtual;
        public readonly Resources[] BlockedBy;
        public readonly Resources[] ChildBuffs;
        
        public BuffLimitationDefinition(Lorsalio.Server.BuffLimitationDefinition serverDefinition)
        {
            Type = (Resources) serverDefinition.type;
            IsVirtual = serverDefinition.isVirtual;
            
            // The array length comes from the server list, so an empty list gives an empty array
            // and never null. The same holds for ChildBuffs.
            BlockedBy = new Resources[serverDefinition.blockedBy.Count];
            for (var i = 0; i < BlockedBy.Length; i++)
            {
                BlockedBy[i] = (Resources) serverDefinition.blockedBy[i];
            }
            
            ChildBuffs = new Resources[serverDefinition.childBuffs.Count];
            for (var i = 0; i < ChildBuffs.Length; i++)
            {
                ChildBuffs[i] = (Resources) serverDefinition.childBuffs[i];
            }
        }
    }
}
