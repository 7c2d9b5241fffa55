namespace MileRa
{
    /// <summary>
    /// A ListView for <see cref="DailyRewardView"/>.
    /// </summary>
    public class DailyRewardListView : DynamicListView<DailyRewardView, DailyReward>
    {
        /// <summary>
        /// Whether to populate this ListView with <see cref="DailyRewardState"/>.
        /// </summary>
        public bool AutoPopulate = false;

        public void OnEnable()
        {
            // AutoPopulate is read on both enable and disable; changing it while enabled would
            // leave the handler attached or remove one never added.
            if (AutoPopulate)
            {
                DailyRewardState._onUpdateDailyRewards += OnRewardsUpdated;
                OnRewardsUpdated();
            }
        }

        public void OnDisable()
        {
            if (AutoPopulate)
            {
                DailyRewardState._onUpdateDailyRewards -= OnRewardsUpdated;
            }
        }

        /// <summary>
        /// Update this ListView with updated <see cref="DailyRewardState"/>.
        /// </summary>
        public void OnRewardsUpdated()
        {
            // Rebuilt from scratch so rewards no longer held by the state disappear.
            Items.Clear();

            foreach (var reward in DailyRewardState.Instance.Rewards.Values)
            {
                Items.Add(reward);
            }

            Refresh();
        }
    }
}
