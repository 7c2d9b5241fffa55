/*
 * Compares two KingdomSettings values with == and returns the int conversion as the hash, keeping
 * Equals and GetHashCode consistent.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class KingdomSettingsEqualityComparer : IEqualityComparer<KingdomSettings>
  {
    public KingdomSettingsEqualityComparer()
    {
    }

    public bool Equals(KingdomSettings a, KingdomSettings b)
    {
      return a == b;
    }

    public int GetHashCode(KingdomSettings a)
    {
      return (int)a;
    }
  }
}
