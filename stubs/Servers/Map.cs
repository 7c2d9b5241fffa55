// Stands in for the game server's answers about the world map, squads, battles, reports, bookmarks, teleport, bases and the ark.
namespace MileRa.StandIn
{
    public partial class GameSession
    {
        /// <summary>
        /// Answers the request when it is one of this group's; false leaves it to the others.
        /// </summary>
        bool Map(int messageId, object data)
        {
            return false;
        }
    }
}
