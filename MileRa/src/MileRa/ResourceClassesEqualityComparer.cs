/*
 * Supplies Equals and GetHashCode for ResourceClasses to a Dictionary or HashSet: == for equality,
 * the int conversion for the hash.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class ResourceClassesEqualityComparer : IEqualityComparer<ResourceClasses>
  {
    public ResourceClassesEqualityComparer()
    {
    }

    public bool Equals(ResourceClasses a, ResourceClasses b)
    {
      return a == b;
    }

    public int GetHashCode(ResourceClasses a)
    {
      return (int)a;
    }
  }
}
