/*
 * Equality comparer for FTUECommandTypes that tests values with == and hashes each to its int
 * conversion, so equal values hash alike.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class FTUECommandTypesEqualityComparer : IEqualityComparer<FTUECommandTypes>
  {
    public FTUECommandTypesEqualityComparer()
    {
    }

    public bool Equals(FTUECommandTypes a, FTUECommandTypes b)
    {
      return a == b;
    }

    public int GetHashCode(FTUECommandTypes a)
    {
      return (int)a;
    }
  }
}
