/*
 * Compares two Privacy values with == and returns the int conversion as the hash, keeping Equals
 * and GetHashCode consistent.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class PrivacyEqualityComparer : IEqualityComparer<Privacy>
  {
    public PrivacyEqualityComparer()
    {
    }

    public bool Equals(Privacy a, Privacy b)
    {
      return a == b;
    }

    public int GetHashCode(Privacy a)
    {
      return (int)a;
    }
  }
}
