/*
 * Equality comparer for QuestCategories that tests values with == and hashes each to its int
 * conversion, so equal values hash alike.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class QuestCategoriesEqualityComparer : IEqualityComparer<QuestCategories>
  {
    public QuestCategoriesEqualityComparer()
    {
    }

    public bool Equals(QuestCategories a, QuestCategories b)
    {
      return a == b;
    }

    public int GetHashCode(QuestCategories a)
    {
      return (int)a;
    }
  }
}
