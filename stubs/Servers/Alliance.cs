// Stands in for the game server's answers about alliances, rankings, player profiles, bios and stats, the activity log, account and notification settings.
namespace MileRa.StandIn
{
    public partial class GameSession
    {
        /// <summary>
        /// Answers the request when it is one of this group's; false leaves it to the others.
        /// </summary>
        bool Alliance(int messageId, object data)
        {
            return false;
        }
    }
}
