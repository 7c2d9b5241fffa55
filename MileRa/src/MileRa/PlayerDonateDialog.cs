/*
 * Lets the player donate resources to another alliance member. OnShow resets all amounts and
 * sliders and caps each donatable resource at the player's current stock. It also loads the trade
 * efficiencies and which resources the target has asked for. Each slider passes a fraction to a
 * per-resource setter, which turns it into the amount sent and the amount received after
 * efficiency. Donate sends every positive amount in one message, and the page closes when the send
 * callback runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.Websocket;
using UnityEngine;
using UnityEngine.UI;
using Math = System.Math;
using Server = Lorsalio.Server;

namespace MileRa
{
    public class PlayerDonateDialog : GuiPageContent
    {
        public readonly Bindable<string> PlayerID = new Bindable<string>();
        public readonly Bindable<string> PlayerName = new Bindable<string>();
        public readonly DictionaryWithNew<Resources, Bindable<long>> DonationAmount = new DictionaryWithNew<Resources, Bindable<long>>();
        public readonly DictionaryWithNew<Resources, Bindable<long>> ReceivedAmount = new DictionaryWithNew<Resources, Bindable<long>>();

        public readonly Bindable<float> MyTradeEfficiency = new Bindable<float>();
        public readonly Bindable<float> TradeMasterEfficiency = new Bindable<float>();
        public readonly Bindable<bool> AllianceHasTradeMaster = new Bindable<bool>();
        public readonly Bindable<float> TotalTradeEfficiency = new Bindable<float>();

        public readonly Bindable<bool> Sending = new Bindable<bool>();
        
        public readonly DictionaryWithNew<Resources, Bindable<bool>> IsRequestingResource = new DictionaryWithNew<Resources, Bindable<bool>>();

        /// <summary>
        /// Per-resource cap, filled in OnShow from the player's stock at that moment;
        /// SetDonationAmount scales slider fractions against it.
        /// </summary>
        private readonly DictionaryWithDefault<Resources, long> donationMax = new DictionaryWithDefault<Resources, long>(EnumComparers.ResourcesComparer);
        
        /// <summary>
        /// Collected once in Awake, so sliders that are inactive then or added later are not reset
        /// by OnShow.
        /// </summary>
        private Slider[] sliders;
        
        public void Awake()
        {
            sliders = GetComponentsInChildren<Slider>();
        }

        public override void OnShow(GuiPageParameters parameters)
        {
            PlayerDonateDialogParameters donateToPlayerParameters =
                parameters as PlayerDonateDialogParameters;

            // Closes only when this page is the open one; other null-parameter cases return without
            // closing.
            if (donateToPlayerParameters == null)
            {
                if (DialogSystem.Instance.CurrentlyOpenPage == ParentPage.Identifier)
                    DialogSystem.Instance.CloseCurrentPage();
                return;
            }
            
            PlayerID.Value = donateToPlayerParameters.PlayerID;
            PlayerName.Value = PlayerState.Players[donateToPlayerParameters.PlayerID].Name;
            
            foreach (Bindable<long> bindable in DonationAmount.Values)
            {
                bindable.Value = 0;
            }
            
            foreach (Bindable<long> bindable in ReceivedAmount.Values)
            {
                bindable.Value = 0;
            }

            // Sliders are zeroed before the new caps are computed; a zero fraction gives a zero
            // amount under any cap.
            for (int i = 0; i < sliders.Length; i++)
            {
                sliders[i].value = 0;
            }

            List<ResourceDefinition> allDonatable = new List<ResourceDefinition>();
            foreach (ResourceDefinition definition in GameDefinitions.Resources.Values)
            {
                if (definition.CanDonate)
                {
                    allDonatable.Add(definition);
                }
            }

            for (int i = 0; i < allDonatable.Count; i++)
            {
                ResourceDefinition resourceDef = allDonatable[i];
                Resources resourceType = resourceDef.Type;
                
                // The cap is the stock when the dialog opens, and later stock changes apply only
                // when it is shown again.
                int ownReserve = PlayerState.me.GetResourceCurrentAmount(resourceType);
                donationMax[resourceType] = ownReserve;
            }

            MyTradeEfficiency.Value = PlayerState.me.GetAllianceTradeEfficiency();
            TradeMasterEfficiency.Value = PlayerState.me.GetAllianceTradeEfficiency();
            TotalTradeEfficiency.Value = PlayerState.me.GetTotalTradeEfficiency();
            AllianceHasTradeMaster.Value = PlayerState.me.Alliance != null && PlayerState.me.Alliance.GetMemberByRole(AllianceMemberLevels.Trademaster) != null;

            Server.AllianceMemberDefinition memberWantingStuff =
                PlayerState.me.Alliance.GetMember(PlayerID);

            // A resource is marked as requested only when the target is found among the alliance
            // members and lists its numeric type; otherwise it is false.
            for (int i = 0; i < allDonatable.Count; i++)
            {
                Resources type = allDonatable[i].Type;
                IsRequestingResource[type].Value = memberWantingStuff == null ? 
                    false : memberWantingStuff.requestedResources.Contains((int) type);
            }

            Sending.Value = false;
        }

        /// <summary>
        /// Takes a slider fraction for wood; the stone, iron and mana wrappers differ only in the
        /// resource.
        /// </summary>
        public void SetDonationAmountWood(float amount)
        {
            SetDonationAmount(Resources.Wood, amount);
        }
        
        public void SetDonationAmountStone(float amount)
        {
            SetDonationAmount(Resources.Stone, amount);
        }
        
        public void SetDonationAmountIron(float amount)
        {
            SetDonationAmount(Resources.Iron, amount);
        }
        
        public void SetDonationAmountMana(float amount)
        {
            SetDonationAmount(Resources.Mana, amount);
        }

        /// <summary>
        /// Builds one message containing each resource whose amount is above zero; if every amount
        /// is zero, nothing is sent.
        /// </summary>
        public void Donate()
        {
            if (PlayerID.Value == null)
                return;

            Sending.Value = true;

            List<Server.ResourceAmount> requestedResources = new List<Server.ResourceAmount>();

            foreach (KeyValuePair<Resources, Bindable<long>> kvp in DonationAmount)
            {
                Resources type = kvp.Key;
                long amount = kvp.Value.Value;

                if (amount > 0)
                {
                    requestedResources.Add(new Server.ResourceAmount()
                        {type = (int) type, amount = amount});
                }
            }

            if (requestedResources.Count > 0)
            {
                Server.DonateToPlayer donateToPlayer = new Server.DonateToPlayer() { playerId = PlayerID.Value};
                donateToPlayer.resources.AddRange(requestedResources);

                // The callback closes the page through OnDonationSent whatever the status.
                GameServer4X.Send(donateToPlayer,
                    delegate (int messageId, int status)
                    {
                        OnDonationSent(status);
                    });
            }
        }

        private void SetDonationAmount(Resources resourceType, float amount)
        {
            // Example: fraction 0.5 with a cap of 301 gives 150.5, which rounds away from zero to
            // 151. With efficiency 0.8 the receiver gets ceil(120.8) = 121. Clamp01 keeps
            // out-of-range inputs within 0 and the cap.
            long result = (long) Math.Round(Mathf.Clamp01(amount) * donationMax[resourceType], MidpointRounding.AwayFromZero);
            DonationAmount[resourceType].Value = result;
            ReceivedAmount[resourceType].Value = (long) Mathf.Ceil(result * TotalTradeEfficiency);
        }
        
        private void OnDonationSent(int status)
        {
            Sending.Value = false;
            DialogSystem.Instance.CloseCurrentPage();
        }
    }
}
