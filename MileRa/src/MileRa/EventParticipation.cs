/*
 * Names who takes part in an event: one player, an alliance, a kingdom, or none.
 */
namespace MileRa
{
    public enum EventParticipation
    {
        Player = -1759624676,
        Alliance = 1433811852,
        Kingdom = -438855695,
        /// <summary>
        /// None has the same value as FTUEPhaseTypes.None and is not 0, so
        /// default(EventParticipation) is not None.
        /// </summary>
        None = -1225125244,
    }
}
