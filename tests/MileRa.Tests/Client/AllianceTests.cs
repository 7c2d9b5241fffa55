using System;
using System.Linq;
using Lorsalio.ChatServer;
using Lorsalio.Server;
using Lorsalio.UI;
using MileRa.StandIn;
using UnityEngine;
using Xunit;

using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa.Tests.Client
{
    /// <summary>
    /// The alliance group against the stand-in: alliances, help, trade and donations, the
    /// leaderboard, player profiles, the chat pages and the account and settings pages.
    /// </summary>
    [Collection("Unity player")]
    public class AllianceTests
    {
        [Fact]
        public void ACreatedAllianceHasThePlayerAsLeaderAndTakesInAnotherPlayerWhoAsksToJoinAndGetsARank()
        {
            // The returned servers are needed later to sign in a second player and to inspect what
            // the servers received.
            StandInServers servers = StandInClient.SignedIn();
            // The player must be in no alliance so that the menu lists alliances and creating a
            // new one is allowed.
            LeaveAlliance();
            AllianceMenu menu = OpenAllianceMenu();
            // The list must hold exactly these two ids; the keys are sorted before comparing
            // because the dictionary's order is not fixed.
            Assert.True(StandInClient.Until(() => menu.listAlliances.Value.Keys.OrderBy(k => k).SequenceEqual(new[] { "alliance-iron-wolves", "alliance-river-guild" })));

            // The text is set on the input directly and SearchAlliances is then called by hand; a
            // query that matches nothing must end the search with the no-results flag set and the
            // list empty.
            StandInClient.Input(menu, "searchInput").text = "Nobody";
            menu.SearchAlliances();
            Assert.True(StandInClient.Until(() => !menu.Searching.Value && menu.NoAlliancesFound.Value));
            Assert.Empty(menu.listAlliances.Value);
            // A partial query must return exactly one alliance and clear the no-results flag that
            // the previous search set.
            StandInClient.Input(menu, "searchInput").text = "river";
            menu.SearchAlliances();
            Assert.True(StandInClient.Until(() => !menu.Searching.Value && menu.listAlliances.Value.ContainsKey("alliance-river-guild")));
            Assert.False(menu.NoAlliancesFound.Value);
            Assert.Single(menu.listAlliances.Value);

            menu.ShowCreateAlliance();
            AllianceCreateDialog create = StandInClient.WaitFor<AllianceCreateDialog>();
            // Setting the text does not raise the input's change event, so OnInputValueChanged is
            // called by hand. The two-letter name must leave CreateAlliance unavailable.
            create.AllianceName.text = "Ow";
            create.OnInputValueChanged(create.AllianceName.text);
            Assert.False(create.CanCreate.Value);
            // With a longer name, CreateAlliance opens a confirmation, and Confirm presses its OK
            // button to send the request.
            create.AllianceName.text = "Night Owls";
            create.OnInputValueChanged(create.AllianceName.text);
            create.CreateAlliance();
            Confirm();
            // Once the alliance arrives, this player must be its leader; its id is kept so the
            // second player can ask to join it.
            Assert.True(StandInClient.Until(() => menu.IsInAnAlliance.Value && menu.Alliance.Value != null));
            Assert.Equal("Night Owls", menu.Alliance.Value.AllianceDefinition.allianceName);
            Assert.Equal(PlayerState.me.PlayerId, menu.Alliance.Value.Leader.playerId);
            string allianceId = PlayerState.me.AllianceId;

            // Opening another alliance while already in one must offer a merge rather than a join.
            // The expected text is built from the same localised string with the alliance's name
            // as its parameter. The dialog is then closed without OK, so no merge is sent.
            AllianceView river = new GameObject("alliance").AddComponent<AllianceView>();
            river.SetDefinition(FetchAlliance("alliance-river-guild"));
            river.OpenJoinDialog();
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_confirmation));
            OptionallyLocalisedString merge = new OptionallyLocalisedString(Strings.ALLIANCE_MERGE_REQUEST_CONFIRM);
            merge.AddParameter("River Guild");
            Assert.Equal(merge.ToString(), StandInClient.WaitFor<ConfirmationDialog>().Info.Value);
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_confirmation);

            // Each run uses a fresh Guid so the second player's id is new. The using block
            // disposes the player even when an assertion fails.
            using (OtherPlayer other = OtherPlayer.SignIn(servers, "alliance-" + Guid.NewGuid()))
            {
                // Send's result must be 0; the request must reach the leader's client with its
                // message text unchanged.
                Assert.Equal(0, other.Send(new RequestJoinAlliance { allianceId = allianceId, message = "Room for one more?" }));
                Assert.True(StandInClient.Until(() => menu.Alliance.Value.GetRequest(other.PlayerId) != null));
                Assert.Equal("Room for one more?", menu.Alliance.Value.GetRequest(other.PlayerId).requestText);

                // The request row only exists on the Requests sub-page. Row waits for the row that
                // belongs to the second player.
                menu.SetPage(AllianceMenu.AllianceSubPages.Requests);
                AllianceMemberRequestView request = Row<AllianceMemberRequestView>(r => r.Item.player.playerId == other.PlayerId);
                bool accepted = false;
                request.AcceptRequest(success => accepted = success);
                // Accepting must move the player from the requests to the members: two members,
                // the leader and the new one. The new member's own client must also be told it
                // belongs to exactly this one alliance.
                Assert.True(StandInClient.Until(() => accepted && menu.Alliance.Value.GetMember(other.PlayerId) != null));
                Assert.Null(menu.Alliance.Value.GetRequest(other.PlayerId));
                Assert.Equal(2, menu.Alliance.Value.NoOfMembers);
                Assert.True(StandInClient.Until(() => other.Received.OfType<PlayerAllianceResult>().Any(r => r.alliances.Count == 1 && r.alliances[0].allianceId == allianceId)));

                menu.SetPage(AllianceMenu.AllianceSubPages.Members);
                AllianceMemberView member = Row<AllianceMemberView>(m => m.Item.player.playerId == other.PlayerId);
                member.OpenMemberLevelSelector();
                AllianceRankAssignDialog rank = StandInClient.WaitFor<AllianceRankAssignDialog>();
                // CurrentSelection is the index of Officer1 within the levels the dialog offers,
                // not the enum value itself; ConfirmSelection then asks for a confirmation.
                rank.CurrentSelection = rank.AvailableMemberLevels.Value.IndexOf(AllianceMemberLevels.Officer1);
                rank.ConfirmSelection();
                Confirm();
                // The member's level is stored as an int, so the enum is cast before comparing.
                Assert.True(StandInClient.Until(() => menu.Alliance.Value.GetMember(other.PlayerId).memberLevel == (int)AllianceMemberLevels.Officer1));
            }
        }

        [Fact]
        public void AllianceMembersHelpTradeAndDonateAndAMemberIsRemovedBeforeTheLeaderLeaves()
        {
            // Leaving first makes JoinAlliance always create a new alliance led by this player.
            // The leader-leave check at the end of the test depends on that.
            StandInServers servers = StandInClient.SignedIn();
            LeaveAlliance();
            JoinAlliance();
            // This object is kept and polled through the whole test, so every later check relies
            // on the client updating it in place.
            AllianceData alliance = PlayerState.me.Alliance;
            using (OtherPlayer other = OtherPlayer.SignIn(servers, "help-" + Guid.NewGuid()))
            {
                // The other player's starting wood comes from its first resource update. It is the
                // baseline for checking what the donation adds.
                long otherWood = other.WaitFor<UpdatePlayerResources>().resources.First(r => r.type == (int)Resources.Wood).amount;
                // With instantJoin the other player becomes a member without the leader having to
                // accept.
                Assert.Equal(0, other.Send(new RequestJoinAlliance { allianceId = alliance.AllianceDefinition.allianceId, instantJoin = true }));
                Assert.True(StandInClient.Until(() => alliance.GetMember(other.PlayerId) != null));

                // A help request needs a running upgrade, so one is started on the castle. The
                // lambda re-reads the castle on each poll, so the entity found once an upgrade
                // exists is the one kept.
                EntityState.Instance.RequestEntityUpgrade(EntityState.Instance.EntitiesByType[Entities.Castle]);
                Entity castle = null;
                Assert.True(StandInClient.Until(() => (castle = EntityState.Instance.EntitiesByType[Entities.Castle]).Upgrades.Count > 0));
                MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_city_map));
                CityTile castleTile = null;
                // The tile is looked up inside the poll because the city map may not have built
                // its tiles when the page first opens.
                Assert.True(StandInClient.Until(() => (castleTile = StandInClient.WaitFor<CityMapView>().FindTile(Entities.Castle)) != null));
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_city_building_info, new CityBuildingInfoDialogParameters { m_tile = castleTile }));
                BuildingView building = StandInClient.WaitFor<CityBuildingInfoDialog>().GetComponent<BuildingView>();
                // RequestHelp must not run before the dialog's view is bound to the castle entity.
                Assert.True(StandInClient.Until(() => building.Item == castle));
                building.RequestHelp();
                // The check waits both for the request to appear and for the castle to stop being
                // busy on the network, so the help round trip has finished.
                Assert.True(StandInClient.Until(() => alliance.AllianceDefinition.helpRequests.Any(h => h.playerId == PlayerState.me.PlayerId) && !castle.NetworkBusy.Value));
                AllianceHelpRequest help = alliance.AllianceDefinition.helpRequests.First(h => h.playerId == PlayerState.me.PlayerId);
                // The help request must carry the level of the upgrade in progress.
                Assert.Equal(castle.Upgrades[0].Level, help.level);
                // The contribution is sent from the other player by the request's id, and that
                // player's id must then appear among its contributors.
                Assert.Equal(0, other.Send(new RequestAllianceHelpContribution { helpId = help.id }));
                Assert.True(StandInClient.Until(() => alliance.AllianceDefinition.helpRequests.First(h => h.id == help.id).contributors.Contains(other.PlayerId)));
                DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_city_building_info);

                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_trade_request));
                RequestTradeResourcesDialog trade = StandInClient.WaitFor<RequestTradeResourcesDialog>();
                // The toggle is switched directly, so OnToggleChanged is called by hand before
                // sending. Sending must close the dialog and leave iron as the only resource this
                // member requested.
                StandInClient.Input<UnityEngine.UI.Toggle>(trade, "ironToggle").isOn = true;
                trade.OnToggleChanged();
                trade.SendRequest();
                Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage != GuiPageIdentifier.s_dialog_trade_request));
                Assert.True(StandInClient.Until(() => alliance.GetMember(PlayerState.me.PlayerId).requestedResources.SequenceEqual(new[] { (int)Resources.Iron })));
                // The other member must also receive an alliance update that shows the iron
                // request.
                other.WaitFor<AllianceResult>(r => r.alliance.members.Any(m => m.player.playerId == PlayerState.me.PlayerId && m.requestedResources.Contains((int)Resources.Iron)));

                // The other player's definition is loaded first, so the donate dialog has a player
                // to show.
                PlayerState.Instance.RequestPlayerDefinition(other.PlayerId);
                Assert.True(StandInClient.Until(() => PlayerState.GetPlayer(other.PlayerId) != null));
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_player_donate, new PlayerDonateDialogParameters(other.PlayerId)));
                PlayerDonateDialog donate = StandInClient.WaitFor<PlayerDonateDialog>();
                // The slider is set to 0.1 of its range. Given and received are read as the dialog
                // computes them; they may differ, but both must be positive.
                int wood = PlayerState.me.GetResourceCurrentAmount(Resources.Wood);
                donate.SetDonationAmountWood(0.1f);
                long given = donate.DonationAmount[Resources.Wood].Value, received = donate.ReceivedAmount[Resources.Wood].Value;
                Assert.True(given > 0 && received > 0);
                donate.Donate();
                Assert.True(StandInClient.Until(() => !donate.Sending.Value));
                // The donor must lose exactly the amount given: with 500 wood and 40 given, the
                // check waits for 460. The other player's wood must rise by the amount received,
                // counted from the baseline.
                Assert.True(StandInClient.Until(() => PlayerState.me.GetResourceCurrentAmount(Resources.Wood) == wood - given));
                other.WaitFor<UpdatePlayerResources>(r => r.resources.Any(a => a.type == (int)Resources.Wood && a.amount == otherWood + received));

                AllianceMenu menu = OpenAllianceMenu();
                AllianceView leave = menu.GetComponent<AllianceView>();
                leave.LeaveAlliance();
                // While another member remains, a leader who tries to leave gets only an error
                // dialog, and the alliance is unchanged.
                Assert.Equal(new OptionallyLocalisedString(Strings.ALLIANCE_LEADER_LEAVE_ERROR).ToString(), CloseInfo().InfoText.Value);
                menu.SetPage(AllianceMenu.AllianceSubPages.Members);
                // Kicking the other member needs a confirmation; the member's own client must then
                // see itself in no alliance.
                Row<AllianceMemberView>(m => m.Item.player.playerId == other.PlayerId).KickMember();
                Confirm();
                Assert.True(StandInClient.Until(() => alliance.GetMember(other.PlayerId) == null));
                other.WaitFor<PlayerAllianceResult>(r => r.alliances.Count == 0);
                // Once the leader is the only member, leaving goes through after the confirmation.
                leave.LeaveAlliance();
                Confirm();
                Assert.True(StandInClient.Until(() => PlayerState.me.Alliance == null));
            }
        }

        [Fact]
        public void TheLeaderboardListsThePlayersAndAlliancesByPowerAndScrollingFetchesTheNextPage()
        {
            StandInServers servers = StandInClient.SignedIn();
            // The alliance-member table only has rows when the player is in an alliance, so
            // membership is ensured first.
            JoinAlliance();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_leaderboard));
            LeaderboardPage board = StandInClient.WaitFor<LeaderboardPage>();

            // Each table shows one page of three rows; both tables are waited for, since they load
            // separately.
            Assert.True(StandInClient.Until(() => Rows<PlayerPowerRankingView>(board.playerTableContainer).Length == 3 && Rows<AlliancePowerRankingView>(board.allianceTableContainer).Length == 3));
            PlayerPowerRankingEntry[] players = Rows<PlayerPowerRankingView>(board.playerTableContainer).Select(r => r.Item).ToArray();
            // The first page holds ranks 1 to 3 in order. The top player's alliance is also the
            // top alliance, and its leader is that same player.
            Assert.Equal(new[] { 1, 2, 3 }, players.Select(p => p.rank));
            Assert.Equal(new[] { "Aldric", "Brenna", "Corin" }, players.Select(p => p.playerName));
            Assert.Equal("Iron Wolves", players[0].allianceName);
            AlliancePowerRankingEntry[] alliances = Rows<AlliancePowerRankingView>(board.allianceTableContainer).Select(r => r.Item).ToArray();
            // Only the first two alliance entries are checked by name.
            Assert.Equal(new[] { "Iron Wolves", "River Guild" }, alliances.Take(2).Select(a => a.allianceName));
            Assert.Equal(1350, alliances[0].power.total);
            Assert.Equal("Aldric", alliances[0].allianceLeaderName);
            // The member table must list this player in its own alliance's ranking.
            Assert.True(StandInClient.Until(() => Rows<AllianceMemberRankingView>(board.allianceMemberTableContainer).Any(r => r.Item.playerId == PlayerState.me.PlayerId)));
            // The three ranking requests are sent straight to the game server, each asking for a
            // page of three, as the board's own requests do.
            foreach (Lorsalio.Websocket.IProtocolBufferData request in new Lorsalio.Websocket.IProtocolBufferData[]
            {
                new RequestPlayerPowerRanking { rankCount = 3 },
                new RequestAlliancePowerRanking { rankCount = 3 },
                new RequestAllianceMemberRanking { allianceId = PlayerState.me.AllianceId, rankCount = 3 },
            })
            {
                // The server sends the ranking before the request's ack, so by then its dispatch
                // has completed and its bytes are counted.
                int before = GameServer4X.Connection.TotalBytesReceived;
                // atAck records the received byte count inside the ack callback. Its type is int?
                // so that Until can wait for the callback to run.
                int? atAck = null;
                GameServer4X.Send(request, (messageId, status) => atAck = GameServer4X.Connection.TotalBytesReceived);
                Assert.True(StandInClient.Until(() => atAck != null));
                // If no ranking arrived before the ack, the count would be unchanged. The
                // request's type name labels a failure.
                Assert.True(atAck > before, request.GetType().Name);
            }

            // A position below 0 means the list was dragged past its bottom, and ending the drag
            // loads the next page. It must replace the rows with ranks 4 to 6.
            board.playerScrollRect.verticalNormalizedPosition = -0.1f;
            board.playerScrollRect.OnEndDrag(new UnityEngine.EventSystems.PointerEventData(null));
            Assert.True(StandInClient.Until(() => Rows<PlayerPowerRankingView>(board.playerTableContainer).Select(r => r.Item.rank).SequenceEqual(new[] { 4, 5, 6 })));
            Assert.Equal("Dara", Rows<PlayerPowerRankingView>(board.playerTableContainer)[0].Item.playerName);
            // The request must start at 3, a zero-based offset: a page size of 3 with rankStart 3
            // yields ranks 4, 5 and 6.
            Assert.Contains(servers.Received, m => m is RequestPlayerPowerRanking r && r.rankStart == 3 && r.rankCount == 3);
            // Dragging past the top, above 1, must load the previous page again.
            board.playerScrollRect.verticalNormalizedPosition = 1.1f;
            board.playerScrollRect.OnEndDrag(new UnityEngine.EventSystems.PointerEventData(null));
            Assert.True(StandInClient.Until(() => Rows<PlayerPowerRankingView>(board.playerTableContainer).Select(r => r.Item.rank).SequenceEqual(new[] { 1, 2, 3 })));
        }

        [Fact]
        public void AnOpenAllianceOffersToJoinOnlyWhileItHasRoomAsItsMembersComeAndGo()
        {
            StandInServers servers = StandInClient.SignedIn();
            // The shared player must be outside the alliance for it to be offered the chance to
            // join.
            LeaveAlliance();
            const string river = "alliance-river-guild";
            // Every signed-in player is collected here so that the finally block can remove and
            // dispose them all, even after a failed assertion.
            var others = new System.Collections.Generic.List<OtherPlayer>();
            try
            {
                // River Guild has 2 members of its 30 places; other players take all but one.
                while (others.Count < 27)
                {
                    others.Add(OtherPlayer.SignIn(servers, "river-" + Guid.NewGuid()));
                    Assert.Equal(0, others[others.Count - 1].Send(new RequestJoinAlliance { allianceId = river, instantJoin = true }));
                }
                // The alliance is fetched after all the joins, so its member count already
                // includes them.
                AllianceData alliance = FetchAlliance(river);
                // An alliance known only by its id and name sorts alike while neither has a rank.
                Assert.Equal(0, alliance.CompareTo(AllianceState.Instance.UpdateAlliance(new AllianceDefinition { allianceId = "alliance-" + Guid.NewGuid(), allianceName = "Summary" })));
                AllianceView view = new GameObject("alliance").AddComponent<AllianceView>();
                view.SetDefinition(alliance);
                // With one place free, instant join must be offered.
                Assert.True(view.PlayerCanInstantJoin.Value);

                // The alliance on show is updated in place, which refreshes the view once.
                others.Add(OtherPlayer.SignIn(servers, "river-" + Guid.NewGuid()));
                // The 28th joiner brings the alliance to 2 + 28 = 30 of 30. The fetch must return
                // the same object, and the view is checked without waiting, so its refresh must
                // have happened by the time the fetch returned.
                Assert.Equal(0, others[others.Count - 1].Send(new RequestJoinAlliance { allianceId = river, instantJoin = true }));
                Assert.Same(alliance, FetchAlliance(river));
                Assert.True(view.IsAllianceFull.Value);
                Assert.False(view.PlayerCanInstantJoin.Value);

                // The last joiner leaving brings the count back to 29. After the refetch, instant
                // join must be offered again.
                Assert.Equal(0, others[others.Count - 1].Send(new LeaveAlliance { allianceId = river }));
                FetchAlliance(river);
                Assert.True(view.PlayerCanInstantJoin.Value);
            }
            finally
            {
                foreach (OtherPlayer other in others)
                {
                    // The leave result is not checked, so every player is still removed and
                    // disposed even if one leave fails.
                    other.Send(new LeaveAlliance { allianceId = river });
                    other.Dispose();
                }
                // The refetch updates the client's copy of the alliance after all the departures.
                FetchAlliance(river);
            }
        }

        [Fact]
        public void AnotherPlayersProfileShowsTheirBioStatsAndPowerWhileThePlayersOwnBioChangesAndTheActivityLogLists()
        {
            StandInServers servers = StandInClient.SignedIn();
            // An unknown id must show the not-found info dialog instead of a profile.
            PlayerState.Instance.ShowPlayerProfile("nobody");
            Assert.Equal(new OptionallyLocalisedString(Strings.MENU_PLAYER_NOT_FOUND).ToString(), CloseInfo().InfoText.Value);

            using (OtherPlayer other = OtherPlayer.SignIn(servers, "profile-" + Guid.NewGuid()))
            {
                // The bio is changed before the profile is opened, so the profile must show the
                // new bio.
                Assert.Equal(0, other.Send(new RequestChangeBio { bio = "Keeper of the east gate" }));
                PlayerState.Instance.ShowPlayerProfile(other.PlayerId);
                // WaitForDialog first closes any dialog that the game put in front of the profile.
                WaitForDialog(GuiPageIdentifier.s_dialog_player_profile);
                PlayerView profile = StandInClient.WaitFor<PlayerPage>().GetComponent<PlayerView>();
                Assert.True(StandInClient.Until(() => profile.PlayerName.Value == other.Name));
                Assert.Equal(120, profile.Power.Value);
                // The bio and stats load after the name, so they are waited for together.
                Assert.True(StandInClient.Until(() => profile.Bio.Value == "Keeper of the east gate" && profile.Stats[MileRa.Stats.PlayerBattleVictories].Value == 3));

                profile.ShowPowerBreakdown();
                PowerBreakdownDialog breakdown = StandInClient.WaitFor<PowerBreakdownDialog>();
                // The breakdown must finish loading data for the other player; its city power of
                // 70 is part of the player total of 120.
                Assert.True(StandInClient.Until(() => !breakdown.RequestingData.Value && breakdown.Name.Value == other.Name));
                Assert.Equal(70, breakdown.PowerCity.Value);
                Assert.Equal(120, breakdown.PowerPlayerTotal.Value);
                DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_power_breakdown);
                // The same dialog object is polled after being reopened for an alliance. It must
                // switch to alliance mode and show that alliance's total, which matches the
                // leaderboard's total.
                AllianceState.Instance.ShowPowerBreakdown("alliance-iron-wolves");
                Assert.True(StandInClient.Until(() => breakdown.IsAlliance.Value && breakdown.Name.Value == "Iron Wolves"));
                Assert.Equal(1350, breakdown.PowerTotal.Value);
                DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_power_breakdown);

                DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_player_profile);
                PlayerState.Instance.ShowPlayerProfile(PlayerState.me.PlayerId);
                WaitForDialog(GuiPageIdentifier.s_dialog_player_profile);
                EditPlayerBio editBio = StandInClient.WaitFor<EditPlayerBio>();
                // The bio editor must be bound to this player before editing starts; StartEditing
                // comes before the text is set.
                Assert.True(StandInClient.Until(() => editBio.Player == PlayerState.me));
                editBio.StartEditing();
                StandInClient.Input(editBio, "inputField").text = "Builder of walls";
                editBio.Submit();
                // The new bio must reach the server. The other player must then get it back when
                // it asks, and the local player state must hold it too.
                Assert.True(StandInClient.Until(() => servers.Received.OfType<RequestChangeBio>().Any(b => b.bio == "Builder of walls")));
                Assert.Equal(0, other.Send(new RequestBio { playerId = PlayerState.me.PlayerId }));
                Assert.Equal("Builder of walls", other.WaitFor<UpdatePlayerBio>(b => b.playerId == PlayerState.me.PlayerId).bio);
                Assert.Equal("Builder of walls", PlayerState.me.Bio);
            }

            AllianceMenu menu = OpenAllianceMenu();
            menu.SetPage(AllianceMenu.AllianceSubPages.Overview);
            // The overview's reports load separately and must come to exactly two, checked in
            // order.
            Assert.True(StandInClient.Until(() => menu.AllianceReports.Value != null && menu.AllianceReports.Value.Count == 2));
            Assert.Equal(new[] { "Aldric helped with your Castle", "Brenna asked to join your alliance" }, menu.AllianceReports.Value.Select(r => r.message.ToString()));

            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_report_inbox));
            ReportInboxPage inbox = StandInClient.WaitFor<ReportInboxPage>();
            Assert.True(StandInClient.Until(() => !inbox.IsBusy.Value));
            // The toggle is found by its object name; switching it on makes the inbox load the
            // activity log, which must show four entries.
            inbox.GetComponentsInChildren<UnityEngine.UI.Toggle>().First(t => t.name == "ShowActivityReports").isOn = true;
            Assert.True(StandInClient.Until(() => !inbox.IsBusy.Value && UnityEngine.Object.FindObjectsOfType<ActivityLogEntryView>().Length == 4));
            ActivityLogFilterEntryView[] filters = UnityEngine.Object.FindObjectsOfType<ActivityLogFilterEntryView>();
            // Every filter except combat is switched off. ChangeFilter is then called on one entry
            // to make the page reload with those states, which leaves the single combat entry.
            foreach (ActivityLogFilterEntryView filter in filters.Where(f => f.Item.Category != NotificationCategories.Combat))
            {
                filter.FilterToggle.isOn = false;
            }
            filters[0].ChangeFilter(false);
            Assert.True(StandInClient.Until(() => !inbox.IsBusy.Value && UnityEngine.Object.FindObjectsOfType<ActivityLogEntryView>().Select(v => v.Item.message.ToString()).SequenceEqual(new[] { "Your squad won at 12, 14" })));
        }

        [Fact]
        public void TheChatListsTheRoomsWithTheirMessagesAndAConversationWithAnotherPlayerCarriesMessagesBothWaysAndIgnoresThem()
        {
            StandInServers servers = StandInClient.SignedIn();
            // The chat pages need the chat login to have finished.
            Assert.True(StandInClient.Until(() => ChatState.Instance.LoginCompleted));

            using (OtherPlayer other = OtherPlayer.SignIn(servers, "chat-" + Guid.NewGuid()))
            {
                // The other player also signs in to chat, so it can receive messages and send
                // them.
                other.SignInToChat(servers);
                // Searching for a name that matches no player must open the new-conversation info
                // dialog, and the page must stop loading.
                MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_chat_messenger, new MessengerPageParameters(MessengerPageRoomSearchType.PlayerByName, "Nobody At All")));
                MessengerPage messenger = StandInClient.WaitFor<MessengerPage>();
                Assert.Equal(new OptionallyLocalisedString(Strings.CHAT_NEW_CONVERSATION).ToString(), CloseInfo().HeadingText.Value);
                Assert.False(messenger.Loading.Value);
                // Row waits for each room's row. Selecting it must show that room's seeded
                // message, and Row is also used here only to wait for the message row.
                Row<ChatRoomView>(r => r.Item != null && r.Item.Id == "room-kingdom").ShowRoom();
                Row<ChatMessageView>(m => m.Item.GetTranslatedMessage() == "Welcome to the kingdom");
                Row<ChatRoomView>(r => r.Item != null && r.Item.Id == "room-trade").ShowRoom();
                Row<ChatMessageView>(m => m.Item.GetTranslatedMessage() == "Buying stone");

                // Searching by the other player's name must open a private room named after that
                // player.
                messenger.SearchAndOpen(MessengerPageRoomSearchType.PlayerByName, other.Name);
                Assert.True(StandInClient.Until(() => !messenger.Loading.Value && ChatState.ActiveChatRoom != null && ChatState.ActiveChatRoom.ChatType == ChatRoom.ChatRoomType.PrivateMessage));
                ChatRoom conversation = ChatState.ActiveChatRoom;
                Assert.Equal(other.Name, conversation.Name);

                // Only the room view whose parent is the messenger itself is the open
                // conversation; the other room views are list rows.
                ChatRoomView shown = messenger.GetComponentsInChildren<ChatRoomView>().Single(v => v.transform.parent == messenger.transform);
                ChatMessageFormData input = messenger.GetComponentInChildren<ChatMessageFormData>();
                // The first send has an empty field. The server check below must then see only the
                // one non-empty message, so an empty send must send nothing.
                shown.SendChatMessage(input);
                input.MessageField.text = "Trade you iron for stone?";
                shown.SendChatMessage(input);
                // A send that goes through must clear the field.
                Assert.Equal(string.Empty, input.MessageField.text);
                Assert.True(StandInClient.Until(() => conversation.Messages.Any(m => m.GetTranslatedMessage() == "Trade you iron for stone?")));
                Assert.Equal(new[] { "Trade you iron for stone?" }, servers.Received.OfType<SendMessage>().Where(m => m.roomId == conversation.Id).Select(m => m.message));
                // The other player must receive the message, and the reply is sent over the other
                // player's chat connection.
                other.WaitFor<NotifyMessage>(n => n.roomId == conversation.Id && n.message.translations[0].content == "Trade you iron for stone?");
                Assert.Equal(0, other.Send(new SendMessage { roomId = conversation.Id, message = "Deal" }, other.Chat));
                Assert.True(StandInClient.Until(() => conversation.Messages.Any(m => m.GetTranslatedMessage() == "Deal")));


                OverlaySystem.Instance.ShowPage(GuiPageIdentifier.s_overlay_expanding_chat);
                ChatWindow window = StandInClient.WaitFor<ChatWindow>();
                // The expanding chat overlay must show the kingdom room exactly once, along with
                // the reply from the conversation.
                Assert.True(StandInClient.Until(() => window.GetComponentsInChildren<ChatRoomView>().Count(r => r.Item != null && r.Item.Id == "room-kingdom") == 1 && window.GetComponentsInChildren<ChatMessageView>().Any(m => m.Item.GetTranslatedMessage() == "Deal")));
                OverlaySystem.Instance.HidePage(GuiPageIdentifier.s_overlay_expanding_chat);

                Row<ChatMessageView>(m => m.Item.GetTranslatedMessage() == "Deal").ShowOptions();
                ChatRoomMessageOptionsDialog options = StandInClient.WaitFor<ChatRoomMessageOptionsDialog>();
                // Ignoring the player must switch the options from mute to unmute.
                Assert.True(options.CanMutePlayer.Value);
                options.IgnorePlayer();
                Assert.True(StandInClient.Until(() => options.CanUnmutePlayer.Value));
                DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_chat_message_details);

                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_chat_settings));
                IgnoreListEntryView ignored = null;
                // The chat settings must list the ignored player by name. Removing the mute there
                // must clear it in the chat state.
                Assert.True(StandInClient.Until(() => (ignored = UnityEngine.Object.FindObjectsOfType<IgnoreListEntryView>().FirstOrDefault(v => v.Item.playerId == other.PlayerId)) != null));
                Assert.Equal(other.Name, ignored.PlayerName.Value);
                ignored.RemoveMute();
                Assert.True(StandInClient.Until(() => !ChatState.Instance.IsPlayerMuted(other.PlayerId)));
                DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_chat_settings);
            }
        }

        [Fact]
        public void AGuestUpgradedFromItsPageLogsInWithItsUsernameAndItsSettingsAreListedAndChanged()
        {
            StandInServers servers = StandInClient.SignedIn();
            // The player id is kept to check that the later login brings back the same player.
            string playerId = PlayerState.me.PlayerId;
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_guest_login));
            GuestLoginPage account = StandInClient.WaitFor<GuestLoginPage>();
            // The username takes the part of the player id after its last '-', so it is unique per
            // player: an id ending in -a1b2 gives Wrena1b2.
            string username = "Wren" + playerId.Split('-').Last();
            StandInClient.Input(account, "m_username").text = username;
            StandInClient.Input(account, "m_email").text = "wren-at-example.org";
            StandInClient.Input(account, "m_password").text = "feathers";
            StandInClient.Input(account, "m_repeatPassword").text = "feathers";
            // The text is set directly, so each change handler is called by hand. The first email
            // has no at sign, so the form must stay invalid.
            account.OnUsernameChanged();
            account.OnEmailChanged();
            account.OnPasswordChanged();
            account.OnRepeatPasswordChanged();
            Assert.False(account.FormIsValid.Value);
            // An email built from the unique username, with an at sign, must make the form valid.
            StandInClient.Input(account, "m_email").text = username + "@example.org";
            account.OnEmailChanged();
            Assert.True(account.FormIsValid.Value);

            account.RegisterAccount();
            Confirm();
            // Processing must be set right after confirming, and cleared once the validate-email
            // info is shown. The account is then pending verification.
            Assert.True(account.Processing.Value);
            Assert.Equal(new OptionallyLocalisedString(Strings.MENU_VALIDATE_EMAIL_DESC).ToString(), CloseInfo().InfoText.Value);
            Assert.True(account.IsPendingVerification.Value);
            Assert.False(account.Processing.Value);
            // Resending the verification must also go through a confirmation and end with the
            // success info.
            account.ResendVerification();
            Confirm();
            Assert.Equal(new OptionallyLocalisedString(Strings.ACCOUNT_RESEND_SUCCEEDED).ToString(), CloseInfo().InfoText.Value);
            Assert.False(account.Processing.Value);

            // The last recorded code for this email is used, since the resend recorded a newer
            // one.
            string code = servers.Verifications.Last(v => v.Key == username + "@example.org").Value;
            using (var http = new System.Net.Http.HttpClient())
            {
                var body = new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(new { email = username + "@example.org", code = code }));
                Assert.True(http.PostAsync(servers.ServerRoot + "/verify", body).Result.IsSuccessStatusCode);
            }
            // Verification must reach the client as an info dialog and make the account a full
            // one.
            Assert.Equal(new OptionallyLocalisedString(Strings.ACCOUNT_VERIFIED_MESSAGE).ToString(), CloseInfo().InfoText.Value);
            Assert.Equal(Lorsalio.Server.AccountType.Full, AuthenticationManager.Instance.AccountType);

            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_settings));
            SettingsPage settings = StandInClient.WaitFor<SettingsPage>();
            NotificationSettingEntryView alliance = null;
            Assert.True(StandInClient.Until(() => (alliance = UnityEngine.Object.FindObjectsOfType<NotificationSettingEntryView>().FirstOrDefault(v => v.Item.Category == NotificationCategories.Alliance)) != null));
            // The settings must show exactly one entry for each notification category.
            Assert.Equal(Enum.GetValues(typeof(NotificationCategories)).Length, UnityEngine.Object.FindObjectsOfType<NotificationSettingEntryView>().Length);
            Assert.True(alliance.PushToggle.isOn);
            // Turning off push for alliance notifications must send a setting with receiveOffline
            // false.
            alliance.PushToggle.isOn = false;
            Assert.True(StandInClient.Until(() => servers.Received.OfType<Lorsalio.Server.SetNotificationSetting>().Any(s => s.category == (int)NotificationCategories.Alliance && !s.receiveOffline)));
            settings.ShowLanguageSettings(true);
            LanguageSettingEntryView english = null;
            // The last language entry is chosen, and the client must then send the EnglishUS
            // language.
            Assert.True(StandInClient.Until(() => (english = UnityEngine.Object.FindObjectsOfType<LanguageSettingEntryView>().LastOrDefault()) != null));
            english.ChangeSetting(true);
            Assert.True(StandInClient.Until(() => servers.Received.OfType<Lorsalio.Server.ChangeLanguage>().Any(l => l.language == (int)Languages.EnglishUS)));

            // Logging in again with the username and password must restore the same player, and
            // the account must still be full.
            StandInClient.AtLoginPage();
            LoginPage login = StandInClient.WaitFor<LoginPage>();
            StandInClient.Input(login, "m_userName").text = username;
            StandInClient.Input(login, "m_password").text = "feathers";
            login.AttemptLogIn();
            StandInClient.ConnectFromLandingPage();
            Assert.Equal(playerId, PlayerState.me.PlayerId);
            Assert.Equal(Lorsalio.Server.AccountType.Full, AuthenticationManager.Instance.AccountType);
            settings = null;

            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_guest_login));
            account = StandInClient.WaitFor<GuestLoginPage>();
            // A full account must be refused a new game, with an info dialog and no processing
            // left running.
            account.NewGame();
            Confirm();
            Assert.Equal(new OptionallyLocalisedString(Strings.ACCOUNT_NEW_GAME_NOT_GUEST).ToString(), CloseInfo().InfoText.Value);
            Assert.False(account.Processing.Value);
            // After signing in as a guest, a new game must disconnect from the game server and
            // return to the login page.
            StandInClient.AtLoginPage();
            StandInClient.SignInAsGuest();
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_guest_login));
            StandInClient.WaitFor<GuestLoginPage>().NewGame();
            Confirm();
            Assert.True(StandInClient.Until(() => !GameServer4X.Connection.IsConnected && MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_login_page));
        }

        static T[] Rows<T>(GameObject table) where T : Component
        {
            // This does not wait; it returns whatever rows are active under the table at the
            // moment of the call.
            return table.GetComponentsInChildren<T>().ToArray();
        }

        /// <summary>
        /// The row of a page's list that shows the item.
        /// </summary>
        static T Row<T>(Func<T, bool> shows) where T : Component
        {
            T row = null;
            // The lambda re-searches all active components on each poll until one matches. Failing
            // reports the type that never showed.
            Assert.True(StandInClient.Until(() => (row = UnityEngine.Object.FindObjectsOfType<T>().FirstOrDefault(shows)) != null), typeof(T).Name + " did not show");
            return row;
        }

        /// <summary>
        /// Waits for the dialog to open; a dialog the game shows before it (an interstitial, which
        /// the login may show again) is closed by the player first.
        /// </summary>
        static void WaitForDialog(GuiPageIdentifier dialog)
        {
            Assert.True(StandInClient.Until(() =>
            {
                // On each poll, any other open dialog is closed, so dialogs shown first, one after
                // another, are cleared until the wanted one opens.
                if (DialogSystem.Instance.CurrentlyOpenPage != dialog && DialogSystem.Instance.CurrentlyOpenPage != GuiPageIdentifier.None)
                {
                    DialogSystem.Instance.CloseCurrentPage();
                }
                return DialogSystem.Instance.CurrentlyOpenPage == dialog;
            }), dialog + " did not open");
        }

        /// <summary>
        /// The general info dialog shown, closed as its button does.
        /// </summary>
        static GeneralInfoDialog CloseInfo()
        {
            // The dialog is returned after it is closed, so the caller reads its values from a
            // closed dialog.
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_general_info));
            GeneralInfoDialog info = StandInClient.WaitFor<GeneralInfoDialog>();
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_general_info);
            return info;
        }

        /// <summary>
        /// The alliance page; the advert it shows a player in no alliance is dismissed.
        /// </summary>
        static AllianceMenu OpenAllianceMenu()
        {
            MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_alliance_info));
            AllianceMenu menu = StandInClient.WaitFor<AllianceMenu>();
            // An advert is shown only to a player in no alliance, and it must be closed before the
            // menu can be used.
            if (menu.Alliance.Value == null)
            {
                StandInClient.WaitFor<AllianceRequiredDialog>();
                DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_alliance_advert);
            }
            return menu;
        }

        /// <summary>
        /// The confirmation dialog's OK button: its action, then the dialog closes.
        /// </summary>
        static void Confirm()
        {
            Assert.True(StandInClient.Until(() => DialogSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_dialog_confirmation));
            // OnOK runs the confirmed action before the dialog is closed.
            StandInClient.WaitFor<ConfirmationDialog>().OnOK();
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_confirmation);
        }

        /// <summary>
        /// The alliance as the client holds it once the server has sent it afresh.
        /// </summary>
        static AllianceData FetchAlliance(string allianceId)
        {
            AllianceData alliance = null;
            // The callback sets the local variable once the server's answer has been applied, so
            // the returned object is the client's updated copy.
            AllianceState.Instance.RequestAllianceDefinition(allianceId, a => alliance = a);
            Assert.True(StandInClient.Until(() => alliance != null), allianceId + " did not come");
            return alliance;
        }

        /// <summary>
        /// Puts the shared player in an alliance of its own when an earlier test left it in none.
        /// </summary>
        static void JoinAlliance()
        {
            if (PlayerState.me.Alliance == null)
            {
                bool created = false;
                // A new alliance is created with this player as leader. The wait checks both the
                // success callback and the player state.
                AllianceState.Instance.CreateAlliance("Early Risers", PlayerState.me.PlayerId, success => created = success);
                Assert.True(StandInClient.Until(() => created && PlayerState.me.Alliance != null));
            }
        }

        /// <summary>
        /// Takes the shared player out of any alliance an earlier test left it in.
        /// </summary>
        static void LeaveAlliance()
        {
            if (PlayerState.me.Alliance != null)
            {
                bool left = false;
                // The wait checks both the success callback and the cleared player state, so the
                // next test starts in no alliance.
                AllianceState.Instance.LeaveAlliance(PlayerState.me.AllianceId, success => left = success);
                Assert.True(StandInClient.Until(() => left && PlayerState.me.Alliance == null));
            }
        }
    }
}
