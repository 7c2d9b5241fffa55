/*
 * Equality comparer for ResourceSpeedups that tests values with == and hashes each to its int
 * conversion, so equal values hash alike.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class ResourceSpeedupsEqualityComparer : IEqualityComparer<ResourceSpeedups>
  {
    public ResourceSpeedupsEqualityComparer()
    {
    }

    public bool Equals(ResourceSpeedups a, ResourceSpeedups b)
    {
      return a == b;
    }

    public int GetHashCode(ResourceSpeedups a)
    {
      return (int)a;
    }
  }
}
