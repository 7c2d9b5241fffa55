/*
 * Lets hashed collections keyed by QuestSets compare keys with == and hash them by casting to int;
 * it keeps no state.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class QuestSetsEqualityComparer : IEqualityComparer<QuestSets>
  {
    public QuestSetsEqualityComparer()
    {
    }

    public bool Equals(QuestSets a, QuestSets b)
    {
      return a == b;
    }

    public int GetHashCode(QuestSets a)
    {
      return (int)a;
    }
  }
}
