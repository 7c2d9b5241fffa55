/*
 * Lets hashed collections keyed by HeroAvatars compare keys with == and hash them by casting to
 * int; it keeps no state.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class HeroAvatarsEqualityComparer : IEqualityComparer<HeroAvatars>
  {
    public HeroAvatarsEqualityComparer()
    {
    }

    public bool Equals(HeroAvatars a, HeroAvatars b)
    {
      return a == b;
    }

    public int GetHashCode(HeroAvatars a)
    {
      return (int)a;
    }
  }
}
