/*
 * Equality comparer for Rarities that tests values with == and hashes each to its int conversion,
 * so equal values hash alike.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class RaritiesEqualityComparer : IEqualityComparer<Rarities>
  {
    public RaritiesEqualityComparer()
    {
    }

    public bool Equals(Rarities a, Rarities b)
    {
      return a == b;
    }

    public int GetHashCode(Rarities a)
    {
      return (int)a;
    }
  }
}
