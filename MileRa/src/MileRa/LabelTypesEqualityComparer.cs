/*
 * Supplies Equals and GetHashCode for LabelTypes to a Dictionary or HashSet: == for equality, the
 * int conversion for the hash.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class LabelTypesEqualityComparer : IEqualityComparer<LabelTypes>
  {
    public LabelTypesEqualityComparer()
    {
    }

    public bool Equals(LabelTypes a, LabelTypes b)
    {
      return a == b;
    }

    public int GetHashCode(LabelTypes a)
    {
      return (int)a;
    }
  }
}
