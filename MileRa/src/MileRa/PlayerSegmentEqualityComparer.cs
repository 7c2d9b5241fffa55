/*
 * Compares two PlayerSegment values with == and returns the int conversion as the hash, keeping
 * Equals and GetHashCode consistent.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class PlayerSegmentEqualityComparer : IEqualityComparer<PlayerSegment>
  {
    public PlayerSegmentEqualityComparer()
    {
    }

    public bool Equals(PlayerSegment a, PlayerSegment b)
    {
      return a == b;
    }

    public int GetHashCode(PlayerSegment a)
    {
      return (int)a;
    }
  }
}
