/*
 * Sends auction requests (search, add, remove, bid, buyout) to the game server and tracks whether
 * one is outstanding through the inherited Status value. Each public method sets Status to
 * Requesting before sending, and its acknowledgement handler sets it back to Idle whatever the
 * result. The optional callback runs only on a successful acknowledgement. ResetState also returns
 * Status to Idle.
 */
using Lorsalio.Websocket;
using Lorsalio.Server;
using System;

namespace MileRa
{
    public class AuctionState : ServerStateBase<AuctionState>
    {
        protected override void ResetState()
        {
            Status = GameServer4X.Status.Idle;
        }

        /// <summary>
        /// Each of the five request methods follows the same pattern, differing only in the message
        /// type sent.
        /// </summary>
        public void RequestAuctionData(RequestAuctionSearch request, Action<int> callback = null)
        {
            Status = GameServer4X.Status.Requesting;
            GameServer4X.Send(request, (messageId, status) =>
            {
                // The callback fires only on success, so the int it receives is always
                // Ack.STATUS_SUCCESS. On failure the caller gets no call at all.
                if (status == Ack.STATUS_SUCCESS)
                {
                    callback?.Invoke(status);
                }
                // This sits outside the success check, so Status goes back to Idle on both
                // successful and failed acknowledgements.
                Status = GameServer4X.Status.Idle;
            }, true);
        }
        public void CreateAuctionEntry(RequestAuctionAdd request, Action<int> callback = null)
        {
            Status = GameServer4X.Status.Requesting;
            GameServer4X.Send(request, (messageId, status) =>
            {
                if (status == Ack.STATUS_SUCCESS)
                {
                    callback?.Invoke(status);
                }
                Status = GameServer4X.Status.Idle;
            }, true);
        }

        /// <summary>
        /// A failed cancel is silent to the caller apart from the callback never running.
        /// </summary>
        public void CancelSale(RequestAuctionRemove request, Action<int> callback = null)
        {
            Status = GameServer4X.Status.Requesting;
            GameServer4X.Send(request, (messageId, status) =>
            {
                if (status == Ack.STATUS_SUCCESS)
                {
                    callback?.Invoke(status);
                }
                Status = GameServer4X.Status.Idle;
            }, true);
        }

        public void CreateBid(RequestAuctionBid request, Action<int> callback = null)
        {
            Status = GameServer4X.Status.Requesting;
            GameServer4X.Send(request, (messageId, status) =>
            {
                if (status == Ack.STATUS_SUCCESS)
                {
                    callback?.Invoke(status);
                }
                Status = GameServer4X.Status.Idle;
            }, true);
        }

        public void Buyout(RequestAuctionBuyout request, Action<int> callback = null)
        {
            Status = GameServer4X.Status.Requesting;
            GameServer4X.Send(request, (messageId, status) =>
            {
                if (status == Ack.STATUS_SUCCESS)
                {
                    callback?.Invoke(status);
                }
                Status = GameServer4X.Status.Idle;
            }, true);
        }
    }
}
