/*
 * Supplies Equals and GetHashCode for PurchaseLimitTypes to a Dictionary or HashSet: == for
 * equality, the int conversion for the hash.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class PurchaseLimitTypesEqualityComparer : IEqualityComparer<PurchaseLimitTypes>
  {
    public PurchaseLimitTypesEqualityComparer()
    {
    }

    public bool Equals(PurchaseLimitTypes a, PurchaseLimitTypes b)
    {
      return a == b;
    }

    public int GetHashCode(PurchaseLimitTypes a)
    {
      return (int)a;
    }
  }
}
