// Stands in for the game server's answers about the store, cards, synthesis, crafting, equipment, the auction and VIP.
namespace MileRa.StandIn
{
    public partial class GameSession
    {
        /// <summary>
        /// Answers the request when it is one of this group's; false leaves it to the others.
        /// </summary>
        bool Economy(int messageId, object data)
        {
            return false;
        }
    }
}
