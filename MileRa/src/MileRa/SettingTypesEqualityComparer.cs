/*
 * Compares two SettingTypes values with == and returns the int conversion as the hash, keeping
 * Equals and GetHashCode consistent.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class SettingTypesEqualityComparer : IEqualityComparer<SettingTypes>
  {
    public SettingTypesEqualityComparer()
    {
    }

    public bool Equals(SettingTypes a, SettingTypes b)
    {
      return a == b;
    }

    public int GetHashCode(SettingTypes a)
    {
      return (int)a;
    }
  }
}
