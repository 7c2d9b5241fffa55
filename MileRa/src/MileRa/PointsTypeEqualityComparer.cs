/*
 * Equality comparer for PointsType that tests values with == and hashes each to its int
 * conversion, so equal values hash alike.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class PointsTypeEqualityComparer : IEqualityComparer<PointsType>
  {
    public PointsTypeEqualityComparer()
    {
    }

    public bool Equals(PointsType a, PointsType b)
    {
      return a == b;
    }

    public int GetHashCode(PointsType a)
    {
      return (int)a;
    }
  }
}
