/*
 * Lets the player choose which of four resources to ask alliance members for. OnShow finds the
 * player's own member entry, ticks one toggle for each resource already requested and remembers
 * that list. SendRequest sends the ticked set to the server, first noting which resources are new
 * compared with the remembered list. The page closes only on a successful acknowledgement.
 */
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.UI;
using Server = Lorsalio.Server;

namespace MileRa
{
    public class RequestTradeResourcesDialog : GuiPageContent
    {
        [SerializeField] private Toggle woodToggle;
        [SerializeField] private Toggle stoneToggle;
        [SerializeField] private Toggle ironToggle;
        [SerializeField] private Toggle manaToggle;

        public readonly Bindable<bool> Sending = new Bindable<bool>();
        public readonly Bindable<bool> AnySelected = new Bindable<bool>();
        
        /// <summary>
        /// Requested resources as loaded in OnShow; this is the baseline for telling new requests
        /// from old ones.
        /// </summary>
        private List<Resources> previousRequests = new List<Resources>();
        /// <summary>
        /// Resources ticked in the last send that were not in previousRequests; each SendRequest
        /// rebuilds it.
        /// </summary>
        private List<Resources> addedLastRequest = new List<Resources>();
        
        public override void OnShow(GuiPageParameters parameters)
        {
            // Without an alliance, a member list or the player's own entry, the toggles, the
            // remembered list and Sending keep their previous state.
            if (PlayerState.me.Alliance == null || PlayerState.me.Alliance.AllianceDefinition.members == null)
                return;
            
            Server.AllianceMemberDefinition member = PlayerState.me.Alliance.AllianceDefinition.members.Find((m) => m.player.playerId == PlayerState.me.PlayerId);

            if (member == null)
                return;
            
            // Cleared before the stored list is applied, so resources no longer requested show as
            // unticked.
            woodToggle.isOn = false;
            stoneToggle.isOn = false;
            ironToggle.isOn = false;
            manaToggle.isOn = false;
            
            previousRequests.Clear();
            foreach (int resource in member.requestedResources)
            {
                Resources resourceType = (Resources) resource;
                previousRequests.Add(resourceType);
                // Values other than the four toggled resources are still remembered but tick
                // nothing.
                switch (resourceType)
                {
                    case Resources.Wood:
                        woodToggle.isOn = true;
                        break;
                    case Resources.Stone:
                        stoneToggle.isOn = true;
                        break;
                    case Resources.Iron:
                        ironToggle.isOn = true;
                        break;
                    case Resources.Mana:
                        manaToggle.isOn = true;
                        break;
                }
            }

            Sending.Value = false;
        }

        public void OnToggleChanged()
        {
            // Recomputed only here, from the four toggle states.
            AnySelected.Value = woodToggle.isOn || stoneToggle.isOn || ironToggle.isOn || manaToggle.isOn;
        }
        
        public void SendRequest()
        {
            Sending.Value = true;
            // The message lists each ticked resource in a fixed order; unticked ones are simply
            // absent.
            Server.ChangeResourceRequests request = new Server.ChangeResourceRequests();

            if (woodToggle.isOn)
            {
                request.requestedResources.Add((int) Resources.Wood);
            }
            
            if (stoneToggle.isOn)
            {
                request.requestedResources.Add((int) Resources.Stone);
            }
            
            if (ironToggle.isOn)
            {
                request.requestedResources.Add((int) Resources.Iron);
            }
            
            if (manaToggle.isOn)
            {
                request.requestedResources.Add((int) Resources.Mana);
            }

            addedLastRequest.Clear();

            // Example: previous {Wood} with Wood and Iron ticked gives addedLastRequest {Iron}.
            for (int i = 0; i < request.requestedResources.Count; i++)
            {
                Resources resourceType = (Resources) request.requestedResources[i];
                if (!previousRequests.Contains(resourceType))
                {
                    addedLastRequest.Add(resourceType);
                }
            }

            GameServer4X.Send(request, delegate (int messageId, int status)
            {
                OnAck(status);
            });
        }

        private void OnAck(int StatusCode)
        {
            // Any other status leaves the page open.
            if (StatusCode == Lorsalio.Websocket.Ack.STATUS_SUCCESS)
            {
                DialogSystem.Instance.CloseCurrentPage();
            }
        }
    }
}
