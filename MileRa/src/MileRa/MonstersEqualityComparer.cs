/*
 * Lets hashed collections keyed by Monsters compare keys with == and hash them by casting to int;
 * it keeps no state.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class MonstersEqualityComparer : IEqualityComparer<Monsters>
  {
    public MonstersEqualityComparer()
    {
    }

    public bool Equals(Monsters a, Monsters b)
    {
      return a == b;
    }

    public int GetHashCode(Monsters a)
    {
      return (int)a;
    }
  }
}
