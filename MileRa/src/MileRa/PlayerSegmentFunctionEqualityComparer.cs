/*
 * Supplies Equals and GetHashCode for PlayerSegmentFunction to a Dictionary or HashSet: == for
 * equality, the int conversion for the hash.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class PlayerSegmentFunctionEqualityComparer : IEqualityComparer<PlayerSegmentFunction>
  {
    public PlayerSegmentFunctionEqualityComparer()
    {
    }

    public bool Equals(PlayerSegmentFunction a, PlayerSegmentFunction b)
    {
      return a == b;
    }

    public int GetHashCode(PlayerSegmentFunction a)
    {
      return (int)a;
    }
  }
}
