/*
 * Equality comparer for NpcSquadTypes that tests values with == and hashes each to its int
 * conversion, so equal values hash alike.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class NpcSquadTypesEqualityComparer : IEqualityComparer<NpcSquadTypes>
  {
    public NpcSquadTypesEqualityComparer()
    {
    }

    public bool Equals(NpcSquadTypes a, NpcSquadTypes b)
    {
      return a == b;
    }

    public int GetHashCode(NpcSquadTypes a)
    {
      return (int)a;
    }
  }
}
