/*
 * Lets hashed collections keyed by PlayerSegmentAllocator compare keys with == and hash them by
 * casting to int; it keeps no state.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class PlayerSegmentAllocatorEqualityComparer : IEqualityComparer<PlayerSegmentAllocator>
  {
    public PlayerSegmentAllocatorEqualityComparer()
    {
    }

    public bool Equals(PlayerSegmentAllocator a, PlayerSegmentAllocator b)
    {
      return a == b;
    }

    public int GetHashCode(PlayerSegmentAllocator a)
    {
      return (int)a;
    }
  }
}
