/*
 * Equality comparer for InterstitialTypes that tests values with == and hashes each to its int
 * conversion, so equal values hash alike.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class InterstitialTypesEqualityComparer : IEqualityComparer<InterstitialTypes>
  {
    public InterstitialTypesEqualityComparer()
    {
    }

    public bool Equals(InterstitialTypes a, InterstitialTypes b)
    {
      return a == b;
    }

    public int GetHashCode(InterstitialTypes a)
    {
      return (int)a;
    }
  }
}
