/*
 * Equality comparer for Languages that tests values with == and hashes each to its int conversion,
 * so equal values hash alike.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class LanguagesEqualityComparer : IEqualityComparer<Languages>
  {
    public LanguagesEqualityComparer()
    {
    }

    public bool Equals(Languages a, Languages b)
    {
      return a == b;
    }

    public int GetHashCode(Languages a)
    {
      return (int)a;
    }
  }
}
