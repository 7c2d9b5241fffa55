/*
 * Lets hashed collections keyed by NpcBespokeSquadTypes compare keys with == and hash them by
 * casting to int; it keeps no state.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class NpcBespokeSquadTypesEqualityComparer : IEqualityComparer<NpcBespokeSquadTypes>
  {
    public NpcBespokeSquadTypesEqualityComparer()
    {
    }

    public bool Equals(NpcBespokeSquadTypes a, NpcBespokeSquadTypes b)
    {
      return a == b;
    }

    public int GetHashCode(NpcBespokeSquadTypes a)
    {
      return (int)a;
    }
  }
}
