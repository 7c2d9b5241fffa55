/*
 * Supplies Equals and GetHashCode for SkillAnimationSettings to a Dictionary or HashSet: == for
 * equality, the int conversion for the hash.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class SkillAnimationSettingsEqualityComparer : IEqualityComparer<SkillAnimationSettings>
  {
    public SkillAnimationSettingsEqualityComparer()
    {
    }

    public bool Equals(SkillAnimationSettings a, SkillAnimationSettings b)
    {
      return a == b;
    }

    public int GetHashCode(SkillAnimationSettings a)
    {
      return (int)a;
    }
  }
}
