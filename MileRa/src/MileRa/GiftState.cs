/*
 * Mirrors the server's gift list. OnGiftStateUpdated merges added gifts into Gifts by id and drops
 * removed ids. It then rebuilds SortedGifts oldest-first by SentTime, raises _onUpdateGiftState
 * and sets the gift notification count. ClaimGift only sends the request; the local list changes
 * when a later update arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorsalio.Server;
using Lorsalio.Utils;
using Lorsalio.Localisation;
using Lorsalio.Websocket;
using UnityEngine;

namespace MileRa
{
    public class GiftState : ServerStateBase<GiftState>
    {
        public static event Action _onUpdateGiftState = () => { };

        /// <summary>
        /// Keyed by gift id; the update code treats a null from the indexer as no entry and adds
        /// one by assigning through the indexer.
        /// </summary>
        public DictionaryWithDefault<string, Gift> Gifts = new DictionaryWithDefault<string, Gift>();
        public List<Gift> SortedGifts = new List<Gift>();

        private void OnEnable()
        {
            GameServer4X._onUpdateGiftState += OnGiftStateUpdated;
        }

        private void OnDisable()
        {
            GameServer4X._onUpdateGiftState -= OnGiftStateUpdated;
        }

        /// <summary>
        /// SortedGifts is cleared here along with Gifts.
        /// </summary>
        protected override void ResetState()
        {
            Gifts.Clear();
            SortedGifts.Clear();
            _onUpdateGiftState();
        }

        public void ClaimGift(string id, AckHandler callback = null)
        {
            Lorsalio.Server.ClaimGift req = new Lorsalio.Server.ClaimGift() {
                giftId = id
            };
            GameServer4X.Send(req, callback);
        }

        public void OnGiftStateUpdated(UpdateGiftState updated)
        {
            // Adds run before removals, so an id listed in both parts of one update ends up
            // removed.
            for (int i = 0; i < updated.giftsAdded.Count; i++)
            {
                var newGift = updated.giftsAdded[i];
                if (Gifts[newGift.id] != null)
                {
                    Gifts[newGift.id].Refresh(newGift);
                    Gifts[newGift.id].NetworkUpdateReceived();
                }
                else
                {
                    Gifts[newGift.id] = new Gift(newGift);
                }
            }

            for(int i = 0; i < updated.giftsRemoved.Count; i++)
            {
                Gifts.Remove(updated.giftsRemoved[i]);
            }

            // Rebuilt from scratch on each update; sent times 300, 100, 200 give the order 100,
            // 200, 300.
            SortedGifts = Gifts.Values.ToList();
            SortedGifts.Sort((a, b) =>
                                {
                                    return a.SentTime.CompareTo(b.SentTime);
                                }
                            );

            _onUpdateGiftState();
            
            // The count passed is every gift held, not just those added in this update.
            NotificationState.SetUnseenNotifications(NotificationState.NotificationTypes.Gifts,
                                                                        Gifts.Count);
        }
    }
}
