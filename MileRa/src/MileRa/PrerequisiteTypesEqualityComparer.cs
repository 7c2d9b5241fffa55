/*
 * Lets hashed collections keyed by PrerequisiteTypes compare keys with == and hash them by casting
 * to int; it keeps no state.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class PrerequisiteTypesEqualityComparer : IEqualityComparer<PrerequisiteTypes>
  {
    public PrerequisiteTypesEqualityComparer()
    {
    }

    public bool Equals(PrerequisiteTypes a, PrerequisiteTypes b)
    {
      return a == b;
    }

    public int GetHashCode(PrerequisiteTypes a)
    {
      return (int)a;
    }
  }
}
