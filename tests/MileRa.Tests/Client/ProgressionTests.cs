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
            long stone = PlayerState.me.GetResourceCurrentAmount(Resources.Stone);
            View<QuestView>(page.Quests.Value.First(q => !q.Completed)).ClaimReward();
            QuestView completed = View<QuestView>(page.SelectedQuest.Value);
            completed.Refresh();
            completed.ClaimReward();

            Assert.True(StandInClient.Until(() => !page.Quests.Value.Any(q => q.QuestID == Quests.BetaQuest0003)));
            Assert.Equal(stone + 75, PlayerState.me.GetResourceCurrentAmount(Resources.Stone));
            Assert.Single(servers.Received.OfType<Lorsalio.Server.RequestClaimQuest>());
            DialogSystem.Instance.CloseCurrentPage();
        }

        [Fact]
        public void EventsInterstitialShowsAtLoginAndIsRecordedAndTheEventsDialogListsEventsWhoseDetailsLoad()
        {
            StandInServers servers = StandInClient.AtLoginPage();
            StandInClient.SignInAsGuest();
            EventDetailsDialog interstitial = StandInClient.WaitFor<EventDetailsDialog>();
            Assert.Equal("event-harvest", interstitial.Event.Value.EventId);
            Assert.True(StandInClient.Until(() => interstitial.Event.Value.HasDetails));
            Assert.Equal(3, interstitial.Event.Value.ProgressRewards.Count);
            DialogSystem.Instance.CloseCurrentPage();
            Assert.True(StandInClient.Until(() => servers.Received.OfType<Lorsalio.Server.RecordInterstitialView>().Any(r => r.id == "interstitial-harvest" && r.dismissed)));

            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_events));
            EventDialog events = StandInClient.WaitFor<EventDialog>();
            Assert.Equal("event-harvest", events.PromotedEvents.Value.Single().EventId);
            EventItem tournament = events.Events.Value.Single();
            Assert.Equal("event-tournament", tournament.EventId);

            View<DetailedEventView>(tournament).ShowEventDialog();
            Assert.True(StandInClient.Until(() => tournament.HasDetails));
            Assert.Equal(new[] { 1, 4 }, tournament.LeaderboardRewards.Select(r => r.HighPosition));
            Assert.Equal(EventDetailsDialog.EventDetailTab.Rules, ((EventDetailsDialogParameters)DialogSystem.Instance.CurrentlyOpenPageData.parameters).StartingTab);
            DialogSystem.Instance.CloseAllPages();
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
