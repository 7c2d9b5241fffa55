/*
 * Supplies Equals and GetHashCode for ImageTypes to a Dictionary or HashSet: == for equality, the
 * int conversion for the hash.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class ImageTypesEqualityComparer : IEqualityComparer<ImageTypes>
  {
    public ImageTypesEqualityComparer()
    {
    }

    public bool Equals(ImageTypes a, ImageTypes b)
    {
      return a == b;
    }

    public int GetHashCode(ImageTypes a)
    {
      return (int)a;
    }
  }
}
