/*
 * Shows the local player's alliance trade figures: members, own and trademaster efficiency, the
 * trademaster and the total efficiency. Refresh fills these values on show and whenever
 * AllianceState reports a player alliance update while the page is shown; OnHide removes that
 * static subscription.
 */
using System.Collections.Generic;
using Lorsalio.ChatServer;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa {
public class AllianceTradeMenu : GuiPageContent
{
    public readonly Bindable<List<AllianceMemberDefinition>> Players = new Bindable<List<AllianceMemberDefinition>>();
    public readonly Bindable<AllianceData> Alliance = new Bindable<AllianceData>();
    public readonly Bindable<float> MyTradeEfficiency = new Bindable<float>();
    public readonly Bindable<float> TradeMasterEfficiency = new Bindable<float>();
    public readonly Bindable<bool> AllianceHasTradeMaster = new Bindable<bool>();
    public readonly Bindable<AllianceMemberDefinition> Trademaster = new Bindable<AllianceMemberDefinition>();
    public readonly Bindable<float> TotalTradeEfficiency = new Bindable<float>();
    public readonly Bindable<string> TradeMasterPlayerID = new Bindable<string>();

    public override void OnShow(GuiPageParameters parameters)
    {
        AllianceState.OnPlayerAllianceUpdated+=Refresh;
        Refresh();
    }

    public override void OnHide(GuiPageParameters parameters)
    {
        AllianceState.OnPlayerAllianceUpdated-=Refresh;
    }

    /// <summary>
    /// Without an alliance, Refresh returns early and the bindables keep what they held after the
    /// last refresh.
    /// </summary>
    private void Refresh()
    {
        AllianceData alliance = PlayerState.me.Alliance;
        if (alliance == null)
        {
            return;
        }

        Players .Value = alliance.AllianceDefinition.members;
        Alliance.Value = alliance;
        MyTradeEfficiency.Value = PlayerState.me.GetOwnTradeEfficiency();
        TradeMasterEfficiency.Value = alliance.TradeEfficiencyBonus;
        Trademaster.Value = alliance.GetMemberByRole(AllianceMemberLevels.Trademaster);
        AllianceHasTradeMaster.Value = Trademaster.Value != null;
        // Null when the alliance has no member in the Trademaster role.
        TradeMasterPlayerID.Value = (bool)AllianceHasTradeMaster ? Trademaster.Value.player.playerId : null;     
        TotalTradeEfficiency.Value = PlayerState.me.GetTotalTradeEfficiency();
    }

    /// <summary>
    /// Opens the trading help dialog for the player's alliance, with the Trademaster role and
    /// Resources.Nothing as arguments.
    /// </summary>
    public void OpenTradeHelp()
    {
        GuiPageParameters parameters = new AllianceTradingHelpDialogParameters(PlayerState.me.Alliance, AllianceMemberLevels.Trademaster, Resources.Nothing);
        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_alliance_trading_help, parameters));
    }
}
}
