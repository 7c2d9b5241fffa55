/*
 * Client-side copy of a server crafting message. The constructor and Update both copy the current
 * job, convert the start and end dates from Unix time, and read the duration as seconds.
 */
using System;
using Lorsalio.Utils;

namespace MileRa
{
    public class CraftingState : NetworkItem
    {
        public ResourceAmount CurrentJob { get; private set; }
        public DateTime StartDate { get; private set; }
        public DateTime EndDate { get; private set; }
        public TimeSpan Duration { get; private set; }

        public CraftingState(Lorsalio.Server.CraftingState craftingState)
        {
            Update(craftingState);
        }

        public void Update(Lorsalio.Server.CraftingState craftingState)
        {
            // A null job in the message leaves the previous CurrentJob in place.
            if (craftingState.currentJob != null)
                CurrentJob = new ResourceAmount(craftingState.currentJob);
            EndDate = TimeUtils.FromUnixTime(craftingState.endDate);
            StartDate = TimeUtils.FromUnixTime(craftingState.startDate);
            Duration = TimeSpan.FromSeconds(craftingState.duration);
        }
    }
}
