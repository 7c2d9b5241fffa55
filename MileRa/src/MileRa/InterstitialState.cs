/*
 * Holds the interstitials the server reports as obtained. OnInterstitialStateUpdated merges added
 * entries by id and removes listed ids. It then rebuilds SortedInterstitials highest-priority
 * first and raises _onUpdateInterstitialState. RecordInterstitialView sends how long one was shown
 * and whether it was dismissed, with an optional ack callback; it doesn't change local state.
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
    public class InterstitialState : ServerStateBase<InterstitialState>
    {
        public static event Action _onUpdateInterstitialState = () => { };

        //We just keep a list of any interstitials that are 'obtained'
        public DictionaryWithDefault<string, Interstitial> Interstitials = new DictionaryWithDefault<string, Interstitial>();
        /// <summary>
        /// Highest Priority first, rebuilt from Interstitials on every update.
        /// </summary>
        public List<Interstitial> SortedInterstitials = new List<Interstitial>();

        private void OnEnable()
        {
            GameServer4X._onUpdateInterstitialState += OnInterstitialStateUpdated;
        }

        private void OnDisable()
        {
            GameServer4X._onUpdateInterstitialState -= OnInterstitialStateUpdated;
        }

        protected override void ResetState()
        {
            // SortedInterstitials is cleared along with Interstitials and rebuilt when the next update
            // arrives.
            Interstitials.Clear();
            SortedInterstitials.Clear();
            _onUpdateInterstitialState();
        }

        public void RecordInterstitialView(string id, int msViewedFor, bool dismissed, AckHandler callback = null)
        {
            Lorsalio.Server.RecordInterstitialView req = new Lorsalio.Server.RecordInterstitialView() {
                id = id, msViewedFor = msViewedFor, dismissed = dismissed
            };
            GameServer4X.Send(req, callback);
        }

        public void OnInterstitialStateUpdated(UpdateInterstitialState updated)
        {
            for (int i = 0; i < updated.added.Count; i++)
            {
                var newInterstitial = updated.added[i];
                // A null from the indexer means the id isn't held yet, so a new Interstitial is
                // created. Otherwise the existing object is refreshed in place.
                if (Interstitials[newInterstitial.id] != null)
                {
                    Interstitials[newInterstitial.id].Refresh(newInterstitial);
                    Interstitials[newInterstitial.id].NetworkUpdateReceived();
                }
                else
                {
                    Interstitials[newInterstitial.id] = new Interstitial(newInterstitial);
                }
            }

            // Removals follow adds, so an id in both lists of one update is dropped.
            for(int i = 0; i < updated.removed.Count; i++)
            {
                Interstitials.Remove(updated.removed[i]);
            }

            SortedInterstitials = Interstitials.Values.ToList();
            // Comparing b against a gives descending order: priorities 1, 5, 3 become 5, 3, 1.
            SortedInterstitials.Sort((a, b) =>
                                {
                                    return b.Priority.CompareTo(a.Priority);
                                }
                            );

            _onUpdateInterstitialState();
        }
    }
}
