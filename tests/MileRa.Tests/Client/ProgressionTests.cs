/*
 * Drives the client's progression pages end to end. Each test signs in or starts at the login page
 * through StandInClient, opens a page with DialogSystem or MenuSystem, and calls its public
 * methods. It then polls with StandInClient.Until until page values or PlayerState resources show
 * the server's answer. servers.Received records the requests the client sent, so a test checks
 * both what the player sees and how many requests went out, even where a claim is triggered twice.
 * The tests share singletons such as PlayerState.me and DialogSystem.Instance, so the xUnit
 * collection keeps them from running in parallel, and most tests close their pages before they
 * finish.
 */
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
        /// <summary>
        /// Creates a GameObject named after T, adds a T and sets its public Item property by
        /// reflection, so a single view can be driven without a list to spawn it; if T has no
        /// property named Item, GetProperty returns null and the SetValue call throws.
        /// </summary>
        static T View<T>(object item) where T : Component
        {
            var view = new GameObject(typeof(T).Name).AddComponent<T>();
            view.GetType().GetProperty("Item").SetValue(view, item);
            return view;
        }

        /// <summary>
        /// The row of the page's list that shows the item.
        /// </summary>
        static T Row<T>(Component page, object item) where T : Component
        {
            T row = null;
            // The assignment inside the lambda keeps the last match so it can be returned once
            // Until succeeds. Items are compared with == on object, which is reference equality,
            // so the item must be the very instance the page holds and not an equal copy.
            Assert.True(StandInClient.Until(() => (row = page.GetComponentsInChildren<T>().FirstOrDefault(v => v.GetType().GetProperty("Item").GetValue(v) == item)) != null), typeof(T).Name + " did not show");
            return row;
        }

        [Fact]
        public void QuestsDialogListsKingdomAndDailyQuestsAndAClaimedQuestPaysItsReward()
        {
            StandInServers servers = StandInClient.SignedIn();
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_quests));
            QuestPage page = StandInClient.WaitFor<QuestPage>();
            // Waiting for BetaQuest0002 shows that the quest list has loaded before the set is
            // switched.
            Assert.True(StandInClient.Until(() => page.Quests.Value.Any(q => q.QuestID == Quests.BetaQuest0002)));

            page.SelectSet(QuestSets.Daily);
            // OrderByDescending on a bool puts true first, so BetaQuest0003 leads and the assert
            // requires exactly these two daily quests, whatever order they arrive in.
            Assert.Equal(new[] { Quests.BetaQuest0003, Quests.BetaQuest0004 }, page.Quests.Value.Select(q => q.QuestID).OrderByDescending(q => q == Quests.BetaQuest0003));
            // The list view's rows must be bound to the same quests, in the page's own order.
            Assert.Equal(page.Quests.Value, page.GetComponentInChildren<QuestListView>().Views.Select(v => v.Item));
            long stone = PlayerState.me.GetResourceCurrentAmount(Resources.Stone);
            // The second call claims through the page's selected quest; the asserts below allow
            // these two calls to produce only one RequestClaimQuest and one payment.
            Row<QuestView>(page, page.Quests.Value.First(q => !q.Completed)).ClaimReward();
            Row<QuestView>(page, page.SelectedQuest.Value).ClaimReward();

            // The reward is checked only after BetaQuest0003 has left the list, so the claim has
            // been processed before stone is read.
            Assert.True(StandInClient.Until(() => !page.Quests.Value.Any(q => q.QuestID == Quests.BetaQuest0003)));
            // With 500 stone before the claim, the player must hold exactly 575 afterwards.
            Assert.Equal(stone + 75, PlayerState.me.GetResourceCurrentAmount(Resources.Stone));
            Assert.Single(servers.Received.OfType<Lorsalio.Server.RequestClaimQuest>());
            DialogSystem.Instance.CloseCurrentPage();
        }

        [Fact]
        public void EventsInterstitialShowsAtLoginAndIsRecordedAndTheEventsDialogListsEventsWhoseDetailsLoad()
        {
            // A new account: its interstitial has not been dismissed yet.
            StandInServers servers = StandInClient.AtLoginPage();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_register_page));
            RegisterPage register = StandInClient.WaitFor<RegisterPage>();
            // A new account is registered so that its interstitial has not yet been dismissed.
            StandInClient.Input(register, "m_userName").text = "herald";
            StandInClient.Input(register, "m_email").text = "herald@example.org";
            StandInClient.Input(register, "m_password").text = "trumpet";
            StandInClient.Input(register, "m_repeatPassword").text = "trumpet";
            register.AttemptRegister();
            LoginPage login = StandInClient.WaitFor<LoginPage>();
            // Only the password is typed on the login page; the username field keeps whatever that
            // page shows after registering.
            StandInClient.Input(login, "m_password").text = "trumpet";
            login.AttemptLogIn();
            StandInClient.ConnectFromLandingPage(false);
            EventDetailsDialog interstitial = StandInClient.WaitFor<EventDetailsDialog>();
            Assert.Equal("event-harvest", interstitial.Event.Value.EventId);
            // Details load after the dialog opens, so HasDetails is polled before ProgressRewards
            // is read.
            Assert.True(StandInClient.Until(() => interstitial.Event.Value.HasDetails));
            Assert.Equal(3, interstitial.Event.Value.ProgressRewards.Count);
            DialogSystem.Instance.CloseCurrentPage();
            // Closing the dialog must empty the interstitial queue and record a dismissed view.
            // The recorded id is interstitial-harvest, not the event id event-harvest.
            Assert.True(StandInClient.Until(() => InterstitialState.Instance.Interstitials.Count == 0));
            Assert.Contains(servers.Received, m => m is Lorsalio.Server.RecordInterstitialView view && view.id == "interstitial-harvest" && view.dismissed);

            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_events));
            EventDialog events = StandInClient.WaitFor<EventDialog>();
            // Single throws unless exactly one event is promoted; the next line only asserts that
            // a row shows it.
            Assert.Equal("event-harvest", events.PromotedEvents.Value.Single().EventId);
            Row<DetailedEventView>(events, events.PromotedEvents.Value.Single());
            // The promoted harvest event is kept out of Events, which must hold the tournament
            // alone.
            EventItem tournament = events.Events.Value.Single();
            Assert.Equal("event-tournament", tournament.EventId);

            // Opening the tournament from its row loads its details into that same EventItem
            // instance, which is then polled.
            Row<DetailedEventView>(events, tournament).ShowEventDialog();
            Assert.True(StandInClient.Until(() => tournament.HasDetails));
            Assert.Equal(new[] { 1, 4 }, tournament.LeaderboardRewards.Select(r => r.HighPosition));
            // The starting tab is read from the parameters of the page that is now open, which is
            // the details dialog.
            Assert.Equal(EventDetailsDialog.EventDetailTab.Rules, ((EventDetailsDialogParameters)DialogSystem.Instance.CurrentlyOpenPageData.parameters).StartingTab);
            // Both the events dialog and the details dialog are open, so all pages are closed.
            DialogSystem.Instance.CloseAllPages();
        }

        [Fact]
        public void GiftInboxListsTheGiftsAClaimedGiftOpensItsLootAndPaysAndExpiredGiftsAreDiscarded()
        {
            StandInServers servers = StandInClient.SignedIn();
            // The inbox is created directly rather than through DialogSystem, and OnShow(null)
            // starts its load.
            var inbox = new GameObject("GiftInbox").AddComponent<GiftInboxPage>();
            inbox.OnShow(null);
            // gift-old is the gift discarded later, so its arrival shows that the list has loaded.
            Assert.True(StandInClient.Until(() => inbox.CurrentPageGifts.Value.Any(g => g.Id == "gift-old")));
            Gift supplies = inbox.CurrentPageGifts.Value.Single(g => g.Id == "gift-supplies");
            // The view is bound to the inbox's own Gift instance, so its claim acts on the gift
            // the inbox lists.
            var view = View<GiftView>(supplies);

            view.ShowFullGiftContentsDialog();
            // Assert.Same requires the dialog to show that instance, not a copy.
            Assert.Same(supplies, StandInClient.WaitFor<SingleGiftDialog>().Gift.Value);
            long stone = PlayerState.me.GetResourceCurrentAmount(Resources.Stone);
            // Claiming twice must still pay once and send one ClaimGift: 1000 stone becomes 1300,
            // not 1600.
            view.ClaimGift();
            view.ClaimGift();
            Assert.True(StandInClient.Until(() => !inbox.CurrentPageGifts.Value.Contains(supplies)));
            Assert.Equal(stone + 300, PlayerState.me.GetResourceCurrentAmount(Resources.Stone));
            Assert.Single(servers.Received.OfType<Lorsalio.Server.ClaimGift>());

            // This GiftListView is never linked to the inbox, yet the inbox's list must lose
            // gift-old, and gift-welcome must survive the discard.
            new GameObject("GiftList").AddComponent<GiftListView>().DiscardExpired();
            Assert.True(StandInClient.Until(() => !inbox.CurrentPageGifts.Value.Any(g => g.Id == "gift-old")));
            Assert.Contains(inbox.CurrentPageGifts.Value, g => g.Id == "gift-welcome");
            DialogSystem.Instance.CloseAllPages();
        }

        [Fact]
        public void ArenaListsCampaignsAndContestsAContestEnteredWithTheArenaSquadPlaysItsBattleAndItsLootIsClaimed()
        {
            StandInServers servers = StandInClient.SignedIn();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_arena_campaign_select));
            ArenaCampaignPage campaigns = StandInClient.WaitFor<ArenaCampaignPage>();
            // Campaigns stays null until they load, so it is polled before the IDs are compared.
            Assert.True(StandInClient.Until(() => campaigns.Campaigns.Value != null));
            Assert.Equal(new[] { "campaign-plains", "campaign-peaks" }, campaigns.Campaigns.Value.Select(c => c.ID));

            // Index 1 is campaign-peaks, whose contests are opened.
            Row<ArenaCampaignView>(campaigns, campaigns.Campaigns.Value[1]).ShowCampaignContests();
            ArenaCampaignContestsPage contests = StandInClient.WaitFor<ArenaCampaignContestsPage>();
            Assert.True(StandInClient.Until(() => contests.IsReady.Value));
            Assert.Equal(new[] { "contest-sentries", "contest-drake" }, contests.Contests.Value.Select(c => c.ID));
            // contest-sentries is already won, and contest-drake is enterable and preselected.
            Assert.True(contests.Contests.Value[0].HasWon);
            Assert.True(contests.Contests.Value[1].CanEnter);
            Assert.Equal("contest-drake", contests.SelectedContest.Value.ID);
            // Opening the unit screen sets ArenaState's squad to squad-arena; going back needs a
            // fresh wait for the contests page to be current and ready.
            contests.ShowUnitScreen();
            Assert.Equal("squad-arena", ArenaState.Instance.SquadId);
            MenuSystem.Instance.MoveToPreviousPage();
            Assert.True(StandInClient.Until(() => MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_arena_contests && contests.IsReady.Value));

            Row<ArenaContestView>(contests, contests.Contests.Value[1]).SelectCampaignContest(true);
            contests.EnterContest();
            BattlePage battle = StandInClient.WaitFor<BattlePage>();
            // The battle is read only once it is marked as an arena battle and the global spinner
            // is hidden.
            Assert.True(StandInClient.Until(() => battle.IsArenaBattle.Value && !GlobalSpinner.Instance.SpinnerGroup.activeSelf));
            Assert.True(battle.AttackerWon.Value);
            // Single requires exactly one EnterArenaCampaign, carrying the squad set on the unit
            // screen.
            Assert.Equal("squad-arena", servers.Received.OfType<Lorsalio.Server.EnterArenaCampaign>().Single().squadId);
            battle.OnClosePressed();
            Assert.True(StandInClient.Until(() => MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_arena_contests && contests.IsReady.Value));
            // The contest is read again at index 1 once the page is ready, rather than reusing an
            // entry read before the battle.
            ArenaContest drake = contests.Contests.Value[1];
            Assert.True(drake.HasWon && !drake.HasClaimedLoot);

            long stone = PlayerState.me.GetResourceCurrentAmount(Resources.Stone);
            Row<ArenaContestView>(contests, drake).CollectCampaignContestReward();
            // Claiming is confirmed from ArenaState itself: two contests, the second with its loot
            // claimed.
            Assert.True(StandInClient.Until(() => ArenaState.Instance.GetContests().Count == 2 && ArenaState.Instance.GetContests()[1].HasClaimedLoot));
            // Collecting the drake's loot pays 2000 stone, so 100 becomes 2100.
            Assert.Equal(stone + 2000, PlayerState.me.GetResourceCurrentAmount(Resources.Stone));
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_city_map));
        }

        [Fact]
        public void AllianceMonumentShowsItsStateTakesADonationRisesWhenItsTierIsPaidListsItsDonationsAndIsSharedByItsMembersAndAResidencesCrystalsAreCollected()
        {
            StandInServers servers = StandInClient.SignedIn();
            // An alliance is created only if the player has none; the callback's success flag is
            // polled together with PlayerState.me.Alliance.
            bool created = false, left = false;
            if (PlayerState.me.Alliance == null)
            {
                AllianceState.Instance.CreateAlliance("Stonemasons", PlayerState.me.PlayerId, success => created = success);
                Assert.True(StandInClient.Until(() => created && PlayerState.me.Alliance != null));
            }
            // The alliance's new monument has no donations yet.
            Assert.Equal(1, MonumentState.Instance.Monument.Level);
            Assert.Equal(0, MonumentState.Instance.Monument.ResourceTotals[Resources.Stone]);

            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_alliance_info, new AlliancePageParameters(PlayerState.me.Alliance)));
            StandInClient.WaitFor<AllianceMenu>().ShowMonumentDonation();
            DonateMonumentView donate = StandInClient.WaitFor<DonateMonumentView>();
            Assert.Same(MonumentState.Instance.Monument, donate.Monument);
            long stone = PlayerState.me.GetResourceCurrentAmount(Resources.Stone);
            // At level 1 the donate view asks for 1000 stone.
            Assert.Equal(1000, donate.NeededAmountResources[Resources.Stone].Value);
            // The first InitiateUpgrade sends InitiateUpgradeMonument and leaves the donate dialog
            // open for the donation.
            donate.InitiateUpgrade();
            Assert.True(StandInClient.Until(() => servers.Received.OfType<Lorsalio.Server.InitiateUpgradeMonument>().Any()));
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_monument_donate));
            // A setting of 1f for each resource yields the amounts asserted below: 1000 stone,
            // matching the needed amount, and 500 iron.
            donate.SetDonationAmountStone(1f);
            donate.SetDonationAmountIron(1f);
            donate.Donate();
            Assert.True(StandInClient.Until(() => MonumentState.Instance.Monument.ResourceTotals[Resources.Stone] == 1000));
            Assert.Equal(stone - 1000, PlayerState.me.GetResourceCurrentAmount(Resources.Stone));
            // One DonateToMonument carries both resources, stone before iron, with amounts paired
            // by position.
            Assert.Equal(new[] { (int)Resources.Stone, (int)Resources.Iron }, servers.Received.OfType<Lorsalio.Server.DonateToMonument>().Single().resources.Select(r => r.type));
            Assert.Equal(new[] { 1000L, 500L }, servers.Received.OfType<Lorsalio.Server.DonateToMonument>().Single().resources.Select(r => r.amount));
            // The donate dialog must have closed after the donation.
            Assert.NotEqual(GuiPageIdentifier.s_dialog_monument_donate, DialogSystem.Instance.CurrentlyOpenPage);

            // With the tier paid, InitiateUpgrade raises the monument to level 2 and resets its
            // stone total to 0.
            donate.InitiateUpgrade();
            Assert.True(StandInClient.Until(() => MonumentState.Instance.Monument.Level == 2));
            Assert.Equal(0, MonumentState.Instance.Monument.ResourceTotals[Resources.Stone]);

            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_monument_donations));
            MonumentDonationsView records = StandInClient.WaitFor<MonumentDonationsView>();
            Assert.True(StandInClient.Until(() => !records.Loading.Value));
            // The single donation call with two resources counts as exactly one record, made by
            // the player.
            Assert.Equal(1, records.NumberOfResults.Value);
            Assert.Equal(PlayerState.me.PlayerId, records.DonationsList.Value[0].PlayerId);
            DialogSystem.Instance.CloseCurrentPage();

            // A member who joins shares the alliance's monument: its donation reaches the player.
            using (OtherPlayer other = OtherPlayer.SignIn(servers, "monument-" + System.Guid.NewGuid()))
            {
                // Send must return 0 for the join; instantJoin lets the member join without
                // waiting.
                Assert.Equal(0, other.Send(new Lorsalio.Server.RequestJoinAlliance { allianceId = PlayerState.me.AllianceId, instantJoin = true }));
                // The iron baseline is read here, so the check does not depend on what the
                // level-up left in iron.
                long iron = MonumentState.Instance.Monument.ResourceTotals[Resources.Iron];
                Assert.Equal(0, other.Send(new Lorsalio.Server.DonateToMonument { resources = { new Lorsalio.Server.ResourceAmount { type = (int)Resources.Iron, amount = 100 } } }));
                Assert.True(StandInClient.Until(() => MonumentState.Instance.Monument.ResourceTotals[Resources.Iron] == iron + 100));
                // The joining member must also receive the monument update with level 2 and the
                // new iron total.
                other.WaitFor<Lorsalio.Server.AllianceMonumentUpdate>(m => m.level == 2 && m.resourceTotals.Exists(r => r.type == (int)Resources.Iron && r.amount == iron + 100));
                // The member leaves before being disposed, and then the player leaves as well, so
                // the next join starts outside any alliance.
                other.Send(new Lorsalio.Server.LeaveAlliance { allianceId = PlayerState.me.AllianceId });
            }
            AllianceState.Instance.LeaveAlliance(PlayerState.me.AllianceId, success => left = success);
            Assert.True(StandInClient.Until(() => left));

            // A member who joins Iron Wolves is sent its monument, made by its leader, and finds its members'
            // donations, none of their own.
            bool joined = false;
            AllianceState.Instance.RequestJoinAlliance("alliance-iron-wolves", null, true, success => joined = success);
            Assert.True(StandInClient.Until(() => joined && PlayerState.me.AllianceId == "alliance-iron-wolves"));
            // Waiting for a monument created by someone else shows that Iron Wolves' monument has
            // replaced the player's own.
            Assert.True(StandInClient.Until(() => MonumentState.Instance.Monument.CreatedByPlayerId != PlayerState.me.PlayerId));
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_monument_donations));
            records = StandInClient.WaitFor<MonumentDonationsView>();
            Assert.True(StandInClient.Until(() => !records.Loading.Value && records.NumberOfResults.Value > 0));
            Assert.DoesNotContain(records.DonationsList.Value, r => r.PlayerId == PlayerState.me.PlayerId);
            DialogSystem.Instance.CloseCurrentPage();
            // left is still true from the first leave; without this reset the next Until would
            // pass at once.
            left = false;
            AllianceState.Instance.LeaveAlliance(PlayerState.me.AllianceId, success => left = success);
            Assert.True(StandInClient.Until(() => left));

            // The residence's crystals are collected by a tap on its alert.
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_city_map));
            CityTile residence = null;
            // FindTile is polled because the city map's tiles may not exist yet when the page
            // opens.
            Assert.True(StandInClient.Until(() => (residence = StandInClient.WaitFor<CityMapView>().FindTile(Entities.Residence)) != null));
            CrystalAlert crystals = null;
            Assert.True(StandInClient.Until(() => (crystals = residence.GetComponentInChildren<CrystalAlert>()) != null && crystals.CanCollect.Value));
            long tickets = PlayerState.me.GetResourceCurrentAmount(Resources.CrystalTickets);
            // Tapping the alert collects the crystals: with 40 tickets before, the balance must
            // reach 61, and the request must estimate 21.
            residence.GetComponentInChildren<TileAlert>().OnSelected();
            Assert.True(StandInClient.Until(() => PlayerState.me.GetResourceCurrentAmount(Resources.CrystalTickets) == tickets + 21));
            Assert.Equal(21, servers.Received.OfType<Lorsalio.Server.CollectCrystals>().Single().estimatedCrystals);
        }

        [Fact]
        public void DailyRewardDialogShowsTheRewardAndTodaysRewardIsClaimed()
        {
            StandInClient.SignedIn();
            // Both daily rewards must have loaded before the dialog is opened for the city reward.
            Assert.True(StandInClient.Until(() => DailyRewardState.Instance.Rewards.Count == 2));
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_daily_reward, new DailyRewardDialogParameters { RewardType = DailyRewards.CityReward }));
            DailyRewardDialog dialog = StandInClient.WaitFor<DailyRewardDialog>();
            Assert.True(dialog.Reward.Value.CanCollect);

            Row<DailyRewardView>(dialog, dialog.Reward.Value).ClaimReward();

            // Claiming closes the dialog, after which today's city reward can no longer be
            // collected.
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage != GuiPageIdentifier.s_dialog_daily_reward));
            Assert.False(DailyRewardState.Instance.Rewards[DailyRewards.CityReward].CanCollect);
        }
    }
}
