// Stands in for the game server's answers about quests, gifts, daily rewards, events and interstitials, the arena, monuments and the tutorial.
namespace MileRa.StandIn
{
    public partial class GameSession
    {
        /// <summary>
        /// Answers the request when it is one of this group's; false leaves it to the others.
        /// </summary>
        bool Progression(int messageId, object data)
        {
            return false;
        }
    }
}
