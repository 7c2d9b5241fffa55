#if HL4X
using Lorsalio.UI.Binding;
using MileRa;
using Lorsalio.Localisation;
using System.Collections.Generic;
#endif
namespace MileRa
{

    public class EventRewardView : ItemView<EventReward>
    {
        public readonly Bindable<List<ResourceAmount>> Rewards = new Bindable<List<ResourceAmount>>();
        public readonly Bindable<bool> IsLeaderboardReward = new Bindable<bool>();
        public readonly Bindable<bool> HasLeaderboardRange = new Bindable<bool>();
        public readonly Bindable<int> LowPosition = new Bindable<int>();
        public readonly Bindable<int> HighPosition = new Bindable<int>();
        public readonly Bindable<int> PointsThreshold = new Bindable<int>();
        public readonly Bindable<EventReward.MedalType> RewardMedalType = new Bindable<EventReward.MedalType>();
        public readonly Bindable<string> Title = new Bindable<string>();

        public override void Refresh()
        {
            base.Refresh();
            if (Item == null)
            {
                return;
            }

            Rewards.Value = Item.Rewards;
            IsLeaderboardReward.Value = Item.IsLeaderboardReward;
            LowPosition.Value = Item.LowPosition;
            HighPosition.Value = Item.HighPosition;
            PointsThreshold.Value = Item.PointsThreshold;

            HasLeaderboardRange.Value = Item.IsLeaderboardReward && Item.LowPosition != Item.HighPosition;

            RewardMedalType.Value = Item.RewardMedalType;

            RefreshTitle();
        }
        public void RefreshTitle()
        {
            if (Item.IsLeaderboardReward)
            {
                if (LowPosition.Value == HighPosition.Value)
                {
                    Title.Value = string.Format(
                        StringTable.GetString(Strings.EVENT_LEADERBOARD_RANK_SINGLE),
                        LowPosition.Value);
                }
                else
                {
                    Title.Value = string.Format(
                        StringTable.GetString(Strings.EVENT_LEADERBOARD_RANK_RANGE),
                        HighPosition.Value,
                        LowPosition.Value);
                }

            }
            else
            {
                switch (Item.RewardMedalType)
                {
                    case EventReward.MedalType.Bronze:
                        Title.Value = StringTable.GetString(Strings.EVENT_REWARD_BRONZE);
                        break;
                    case EventReward.MedalType.Silver:
                        Title.Value = StringTable.GetString(Strings.EVENT_REWARD_SILVER);
                        break;
                    case EventReward.MedalType.Gold:
                        Title.Value = StringTable.GetString(Strings.EVENT_REWARD_GOLD);
                        break;
                }
            }
        }
    }
}
