/*
 * Equality comparer for MonsterTypes that tests values with == and hashes each to its int
 * conversion, so equal values hash alike.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class MonsterTypesEqualityComparer : IEqualityComparer<MonsterTypes>
  {
    public MonsterTypesEqualityComparer()
    {
    }

    public bool Equals(MonsterTypes a, MonsterTypes b)
    {
      return a == b;
    }

    public int GetHashCode(MonsterTypes a)
    {
      return (int)a;
    }
  }
}
