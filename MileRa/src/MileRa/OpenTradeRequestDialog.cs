/*
 * Click handler that opens the trade-request dialog, or the alliance-required dialog when the
 * player has no alliance or its member list is null.
 */
using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
    [AddComponentMenu("Scripts/Open Trade Request (Button Handler)")]
    public class OpenTradeRequestDialog : ButtonHandler
    {
        protected override void OnClick()
        {
            AllianceData alliance = PlayerState.me.Alliance;
            
            if (alliance == null || alliance.AllianceDefinition.members == null)
            {
                DialogSystem.Instance.ShowPage(
                    new GuiPageData(GuiPageIdentifier.s_dialog_alliance_required));
            }
            else
            {
                DialogSystem.Instance.ShowPage(
                    new GuiPageData(GuiPageIdentifier.s_dialog_trade_request));
            }
        }
    }
}
