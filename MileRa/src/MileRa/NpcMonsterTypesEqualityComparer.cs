/*
 * Supplies Equals and GetHashCode for NpcMonsterTypes to a Dictionary or HashSet: == for equality,
 * the int conversion for the hash.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class NpcMonsterTypesEqualityComparer : IEqualityComparer<NpcMonsterTypes>
  {
    public NpcMonsterTypesEqualityComparer()
    {
    }

    public bool Equals(NpcMonsterTypes a, NpcMonsterTypes b)
    {
      return a == b;
    }

    public int GetHashCode(NpcMonsterTypes a)
    {
      return (int)a;
    }
  }
}
