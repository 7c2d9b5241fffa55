/*
 * Equality comparer for SkillActivationChanceTypes that tests values with == and hashes each to
 * its int conversion, so equal values hash alike.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class SkillActivationChanceTypesEqualityComparer : IEqualityComparer<SkillActivationChanceTypes>
  {
    public SkillActivationChanceTypesEqualityComparer()
    {
    }

    public bool Equals(SkillActivationChanceTypes a, SkillActivationChanceTypes b)
    {
      return a == b;
    }

    public int GetHashCode(SkillActivationChanceTypes a)
    {
      return (int)a;
    }
  }
}
