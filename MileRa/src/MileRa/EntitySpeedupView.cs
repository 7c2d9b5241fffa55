/*
 * Offers one speedup item against the current upgrade of a parent entity. SetEntity refreshes,
 * then works out the free-speedup threshold and the end time. For the instant-complete item it
 * also works out whether the item can be used now or when to check again. ConsumableCount turns
 * the remaining time into the number of items needed. Consuming deducts the items from local state
 * and sends the speedup request. On reply it closes all dialogs if the upgrade has finished, or
 * refreshes otherwise.
 */
using System ;
using Lorsalio.UI ;
using Lorsalio.UI.Binding;
using Lorsalio.Utils ;
using UnityEngine;

namespace MileRa
{
    public class EntitySpeedupView : ConsumableItemView
    {
        private Entity parentEntity ;

        public readonly Bindable<bool> IsInstantComplete = new Bindable<bool>() ;
        public readonly Bindable<bool> CanInstantComplete = new Bindable<bool>() ;
        public readonly Bindable<TimeSpan> InstantThreshold = new Bindable<TimeSpan>() ;
        public readonly Bindable<DateTime> EndTime = new Bindable<DateTime>() ;
        public readonly Bindable<DateTime> TimeWhenFree = new Bindable<DateTime>() ;

        /// <summary>
        /// This uses the time left from the current server time to EndTime, which SetEntity sets
        /// from the upgrade's end.
        /// </summary>
        protected override int ConsumableCount { 
            get {
                TimeSpan toCompletion = EndTime.Value-ServerTime.CurrentTime ;
                return ResourceEffectDefinition.GetNumberOfSpeedupsRequired(Item.Type, toCompletion) ;
            }
        }

        public void SetEntity(Entity e) 
        {
            parentEntity = e ;

            Refresh() ;

            CanInstantComplete.Value = false ;

            IsInstantComplete.Value = Item.Type == Resources.InstantComplete ;

            // Without a current upgrade, the threshold and times keep their earlier values and
            // instant complete stays unavailable.
            if (e.CurrentUpgrade != null) {
                var cat = GameDefinitions.Entities[parentEntity.Type].Category ;
                var duration_seconds = EntityUpgrade.GetEntityFreeSpeedupTime(cat);
                InstantThreshold.Value = new TimeSpan(0,0,duration_seconds) ;

                TimeSpan toCompletion = parentEntity.CurrentUpgrade.EndTime-ServerTime.CurrentTime ;
                // Example: with 600 seconds left and a 300-second free window, toCompletion
                // becomes 300 seconds. The item is then checked again after about 300.5 seconds,
                // and once the result is zero or less it can be used.
                toCompletion -= new TimeSpan(0,0,duration_seconds) ; // Free speedup time

                EndTime.Value = parentEntity.CurrentUpgrade.EndTime ;
                TimeWhenFree.Value = EndTime.Value - InstantThreshold.Value ;

                if (IsInstantComplete.Value) {
                    if (toCompletion > TimeSpan.Zero) {
                        // Cancelling first keeps only one pending re-check, because SetEntity can
                        // be called many times.
                        CancelInvoke("ReapplyEntity") ;
                        // The extra half second makes the re-check fall just after the free window
                        // has opened.
                        Invoke("ReapplyEntity", (float)toCompletion.TotalSeconds+0.5f) ;
                    }
                    else {
                        CanInstantComplete.Value = true ;
                    }
                }
            }
        }

        private void ReapplyEntity() {
            SetEntity(parentEntity) ;
        }

        protected override void ConfirmConsumeItem(int howMany, bool fromPurchase = false)
        {
            EntityUpgrade upgrade = parentEntity.CurrentUpgrade ;

            if (upgrade != null) {
                BuyingOrUsing.Value = true ;

                // The items are deducted from local player state before the server request is
                // sent.
                var processedTransaction = new DictionaryWithDefault<Resources,int>(EnumComparers.ResourcesComparer) ;
                processedTransaction[Item.Type] = howMany ;
                PlayerState.me.ProcessTransaction(processedTransaction) ;

                var speedup = new Speedup(Item.Type) ;
                EntityState.Instance.RequestEntitySpeedup(upgrade, speedup, howMany, (int msgId,int status)=>{
                    OnItemConsumed() ;
                }) ;
            }
        }

        protected override void ProcessConsumeParameters(ConsumeMultipleDialogParameters parameters)
        {
            if (parentEntity != null) {
                parameters.Upgrade = parentEntity.CurrentUpgrade ;
            }
        }

        protected override void OnItemConsumed()
        {
            base.OnItemConsumed() ;

            // If the upgrade's end time has already passed, all dialog pages are closed. Otherwise
            // the view refreshes to show the new remaining count.
            if (parentEntity.CurrentUpgrade.EndTime < ServerTime.CurrentTime) {
                DialogSystem.Instance.CloseAllPages(false) ;
            } else {
                Refresh() ;
            }
        }
    }
}
