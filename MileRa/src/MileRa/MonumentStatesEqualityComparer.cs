/*
 * Compares two MonumentStates values with == and returns the int conversion as the hash, keeping
 * Equals and GetHashCode consistent.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class MonumentStatesEqualityComparer : IEqualityComparer<MonumentStates>
  {
    public MonumentStatesEqualityComparer()
    {
    }

    public bool Equals(MonumentStates a, MonumentStates b)
    {
      return a == b;
    }

    public int GetHashCode(MonumentStates a)
    {
      return (int)a;
    }
  }
}
