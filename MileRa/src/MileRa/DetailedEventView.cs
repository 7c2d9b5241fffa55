/*
 * Extends the lightweight event view with reward data. On each refresh with an item set, it copies
 * the event's leaderboard and progress reward lists into bindables. It then picks the best medal
 * reward reached by the player and by the group, comparing the inherited progress values against
 * the gold, silver and bronze thresholds. GetLeaderboardRewardForRank reads the leaderboard list
 * stored by that refresh.
 */
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

namespace MileRa
{
    /// <summary>
    /// Detailed view for events.
    /// </summary>
    public class DetailedEventView : LightweightEventView
    {
        /// <summary>
        /// Filled by SetupRewards and searched by GetLeaderboardRewardForRank.
        /// </summary>
        public readonly Bindable<List<EventReward>> LeaderboardRewards = new Bindable<List<EventReward>>();
        public readonly Bindable<List<EventReward>> ProgressRewards = new Bindable<List<EventReward>>();
        /// <summary>
        /// Null when the player's progress is below the bronze threshold.
        /// </summary>
        public readonly Bindable<EventReward> PlayerHighestReward = new Bindable<EventReward>();
        public readonly Bindable<EventReward> GroupHighestReward = new Bindable<EventReward>();
        
        /// <summary>
        /// Attach to listen for updates.
        /// </summary>
        protected override void OnEnable()
        {
            base.OnEnable();
        }
        
        /// <summary>
        /// Removes the listeners.
        /// </summary>
        protected override void OnDisable()
        {
            base.OnDisable();
        }
        
        /// <summary>
        /// Once refreshed, update the data.
        /// </summary>
        public override void Refresh()
        {
            // Runs after the base refresh, so rewards are computed from whatever progress values
            // it has just set.
            base.Refresh();
            
            // With no item, every reward bindable keeps its previous value.
            if (Item == null)
            {
                return;
            }

            SetupRewards();
        }

        /// <summary>
        /// Opens the events rules pages.
        /// </summary>
        public void ShowEventDialog()
        {
            EventDetailsDialogParameters parameters = new EventDetailsDialogParameters();
            // Fetches the event from EventState by the item's id, so the dialog gets that state's
            // entry rather than this view's item.
            parameters.Event = MonoSingleton<EventState>.Instance.Events.TryGetWithDefault(Item.EventId);
            // The dialog opens on the rules tab.
            parameters.StartingTab = EventDetailsDialog.EventDetailTab.Rules;
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_event_details, parameters));
        }
        
        /// <summary>
        /// Returns the event leaderboard reward for the player's current rank.
        /// </summary>
        /// <param name="rank">The rank to get reward for.</param>
        /// <returns></returns>
        public EventReward GetLeaderboardRewardForRank(int rank)
        {
            // Rank 0 means the player is unranked, so there is no reward.
            if (rank == 0)
            {
                //player is not ranked
                return null;
            }
            
            // Brackets are checked in list order, and the first match wins.
            for (int i = 0; i < LeaderboardRewards.Value.Count; i++)
            {
                // HighPosition is the numerically smaller rank and the bounds are inclusive, so a
                // bracket 4..10 matches rank 7.
                if (rank >= LeaderboardRewards.Value[i].HighPosition && rank <= LeaderboardRewards.Value[i].LowPosition)
                {
                    return LeaderboardRewards.Value[i];
                }
            }
            
            return null;
        }

        /// <summary>
        /// Find the rewards for a player and group. Used on the progress tab.
        /// </summary>
        private void SetupRewards()
        {
            LeaderboardRewards.Value = Item.LeaderboardRewards;
            ProgressRewards.Value = Item.ProgressRewards;

            // Without participation data or progress rewards, both highest-reward bindables keep
            // their earlier values.
            if (Item.EventParticipationData != null && Item.ProgressRewards != null)
            {
                // Checks the highest tier first, so group progress 60 with gold 100 and silver 50
                // yields the silver reward. Find gives null if that medal has no reward.
                GroupHighestReward.Value = GroupProgress.Value >= GoldProgress.Value 
                        ? ProgressRewards.Value.Find(reward => reward.RewardMedalType == EventReward.MedalType.Gold) 
                        : GroupProgress.Value >= SilverProgress.Value
                            ? ProgressRewards.Value.Find(reward => reward.RewardMedalType == EventReward.MedalType.Silver) 
                            : GroupProgress.Value >= BronzeProgress.Value
                                ? ProgressRewards.Value.Find(reward => reward.RewardMedalType == EventReward.MedalType.Bronze) 
                                : null;

                PlayerHighestReward.Value = PlayerProgress.Value >= GoldProgress.Value 
                        ? ProgressRewards.Value.Find(reward => reward.RewardMedalType == EventReward.MedalType.Gold)
                        : PlayerProgress.Value >= SilverProgress.Value
                            ? ProgressRewards.Value.Find(reward => reward.RewardMedalType == EventReward.MedalType.Silver)
                            : PlayerProgress.Value >= BronzeProgress.Value
                                ? ProgressRewards.Value.Find(reward => reward.RewardMedalType == EventReward.MedalType.Bronze)
                                : null;
            }
        }
    }
}
