/*
 * Lets hashed collections keyed by FTUEPhaseTypes compare keys with == and hash them by casting to
 * int; it keeps no state.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class FTUEPhaseTypesEqualityComparer : IEqualityComparer<FTUEPhaseTypes>
  {
    public FTUEPhaseTypesEqualityComparer()
    {
    }

    public bool Equals(FTUEPhaseTypes a, FTUEPhaseTypes b)
    {
      return a == b;
    }

    public int GetHashCode(FTUEPhaseTypes a)
    {
      return (int)a;
    }
  }
}
