/*
 * Lets hashed collections keyed by LockTypes compare keys with == and hash them by casting to int;
 * it keeps no state.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class LockTypesEqualityComparer : IEqualityComparer<LockTypes>
  {
    public LockTypesEqualityComparer()
    {
    }

    public bool Equals(LockTypes a, LockTypes b)
    {
      return a == b;
    }

    public int GetHashCode(LockTypes a)
    {
      return (int)a;
    }
  }
}
