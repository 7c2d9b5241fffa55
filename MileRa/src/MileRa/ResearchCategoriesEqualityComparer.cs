/*
 * Compares two ResearchCategories values with == and returns the int conversion as the hash,
 * keeping Equals and GetHashCode consistent.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class ResearchCategoriesEqualityComparer : IEqualityComparer<ResearchCategories>
  {
    public ResearchCategoriesEqualityComparer()
    {
    }

    public bool Equals(ResearchCategories a, ResearchCategories b)
    {
      return a == b;
    }

    public int GetHashCode(ResearchCategories a)
    {
      return (int)a;
    }
  }
}
