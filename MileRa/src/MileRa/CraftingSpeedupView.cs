/*
 * A speedup item row for a crafting job. SetCraftingState stores the job and works out the
 * remaining time. For instant-complete items it either marks them usable or schedules ReapplyCard
 * to run it again when the time runs out. Using the item sends a crafting speedup request, and the
 * next SetCraftingState call finishes the consume.
 */
using UnityEngine;
using Lorsalio;
using System;
using Lorsalio.UI.Binding;
using Lorsalio.Websocket;

namespace MileRa
{
    public class CraftingSpeedupView : ConsumableItemView
    {
        public readonly Bindable<bool> IsInstantComplete = new Bindable<bool>();
        public readonly Bindable<bool> CanInstantComplete = new Bindable<bool>();
        public readonly Bindable<TimeSpan> InstantThreshold = new Bindable<TimeSpan>();
        public readonly Bindable<DateTime> EndTime = new Bindable<DateTime>();
        public readonly Bindable<DateTime> TimeWhenFree = new Bindable<DateTime>();

        private CraftingState parentCraftingState;

        protected override int ConsumableCount
        {
            get
            {
                // The count of this speedup needed is based on the time still left until EndTime
                // at the current server time.
                var remaining = EndTime.Value - ServerTime.CurrentTime;
                return ResourceEffectDefinition.GetNumberOfSpeedupsRequired(Item.Type, remaining);
            }
        }

        public void SetCraftingState(CraftingState c)
        {
            parentCraftingState = c;
            Refresh();

            CanInstantComplete.Value = false;

            IsInstantComplete.Value = Item.Type == Resources.InstantComplete;
            if (parentCraftingState.EndDate > ServerTime.CurrentTime)
            {
                // The threshold is zero seconds, so TimeWhenFree equals EndTime and left is the
                // full remaining time.
                int desiredThresholdSeconds = 0;

                InstantThreshold.Value = new TimeSpan(0, 0, desiredThresholdSeconds);
                
                var left = parentCraftingState.EndDate - ServerTime.CurrentTime;
                left -= new TimeSpan(0, 0, desiredThresholdSeconds);

                EndTime.Value = parentCraftingState.EndDate;
                TimeWhenFree.Value = EndTime.Value - InstantThreshold.Value;

                if (IsInstantComplete.Value)
                {
                    if (left > TimeSpan.Zero)
                    {
                        // Any earlier scheduled call is cancelled first, so repeated state updates
                        // keep a single timer. The half-second margin makes the rerun land after
                        // the end time.
                        CancelInvoke("ReapplyCard");
                        Invoke("ReapplyCard", (float)(left.TotalSeconds + 0.5));
                    }
                    else
                    {
                        CanInstantComplete.Value = true;
                    }
                }
            }

            // A consume started in ConfirmConsumeItem is finished here, when this row next
            // receives a crafting state.
            if (BuyingOrUsing.Value)
            {
                BuyingOrUsing.Value = false;
                OnItemConsumed();
            }
        }

        void ReapplyCard()
        {
            SetCraftingState(parentCraftingState);
        }

        protected override void ConfirmConsumeItem(int howMany, bool fromPurchase = false)
        {

            var request = new Lorsalio.Server.SpeedupCrafting();
            request.speedupType = (int)Item.Type;
            request.amount = howMany;
    
            BuyingOrUsing.Value = true;
            GameServer4X.Send(request, new AckHandler(delegate (int messageId, int status) {
                }));
        }

        protected override void ProcessConsumeParameters(ConsumeMultipleDialogParameters parameters)
        {
            parameters.CraftingState = parentCraftingState;
        }
    }
}
