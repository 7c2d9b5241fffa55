/*
 * Shows a power breakdown for either one player or one alliance. The parameters must name exactly
 * one of the two. OnShow checks this, subscribes to both result events, remembers the requested id
 * and sends the matching request. Results arrive through server-wide events, so each handler
 * ignores results for any other id. OnHide unsubscribes and zeroes the displayed values so a later
 * show starts blank.
 */
using System;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Server = Lorsalio.Server;

namespace MileRa
{
    [Serializable]
    public class PowerBreakdownDialogParameters : GuiPageParameters
    {
        public string playerId;
        public string allianceId;

        public PowerBreakdownDialogParameters(string playerId, string allianceId)
        {
            this.playerId = playerId;
            this.allianceId = allianceId;
            // Exactly one of the two ids must be non-empty; the message includes whether the
            // player id was set.
            HLAssert.True(string.IsNullOrEmpty(playerId) != string.IsNullOrEmpty(allianceId), "Both PlayerId and AllianceID are either empty or contain data (" + !string.IsNullOrEmpty(playerId) + "), please check your data" );
        }
    }
    
    public class PowerBreakdownDialog : GuiPageContent
    {       
        /// <summary>
        /// The result handlers compare incoming ids against these two fields; OnHide clears them.
        /// </summary>
        private string requestedPlayerId = null;
        private string requestedAllianceId = null;

        public readonly Bindable<bool> RequestingData = new Bindable<bool>();
        public readonly Bindable<bool> IsAlliance = new Bindable<bool>();
        
        public readonly Bindable<long> PowerPlayerTotal = new Bindable<long>();
        public readonly Bindable<long> PowerCity = new Bindable<long>();
        public readonly Bindable<long> PowerMap = new Bindable<long>();
        public readonly Bindable<long> PowerMonsters = new Bindable<long>();
        public readonly Bindable<long> PowerResearch = new Bindable<long>();
        
        public readonly Bindable<long> PowerTotal = new Bindable<long>();
        public readonly Bindable<long> PowerCombined = new Bindable<long>();
        public readonly Bindable<long> PowerDominion = new Bindable<long>();
        public readonly Bindable<string> Name = new Bindable<string>();
        
        public override void OnShow(GuiPageParameters parameters)
        {
            PowerBreakdownDialogParameters data = parameters as PowerBreakdownDialogParameters;
            
            if (data == null)
            {
                HLOutput.LogError("Tried to open power breakdown dialog without passing a valid player or alliance ID");
                return;
            }

            // Checked again here because the constructor only asserts; both empty or both set logs
            // and returns before any subscription.
            if (string.IsNullOrEmpty(data.playerId) == string.IsNullOrEmpty(data.allianceId))
            {
                HLOutput.LogError("Tried to open power breakdown dialog where the player and alliance ID are either both empty or both filled.");
                return;
            }
            
            // Both events are subscribed whichever kind is requested; the id checks in the
            // handlers decide which results are applied.
            GameServer4X._onRequestPlayerPowerBreakdownResult += OnReceivedPlayerPowerBreakdownResult; 
            GameServer4X._onRequestAlliancePowerBreakdownResult += OnReceivedAlliancePowerBreakdownResult;

            requestedAllianceId = data.allianceId;
            requestedPlayerId = data.playerId;
            
            IsAlliance.Value = !string.IsNullOrEmpty(requestedAllianceId);
            RequestingData.Value = true;

            if (IsAlliance.Value)
            {
                GameServer4X.Send(new Server.RequestAlliancePowerBreakdown { allianceId = requestedAllianceId }, 
                    delegate(int messageId, int status)
                    {
                        // Cleared only on a successful ack; the power values themselves arrive
                        // through the result event, not this callback.
                        if (status == Lorsalio.Websocket.Ack.STATUS_SUCCESS)
                        {
                            RequestingData.Value = false;
                        }
                    });
            }
            else
            {
                GameServer4X.Send(new Server.RequestPlayerPowerBreakdown { playerId = requestedPlayerId }, 
                    delegate (int messageId, int status)
                    {
                        if (status == Lorsalio.Websocket.Ack.STATUS_SUCCESS)
                        {
                            RequestingData.Value = false;
                        }
                    });
            }
        }

        public override void OnHide(GuiPageParameters parameters)
        {   
            // Removing a handler that was never added, as after an early return in OnShow, has no
            // effect.
            GameServer4X._onRequestPlayerPowerBreakdownResult -= OnReceivedPlayerPowerBreakdownResult; 
            GameServer4X._onRequestAlliancePowerBreakdownResult -= OnReceivedAlliancePowerBreakdownResult;

            requestedAllianceId = null;
            requestedPlayerId = null;
            
            PowerCity.Value = 0;
            PowerMap.Value = 0;
            PowerMonsters.Value = 0;
            PowerResearch.Value = 0;
            PowerCombined.Value = 0;
            PowerDominion.Value = 0;
            PowerPlayerTotal.Value = 0;
            PowerTotal.Value = 0;

            Name.Value = string.Empty;
        }

        private void OnReceivedPlayerPowerBreakdownResult(Server.RequestPlayerPowerBreakdownResult result)
        {
            if (result.playerId == requestedPlayerId)
            {
                PowerCity.Value = result.power.city;
                PowerMap.Value = result.power.map;
                PowerMonsters.Value = result.power.monsters;
                PowerResearch.Value = result.power.research;
                
                // Example: city 100, map 20, monsters 5 and research 75 give a total of 200.
                PowerPlayerTotal.Value = PowerCity.Value + PowerMap.Value + PowerMonsters.Value + PowerResearch.Value;
                Name.Value = PlayerState.GetPlayer(requestedPlayerId).Name;
            }
        }
        
        private void OnReceivedAlliancePowerBreakdownResult(Server.RequestAlliancePowerBreakdownResult result)
        {
            if (result.allianceId == requestedAllianceId)
            {
                PowerCombined.Value = result.power.combined;
                PowerDominion.Value = result.power.dominion;
                PowerTotal.Value = result.power.total;
                
                // The name is filled when the alliance lookup completes, which may be after the
                // power values are shown.
                MonoSingleton<AllianceState>.Instance.GetAllianceAsync(requestedAllianceId, alliance =>
                {
                    Name.Value = alliance.AllianceDefinition.allianceName;
                });
            }
        }
    }
}
