/*
 * Compares two Quests values with == and returns the int conversion as the hash, keeping Equals
 * and GetHashCode consistent.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class QuestsEqualityComparer : IEqualityComparer<Quests>
  {
    public QuestsEqualityComparer()
    {
    }

    public bool Equals(Quests a, Quests b)
    {
      return a == b;
    }

    public int GetHashCode(Quests a)
    {
      return (int)a;
    }
  }
}
