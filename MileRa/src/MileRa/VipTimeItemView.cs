/*
 * Consumes VIP time items. The count shown is the player's current amount of that resource.
 * Confirming applies the change locally and then sends a time-extension request to the server.
 */
using Lorsalio.UI.Binding;
using Lorsalio.UI;
using Lorsalio.Utils;
using UnityEngine;
using Lorsalio.Websocket;

namespace MileRa
{
    public class VipTimeItemView : ConsumableItemView
    {

        protected override int ConsumableCount
        {
            get { return PlayerState.me.GetResourceCurrentAmount(Item.Type); }
        }

        protected override void ConfirmConsumeItem(int howMany, bool fromPurchase = false)
        {
            if (Item != null)
            {
                BuyingOrUsing.Value = true;
                var transaction = new DictionaryWithDefault<Resources, int>(EnumComparers.ResourcesComparer);
                transaction[Item.Type] = howMany;
                // The local transaction is applied before the request is sent, so the player's
                // resource amounts change without waiting for the reply.
                PlayerState.me.ProcessTransaction(transaction);
                var request = new VipTimeExtension(Item.Type, howMany);
                PlayerState.Instance.RequestVipTimeExtension(request, (messageId, status) => 
                {
                    OnItemConsumed();
                    if (fromPurchase)
                    {
                        // When the use came from a purchase, the VIP buy-time dialog is closed
                        // once the reply arrives.
                        Lorsalio.UI.DialogSystem.Instance.CloseCurrentPage(Lorsalio.UI.GuiPageIdentifier.s_dialog_vip_buy_time);
                    }
                });
            }
        }
    }
}
