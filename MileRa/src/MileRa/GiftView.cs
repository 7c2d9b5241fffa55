#if HL4X
using Lorsalio.Utils;
using UnityEngine;
using Lorsalio.UI.Binding;
using MileRa;
using Lorsalio.Server;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.UI;
#endif

namespace MileRa
{

    public class GiftView : NetworkItemView<Gift>
    {
        public readonly Bindable<string> Description = new Bindable<string>();
        public readonly Bindable<ulong> SentTime = new Bindable<ulong>();
        public readonly Bindable<ulong> ExpiryTime = new Bindable<ulong>();
        public readonly Bindable<List<ResourceAmount>> Contents = new Bindable<List<ResourceAmount>>();
        public readonly Bindable<List<Card>> Cards = new Bindable<List<Card>>();
        public readonly Bindable<bool> WillExpire = new Bindable<bool>();
        public readonly Bindable<bool> HasExpired = new Bindable<bool>();
        public readonly Bindable<Resources> FirstGift = new Bindable<Resources>(Resources.Nothing);

        private GiftListView giftListView;
        public override void Refresh()
        {
            base.Refresh();
            if (Item != null)
            {
                Description.Value = Item.Description.ToString();
                SentTime.Value = Item.SentTime;
                ExpiryTime.Value = Item.ExpiryTime;
                Contents.Value = Item.Contents;
                Cards.Value = Item.Cards;
                if (Item.ExpiryTime != 0)
                {

                    WillExpire.Value = ExpiryTime.Value > (ulong)ServerTime.CurrentTimeMS;
                    HasExpired.Value = !WillExpire.Value;
                    if (WillExpire.Value)
                    {
                        StopAllCoroutines();
                        var secondsUntilExpireTime = (float)((ulong)((long)ExpiryTime.Value - ServerTime.CurrentTimeMS) / 1000);
                        StartCoroutine(DelayedRefresh(secondsUntilExpireTime + 1.0F));
                    }
                }
                else
                {
                    WillExpire.Value = false;
                    HasExpired.Value = false;
                }

                if (Contents.Value.Count > 0)
                {
                    FirstGift.Value = Contents.Value[0].Type;
                }
            }
        }

        public IEnumerator DelayedRefresh(float seconds)
        {
            yield return new WaitForSeconds(seconds);
            Refresh();
            if (giftListView != null)
            {
                giftListView.RefreshSorting();
            }
        }


        public void SetListParent(GiftListView listView)
        {
            giftListView = listView;
        }


        public void ClaimGift()
        {
            if (!Item.NetworkBusy)
            {
                Item.NetworkBusy.Value = true;
                MonoSingleton<GiftState>.Instance.ClaimGift(Item.Id, (int messageId, int status) =>
                {
                    Item.NetworkBusy.Value = false;
                });
            }
        }

        public void ShowFullGiftContentsDialog()
        {
            GiftDialogParameters giftParameters = new GiftDialogParameters
            {
                Gifts = new Gift[] { Item }
            };
            var page = new GuiPageData(GuiPageIdentifier.s_dialog_gift_loot, giftParameters);
            DialogSystem.Instance.ShowPage(page);
        }


    }
}
