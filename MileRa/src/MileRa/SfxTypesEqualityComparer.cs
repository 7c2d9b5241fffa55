/*
 * Supplies Equals and GetHashCode for SfxTypes to a Dictionary or HashSet: == for equality, the
 * int conversion for the hash.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class SfxTypesEqualityComparer : IEqualityComparer<SfxTypes>
  {
    public SfxTypesEqualityComparer()
    {
    }

    public bool Equals(SfxTypes a, SfxTypes b)
    {
      return a == b;
    }

    public int GetHashCode(SfxTypes a)
    {
      return (int)a;
    }
  }
}
