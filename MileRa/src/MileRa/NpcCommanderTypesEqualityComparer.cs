/*
 * Compares two NpcCommanderTypes values with == and returns the int conversion as the hash,
 * keeping Equals and GetHashCode consistent.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class NpcCommanderTypesEqualityComparer : IEqualityComparer<NpcCommanderTypes>
  {
    public NpcCommanderTypesEqualityComparer()
    {
    }

    public bool Equals(NpcCommanderTypes a, NpcCommanderTypes b)
    {
      return a == b;
    }

    public int GetHashCode(NpcCommanderTypes a)
    {
      return (int)a;
    }
  }
}
