/*
 * Lets hashed collections keyed by JobQueueTypes compare keys with == and hash them by casting to
 * int; it keeps no state.
 */
using System.Collections;
using System.Collections.Generic;

namespace MileRa
{
  public class JobQueueTypesEqualityComparer : IEqualityComparer<JobQueueTypes>
  {
    public JobQueueTypesEqualityComparer()
    {
    }

    public bool Equals(JobQueueTypes a, JobQueueTypes b)
    {
      return a == b;
    }

    public int GetHashCode(JobQueueTypes a)
    {
      return (int)a;
    }
  }
}
