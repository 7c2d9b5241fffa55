/*
 * Lets hashed collections keyed by SkillAllegianceTypes compare keys with == and hash them by
 * casting to int; it keeps no state.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class SkillAllegianceTypesEqualityComparer : IEqualityComparer<SkillAllegianceTypes>
  {
    public SkillAllegianceTypesEqualityComparer()
    {
    }

    public bool Equals(SkillAllegianceTypes a, SkillAllegianceTypes b)
    {
      return a == b;
    }

    public int GetHashCode(SkillAllegianceTypes a)
    {
      return (int)a;
    }
  }
}
