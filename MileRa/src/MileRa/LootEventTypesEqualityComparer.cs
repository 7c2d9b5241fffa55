/*
 * Supplies Equals and GetHashCode for LootEventTypes to a Dictionary or HashSet: == for equality,
 * the int conversion for the hash.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class LootEventTypesEqualityComparer : IEqualityComparer<LootEventTypes>
  {
    public LootEventTypesEqualityComparer()
    {
    }

    public bool Equals(LootEventTypes a, LootEventTypes b)
    {
      return a == b;
    }

    public int GetHashCode(LootEventTypes a)
    {
      return (int)a;
    }
  }
}
