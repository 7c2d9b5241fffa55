#if HL4X
using UnityEngine;
using Lorsalio.UI.Binding;
using MileRa;
using Lorsalio.UI;
using Lorsalio.Localisation;
#endif

namespace MileRa
{


    public class GiftListView : DynamicListView<GiftView, Gift>
    {
        public readonly Bindable<bool> ExpiredGiftsInList = new Bindable<bool>();
        public readonly Bindable<bool> ValidGiftsInList = new Bindable<bool>();


        public void DiscardExpired()
        {
            var msg = new Lorsalio.Server.RemoveExpiredGifts();
            GameServer4X.Send(msg, null, true);
        }

        protected override void RefreshViews(int itemCount, bool overflowing, bool removeAllViews)
        {
            base.RefreshViews(itemCount, overflowing, removeAllViews);

            RefreshSorting();
        }

        public void RefreshSorting()
        {
            // Sort valid gifts by expiry time, latest first, and expired gifts last
            views.Sort((GiftView g1, GiftView g2) =>
            {
                if (g1.HasExpired && !g2.HasExpired)
                {
                    return 1;
                }
                if (g2.HasExpired && !g1.HasExpired)
                {
                    return -1;
                }

                return g2.ExpiryTime.Value.CompareTo(g1.ExpiryTime.Value);
            }
            );

            bool validGiftsInList = false;
            bool expiredGiftsInList = false;

            // Set sibling indices based on the sort order
            for (int i = 0; i < views.Count; i++)
            {
                if (views[i].HasExpired.Value)
                {
                    expiredGiftsInList = true;
                }
                else
                {
                    validGiftsInList = true;
                }
                views[i].transform.SetSiblingIndex(i);
            }

            ValidGiftsInList.Value = validGiftsInList;
            ExpiredGiftsInList.Value = expiredGiftsInList;
        }

        protected override void ProcessView(GiftView view)
        {
            base.ProcessView(view);
            view.SetListParent(this);
        }
    }
}
