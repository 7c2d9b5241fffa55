/*
 * Names the event kinds Progress, Leaderboard and StoreOffer, each with a fixed explicit value.
 */
namespace MileRa
{
    public enum EventTypes
    {
        Progress = 466457077,
        Leaderboard = 1792163652,
        StoreOffer = 1646967595,
    }
}
