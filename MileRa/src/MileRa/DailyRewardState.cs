/*
 * Keeps the player's daily rewards keyed by reward type, merging server pushes while the component
 * is enabled, and sends claim requests. Both a merged update and a reset raise the static
 * _onUpdateDailyRewards event so listeners can re-read Rewards. A claim marks the reward as
 * claiming and busy until the server acknowledges it.
 */
using System;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
    public class DailyRewardState : ServerStateBase<DailyRewardState>
    {
        /// <summary>
        /// The code below treats a lookup of an absent reward type as null.
        /// </summary>
        public DictionaryWithDefault<DailyRewards, DailyReward> Rewards = new DictionaryWithDefault<DailyRewards, DailyReward>(EnumComparers.DailyRewardsComparer);

        public static event Action _onUpdateDailyRewards = () => { };

        void OnEnable()
        {
            GameServer4X._onUpdateDailyRewards += OnDailyRewardsUpdated;
        }

        void OnDisable()
        {
            GameServer4X._onUpdateDailyRewards -= OnDailyRewardsUpdated;
        }

        protected override void ResetState()
        {
            Rewards.Clear();
            _onUpdateDailyRewards();
        }

        public void ClaimReward(DailyRewards rewardType, Action<int> claimCompleteCallback = null)
        {
            Status = GameServer4X.Status.Requesting;

            // The reward object is captured so the acknowledgement resets the flags on this same
            // instance.
            var claimedReward = Rewards[rewardType];
            claimedReward.NetworkUpdateRequested();
            claimedReward.Claiming = true;
            // The acknowledgement runs on any status, and the raw status is passed through to the
            // caller's callback.
            GameServer4X.Send(new ClaimDailyReward() { rewardType = (int)rewardType }, (int messageId, int status) =>
            {
                Status = GameServer4X.Status.Idle;
                claimedReward.NetworkUpdateReceived();
                claimedReward.Claiming = false;

                if (claimCompleteCallback != null)
                    claimCompleteCallback(status);
            });
        }

        public void OnDailyRewardsUpdated(UpdateDailyRewards updated)
        {
            for (int i = 0; i < updated.rewards.Count; i++)
            {
                var updatedReward = updated.rewards[i];

                // Known types are refreshed in place so references held elsewhere stay current.
                // Unknown types get a new DailyReward.
                var reward = Rewards[(DailyRewards)updatedReward.rewardType];
                if (reward != null)
                {
                    reward.Refresh(updatedReward);
                    reward.NetworkUpdateReceived();
                }
                else
                {
                    Rewards[(DailyRewards)updatedReward.rewardType] = new DailyReward(updatedReward);
                }
            }

            // Removals run after additions, so a type listed in both ends up absent.
            for (int i = 0; i < updated.removedRewards.Count; i++)
            {
                Rewards.Remove((DailyRewards)updated.removedRewards[i]);
            }

            _onUpdateDailyRewards();
        }
    }
}
