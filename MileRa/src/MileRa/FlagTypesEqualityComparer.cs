/*
 * Supplies Equals and GetHashCode for FlagTypes to a Dictionary or HashSet: == for equality, the
 * int conversion for the hash.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class FlagTypesEqualityComparer : IEqualityComparer<FlagTypes>
  {
    public FlagTypesEqualityComparer()
    {
    }

    public bool Equals(FlagTypes a, FlagTypes b)
    {
      return a == b;
    }

    public int GetHashCode(FlagTypes a)
    {
      return (int)a;
    }
  }
}
