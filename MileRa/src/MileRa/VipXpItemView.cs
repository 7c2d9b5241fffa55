/*
 * Consumes VIP XP items. The count is the player's current amount of that resource. Confirming
 * applies a local transaction and then requests an XP increase from the server. Refresh also shows
 * whether the VIP level is already at its maximum.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;
using Lorsalio.Websocket;

namespace MileRa
{
    public class VipXpItemView : ConsumableItemView
    {
        public readonly Bindable<bool> MaxLevelReached = new Bindable<bool>();
        
        protected override int ConsumableCount
        {
            get { return PlayerState.me.GetResourceCurrentAmount(Item.Type); }
        }


        public override void Refresh()
        {
            base.Refresh();
            
            MaxLevelReached.Value = PlayerState.me.VipState.MaxLevelReached;
        }
        
        protected override void ConfirmConsumeItem(int howMany, bool fromPurchase = false)
        {
            if(Item != null)
            {
                BuyingOrUsing.Value = true;
                var transaction = new DictionaryWithDefault<Resources, int>(EnumComparers.ResourcesComparer);
                transaction[Item.Type] = howMany;
                // The item type maps to howMany in the transaction, which is applied locally
                // before the server request.
                PlayerState.me.ProcessTransaction(transaction);
                var request = new VipXpIncrease(Item.Type, howMany);
                PlayerState.Instance.RequestVipXpIncrease(request, (messageId, status) => 
                {
                    // OnItemConsumed runs in the reply callback, after the server has answered.
                    OnItemConsumed();
                });
            }
        }
    }
}
