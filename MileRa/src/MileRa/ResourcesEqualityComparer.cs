/*
 * Lets hashed collections keyed by Resources compare keys with == and hash them by casting to int;
 * it keeps no state.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class ResourcesEqualityComparer : IEqualityComparer<Resources>
  {
    public ResourcesEqualityComparer()
    {
    }

    public bool Equals(Resources a, Resources b)
    {
      return a == b;
    }

    public int GetHashCode(Resources a)
    {
      return (int)a;
    }
  }
}
