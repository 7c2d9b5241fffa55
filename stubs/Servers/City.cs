// Stands in for the game server's answers about the city: entities (buildings and research), monster production, items, the hero and the player profile, commanders, prison, shields.
namespace MileRa.StandIn
{
    public partial class GameSession
    {
        /// <summary>
        /// Answers the request when it is one of this group's; false leaves it to the others.
        /// </summary>
        bool City(int messageId, object data)
        {
            return false;
        }
    }
}
