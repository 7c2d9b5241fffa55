/*
 * Names the participation states Open, Closed and Finalised, each with a fixed explicit value.
 */
namespace MileRa
{
    public enum EventParticipationState
    {
        Open = 1830457839,
        /// <summary>
        /// Closed has the same value as EventStates.Closed.
        /// </summary>
        Closed = 197162397,
        Finalised = -1144614104,
    }
}
