/*
 * Supplies Equals and GetHashCode for RankingCriteria to a Dictionary or HashSet: == for equality,
 * the int conversion for the hash.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class RankingCriteriaEqualityComparer : IEqualityComparer<RankingCriteria>
  {
    public RankingCriteriaEqualityComparer()
    {
    }

    public bool Equals(RankingCriteria a, RankingCriteria b)
    {
      return a == b;
    }

    public int GetHashCode(RankingCriteria a)
    {
      return (int)a;
    }
  }
}
