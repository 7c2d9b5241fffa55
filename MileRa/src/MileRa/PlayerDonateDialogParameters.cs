/*
 * Carries the id of the player to donate to; PlayerDonateDialog reads it in OnShow.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
    public class PlayerDonateDialogParameters : GuiPageParameters
    {
        public string PlayerID;

        public PlayerDonateDialogParameters(string playerId)
        {
            PlayerID = playerId;
        }
    }
}
