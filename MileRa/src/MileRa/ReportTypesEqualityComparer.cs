/*
 * Lets hashed collections keyed by ReportTypes compare keys with == and hash them by casting to
 * int; it keeps no state.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class ReportTypesEqualityComparer : IEqualityComparer<ReportTypes>
  {
    public ReportTypesEqualityComparer()
    {
    }

    public bool Equals(ReportTypes a, ReportTypes b)
    {
      return a == b;
    }

    public int GetHashCode(ReportTypes a)
    {
      return (int)a;
    }
  }
}
