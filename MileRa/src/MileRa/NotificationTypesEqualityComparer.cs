/*
 * Equality comparer for NotificationTypes that tests values with == and hashes each to its int
 * conversion, so equal values hash alike.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class NotificationTypesEqualityComparer : IEqualityComparer<NotificationTypes>
  {
    public NotificationTypesEqualityComparer()
    {
    }

    public bool Equals(NotificationTypes a, NotificationTypes b)
    {
      return a == b;
    }

    public int GetHashCode(NotificationTypes a)
    {
      return (int)a;
    }
  }
}
