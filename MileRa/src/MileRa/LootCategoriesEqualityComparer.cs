/*
 * Compares two LootCategories values with == and returns the int conversion as the hash, keeping
 * Equals and GetHashCode consistent.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class LootCategoriesEqualityComparer : IEqualityComparer<LootCategories>
  {
    public LootCategoriesEqualityComparer()
    {
    }

    public bool Equals(LootCategories a, LootCategories b)
    {
      return a == b;
    }

    public int GetHashCode(LootCategories a)
    {
      return (int)a;
    }
  }
}
