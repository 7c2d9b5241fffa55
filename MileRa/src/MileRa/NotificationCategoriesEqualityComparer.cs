/*
 * Supplies Equals and GetHashCode for NotificationCategories to a Dictionary or HashSet: == for
 * equality, the int conversion for the hash.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class NotificationCategoriesEqualityComparer : IEqualityComparer<NotificationCategories>
  {
    public NotificationCategoriesEqualityComparer()
    {
    }

    public bool Equals(NotificationCategories a, NotificationCategories b)
    {
      return a == b;
    }

    public int GetHashCode(NotificationCategories a)
    {
      return (int)a;
    }
  }
}
