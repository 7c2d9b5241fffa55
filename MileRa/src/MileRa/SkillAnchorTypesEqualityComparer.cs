/*
 * Compares two SkillAnchorTypes values with == and returns the int conversion as the hash, keeping
 * Equals and GetHashCode consistent.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class SkillAnchorTypesEqualityComparer : IEqualityComparer<SkillAnchorTypes>
  {
    public SkillAnchorTypesEqualityComparer()
    {
    }

    public bool Equals(SkillAnchorTypes a, SkillAnchorTypes b)
    {
      return a == b;
    }

    public int GetHashCode(SkillAnchorTypes a)
    {
      return (int)a;
    }
  }
}
