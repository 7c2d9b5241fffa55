/*
 * Compares two FTUETypes values with == and returns the int conversion as the hash, keeping Equals
 * and GetHashCode consistent.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class FTUETypesEqualityComparer : IEqualityComparer<FTUETypes>
  {
    public FTUETypesEqualityComparer()
    {
    }

    public bool Equals(FTUETypes a, FTUETypes b)
    {
      return a == b;
    }

    public int GetHashCode(FTUETypes a)
    {
      return (int)a;
    }
  }
}
