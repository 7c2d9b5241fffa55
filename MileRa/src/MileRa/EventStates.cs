/*
 * Names event states; no member is 0, so an unset EventStates value matches none of them.
 */
namespace MileRa
{
    public enum EventStates
    {
        Pending = 342850396,
        Preparing = -1685800302,
        Running = -275019638,
        Finished = -1618753393,
        /// <summary>
        /// Shares its value with EventParticipationState.Closed.
        /// </summary>
        Closed = 197162397,
        Cancelled = 1120410327,
    }
}
