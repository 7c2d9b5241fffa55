using System.Linq;
using Lorsalio.UI;
using MileRa.StandIn;
using UnityEngine;
using Xunit;

namespace MileRa.Tests.Client
{
    /// <summary>
    /// Quests, gifts, daily rewards, events, the arena, monuments and the tutorial, driven through
    /// their pages against the stand-in servers.
    /// </summary>
    [Collection("Unity player")]
    public class ProgressionTests
    {
        static T View<T>(object item) where T : Component
        {
            var view = new GameObject(typeof(T).Name).AddComponent<T>();
            view.GetType().GetProperty("Item").SetValue(view, item);
            return view;
        }

        [Fact]
        public void QuestsDialogListsKingdomAndDailyQuestsAndAClaimedQuestPaysItsReward()
        {
            StandInServers servers = StandInClient.SignedIn();
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_quests));
            QuestPage page = StandInClient.WaitFor<QuestPage>();
            Assert.True(StandInClient.Until(() => page.Quests.Value.Any(q => q.QuestID == Quests.BetaQuest0002)));

            page.SelectSet(QuestSets.Daily);
            Assert.Equal(new[] { Quests.BetaQuest0003, Quests.BetaQuest0004 }, page.Quests.Value.Select(q => q.QuestID).OrderByDescending(q => q == Quests.BetaQuest0003));
            long wood = PlayerState.me.GetResourceCurrentAmount(Resources.Wood);
            View<QuestView>(page.Quests.Value.First(q => !q.Completed)).ClaimReward();
            QuestView completed = View<QuestView>(page.SelectedQuest.Value);
            completed.Refresh();
            completed.ClaimReward();

            Assert.True(StandInClient.Until(() => !page.Quests.Value.Any(q => q.QuestID == Quests.BetaQuest0003)));
            Assert.Equal(wood + 75, PlayerState.me.GetResourceCurrentAmount(Resources.Wood));
            Assert.Single(servers.Received.OfType<Lorsalio.Server.RequestClaimQuest>());
            DialogSystem.Instance.CloseCurrentPage();
        }

        [Fact]
        public void DailyRewardDialogShowsTheRewardAndTodaysRewardIsClaimed()
        {
            StandInClient.SignedIn();
            Assert.True(StandInClient.Until(() => DailyRewardState.Instance.Rewards.Count == 2));
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_daily_reward, new DailyRewardDialogParameters { RewardType = DailyRewards.CityReward }));
            DailyRewardDialog dialog = StandInClient.WaitFor<DailyRewardDialog>();
            Assert.True(dialog.Reward.Value.CanCollect);

            View<DailyRewardView>(dialog.Reward.Value).ClaimReward();

            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage != GuiPageIdentifier.s_dialog_daily_reward));
            Assert.False(DailyRewardState.Instance.Rewards[DailyRewards.CityReward].CanCollect);
        }
    }
}
