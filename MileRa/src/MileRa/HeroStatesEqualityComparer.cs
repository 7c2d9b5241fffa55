/*
 * Compares two HeroStates values with == and returns the int conversion as the hash, keeping
 * Equals and GetHashCode consistent.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class HeroStatesEqualityComparer : IEqualityComparer<HeroStates>
  {
    public HeroStatesEqualityComparer()
    {
    }

    public bool Equals(HeroStates a, HeroStates b)
    {
      return a == b;
    }

    public int GetHashCode(HeroStates a)
    {
      return (int)a;
    }
  }
}
