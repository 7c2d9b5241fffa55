/*
 * Equality comparer for GlobalSettings that tests values with == and hashes each to its int
 * conversion, so equal values hash alike.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class GlobalSettingsEqualityComparer : IEqualityComparer<GlobalSettings>
  {
    public GlobalSettingsEqualityComparer()
    {
    }

    public bool Equals(GlobalSettings a, GlobalSettings b)
    {
      return a == b;
    }

    public int GetHashCode(GlobalSettings a)
    {
      return (int)a;
    }
  }
}
