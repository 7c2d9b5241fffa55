/*
 * Equality comparer for SkillAnimationTypes that tests values with == and hashes each to its int
 * conversion, so equal values hash alike.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class SkillAnimationTypesEqualityComparer : IEqualityComparer<SkillAnimationTypes>
  {
    public SkillAnimationTypesEqualityComparer()
    {
    }

    public bool Equals(SkillAnimationTypes a, SkillAnimationTypes b)
    {
      return a == b;
    }

    public int GetHashCode(SkillAnimationTypes a)
    {
      return (int)a;
    }
  }
}
