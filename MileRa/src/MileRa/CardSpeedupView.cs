/*
 * Represents one speedup item used on a card's troop production. SetCard ties the view to a card,
 * refreshes it and records the production end time. ConsumableCount uses that end time to work out
 * how many items cover the remaining time. For an instant-complete item, SetCard schedules itself
 * again for when production should have finished. ConfirmConsumeItem sends the speedup request and
 * sets BuyingOrUsing; the next SetCard clears that flag and calls OnItemConsumed.
 */
using System;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Websocket;

using UnityEngine;

namespace MileRa
{
    public class CardSpeedupView : ConsumableItemView
    {
        Card parentCard;

        public readonly Bindable<bool> IsInstantComplete = new Bindable<bool>();
        public readonly Bindable<bool> CanInstantComplete = new Bindable<bool>();
        public readonly Bindable<TimeSpan> InstantThreshold = new Bindable<TimeSpan>();
        public readonly Bindable<DateTime> EndTime = new Bindable<DateTime>();
        public readonly Bindable<DateTime> TimeWhenFree = new Bindable<DateTime>();

        protected override int ConsumableCount
        {
            get
            {
                // Remaining production time is measured against server time, not local time.
                TimeSpan speedupAmount = this.EndTime.Value - ServerTime.CurrentTime;
                return ResourceEffectDefinition.GetNumberOfSpeedupsRequired(Item.Type, speedupAmount);
            }
        }

        public void SetCard(Card c)
        {
            parentCard = c;
            Refresh();
            this.CanInstantComplete.Value = false;
            this.IsInstantComplete.Value = Item.Type == Resources.InstantComplete;

            if (parentCard.TroopsInProduction > 0)
            {
                int seconds = 0;
                // With seconds at 0 the threshold is zero, so TimeWhenFree equals EndTime.
                this.InstantThreshold.Value = new TimeSpan(0, 0, seconds);

                TimeSpan timeToComplete = parentCard.ProductionEndTime - ServerTime.CurrentTime;
                timeToComplete -= new TimeSpan(0, 0, seconds);

                this.EndTime.Value = parentCard.ProductionEndTime;
                this.TimeWhenFree.Value = this.EndTime.Value - this.InstantThreshold.Value;

                if (IsInstantComplete.Value)
                {
                    if (timeToComplete > TimeSpan.Zero)
                    {
                        // Cancelling first keeps only one ReapplyCard pending, and the extra half
                        // second makes the call land after the end time. Invoke finds the method
                        // by name, so renaming ReapplyCard breaks this.
                        CancelInvoke("ReapplyCard");
                        Invoke("ReapplyCard", (float) (timeToComplete.TotalSeconds + 0.5));
                    }
                    else
                    {
                        // Once no time remains, the instant-complete item becomes usable.
                        this.CanInstantComplete.Value = true;
                    }
                }
            }

            if (this.BuyingOrUsing.Value)
            {
                this.BuyingOrUsing.Value = false;
                OnItemConsumed();
            }
        }

        void ReapplyCard()
        {
            SetCard(parentCard);
        }

        protected override void ConfirmConsumeItem(int howMany, bool fromPurchase = false)
        {
            SpeedupMonsterProduction req = new SpeedupMonsterProduction();
            req.id = parentCard.InventoryId;
            req.speedup = new Lorsalio.Server.Speedup();
            req.speedup.type = (int) this.Item.Type;
            
            req.amount = howMany;

            // Stays true until the next SetCard, which clears it and calls OnItemConsumed.
            this.BuyingOrUsing.Value = true;
            AckHandler handler = (int messageId, int status) => {
            };
            GameServer4X.Send(req, handler);
        }

        protected override void ProcessConsumeParameters(ConsumeMultipleDialogParameters parameters)
        {
            parameters.ProducingCard = this.parentCard;
        }
    }
}
