/*
 * Shows up to three paged ranking tables: players, alliances and alliance members. Each table is
 * backed by a ScrollTable that records the rank window shown, the server's total, the sort
 * criterion and a fetch state. OnShow requests the first window of entriesVisible ranks for each
 * table that exists. Responses arrive through GameServer4X events; each handler rebuilds its rows,
 * stores the new window, moves the scroll position and returns the table to Idle. Dragging past
 * the top or bottom of a scroll rect requests a window shifted by entriesToFetch, but only while
 * the table is Idle. Sort buttons change the criterion and re-request the current window.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;
using Lorsalio.Server;
using System;
using UnityEngine.UI;

namespace MileRa {
    public class LeaderboardPage : GuiPageContent {
        public GameObject   playerItemPrefab;
        public GameObject   allianceItemPrefab;
        public GameObject   allianceMemberItemPrefab;
        public GameObject   playerTableContainer;
        public GameObject   allianceTableContainer;
        public GameObject   allianceMemberTableContainer;

        public ScrollRectDragEvents     playerScrollRect;
        public ScrollRectDragEvents     allianceScrollRect;
        public ScrollRectDragEvents     allianceMemberScrollRect;

        /// <summary>
        /// rankCount for every first and scroll request. entriesToFetch is how far a scroll request
        /// moves the window start: a window at 10–30 dragged downward asks for 20–40.
        /// </summary>
        public int entriesVisible = 20;
        public int entriesToFetch = 10;

        private ScrollTable playerTable;
        private ScrollTable allianceTable;
        private ScrollTable allianceMemberTable;

        public readonly Bindable<System.DateTime> lastUpdated = new Bindable<System.DateTime>();

        /// <summary>
        /// currentRangeStart and currentRangeEnd bound the shown window, with the end exclusive
        /// (start + rankCount). currentTotal is the server's count of ranked items.
        /// </summary>
        private class ScrollTable {
            public RankingCriteria  criterion        = RankingCriteria.PowerTotal;
            public int              currentRangeStart;
            public int              currentRangeEnd;
            public int              currentTotal;
            /// <summary>
            /// Set to -1 for an upward fetch and 1 for a downward one; the response handler uses it
            /// in its scroll offset. It keeps its last value until the next drag request.
            /// </summary>
            public int              fetchDirection;
            private ScrollDataState state;
            private long            lastRequestTimeStamp;

            public ScrollDataState State {
                get {
                    return state;
                }
                // Entering either fetching state stamps the request time that UpdateStateTimeOut
                // measures from; setting Idle leaves the stamp alone.
                set {
                    state = value;
                    if(state == ScrollDataState.FetchingFirst || state == ScrollDataState.Fetching) {
                        lastRequestTimeStamp = TimeUtils.ToUnixTime(System.DateTime.Now);
                    }
                }
            }

            /// <summary>
            /// After 30000 units of ToUnixTime (named as milliseconds) without a response, the
            /// table is forced back to Idle, so a lost reply cannot block scrolling for good. The
            /// backing field is written directly, which needs no stamp.
            /// </summary>
            public void UpdateStateTimeOut() {
                if(state != ScrollDataState.Idle) {
                    long timeoutMS = 30000;
                    long unixTimeNow = Lorsalio.Utils.TimeUtils.ToUnixTime(System.DateTime.Now);

                    if(unixTimeNow - lastRequestTimeStamp > timeoutMS) {
                        state = ScrollDataState.Idle;
                    }
                }
            }
        }

        /// <summary>
        /// FetchingFirst marks the initial request, whose response focuses on the local player's or
        /// alliance's own rank. Fetching marks a scroll request, whose response keeps the current
        /// scroll position shifted.
        /// </summary>
        private enum ScrollDataState 
        {
            Idle,
            FetchingFirst,
            Fetching
        }

        /// <summary>
        /// A table is created only when its container is assigned. The response and drag handlers
        /// check only the scroll rect, so each scroll rect needs its matching container.
        /// </summary>
        void Awake() {
            if(playerTableContainer != null)
                playerTable = new ScrollTable();

            if(allianceTableContainer != null)
                allianceTable = new ScrollTable();

            if (allianceMemberTableContainer != null)
                allianceMemberTable = new ScrollTable();
        }

        void OnEnable() {
            // Removing first keeps each handler subscribed once even if OnEnable runs again.
            // Removing a delegate that is not present does nothing.
            GameServer4X._onPlayerPowerRanking -= OnPlayerPowerRanking;
            GameServer4X._onAlliancePowerRanking -= OnAlliancePowerRanking;
            GameServer4X._onAllianceMemberRanking -= OnAllianceMemberRanking;

            GameServer4X._onPlayerPowerRanking += OnPlayerPowerRanking;
            GameServer4X._onAlliancePowerRanking += OnAlliancePowerRanking;
            GameServer4X._onAllianceMemberRanking += OnAllianceMemberRanking;
        }

        void OnDisable() {
            GameServer4X._onPlayerPowerRanking -= OnPlayerPowerRanking;
            GameServer4X._onAlliancePowerRanking -= OnAlliancePowerRanking;
            GameServer4X._onAllianceMemberRanking -= OnAllianceMemberRanking;
        }

        /// <summary>
        /// Drag handlers are attached once here and are not detached in OnDisable.
        /// </summary>
        void Start() {
            if(playerScrollRect != null)
                playerScrollRect._onEndDrag += OnPlayerEndScrollDrag;

            if(allianceScrollRect != null)
                allianceScrollRect._onEndDrag += OnAllianceEndScrollDrag;

            if(allianceMemberScrollRect != null)
                allianceMemberScrollRect._onEndDrag += OnAllianceMemberEndScrollDrag;
        }

        public override void OnShow(GuiPageParameters parameters) {
            // Don't perform requests if object is not active
            if(!this.gameObject.activeInHierarchy)
                return;
            
            // Each present table asks for ranks 0 to entriesVisible with its current criterion.
            // State is set to FetchingFirst after sending, so the response focuses the scroll on
            // the requester's own rank.
            if(playerTable != null) {
                var request = CreatePlayerPowerRankingRequest();
                request.rankStart = 0;
                request.rankCount = entriesVisible;
                request.sortCriterion = (int)playerTable.criterion;
                GameServer4X.Send(request, null);
                playerTable.State = ScrollDataState.FetchingFirst;
            }

            if(allianceTable != null) {
                var request = CreateAlliancePowerRankingRequest();
                request.rankStart = 0;
                request.rankCount = entriesVisible;
                request.sortCriterion = (int)allianceTable.criterion;
                GameServer4X.Send(request, null, true);
                allianceTable.State = ScrollDataState.FetchingFirst;
            }

            if(allianceMemberTable != null) {
                var request = CreateAllianceMemberRankingRequest();
                request.rankStart = 0;
                request.rankCount = entriesVisible;
                request.sortCriterion = (int)allianceMemberTable.criterion;
                GameServer4X.Send(request, null, true);
                allianceMemberTable.State = ScrollDataState.FetchingFirst;
            }
        }

    #region PlayerPowerRanking

        /// <summary>
        /// Rebuilds the player rows from the response, then sets the scroll position. The position
        /// used depends on whether this was the first fetch or a scroll fetch.
        /// </summary>
        public void OnPlayerPowerRanking(PlayerPowerRanking ranking) {
            if(playerScrollRect == null)
                return;
            
            var table = playerTable;

            // Captured before the rows are replaced, because the rebuild changes content size and
            // scroll position.
            float oldPos = playerScrollRect.verticalNormalizedPosition;
            int   oldRangeStart = table.currentRangeStart;

            var gridObject = playerTableContainer;

            // Every response replaces all rows, so the container only ever holds the latest
            // window.
            ObjectUtils.DestroyChildren(gridObject);
            
            for(int i = 0; i < ranking.entries.Count; i++) {
                var itemObject      = GameObject.Instantiate(playerItemPrefab);
                itemObject.transform.SetParent(gridObject.transform, false);
                var item            = itemObject.GetComponent<PlayerPowerRankingView>();
                item.Item       = ranking.entries[i];
            }

            table.currentRangeStart   = ranking.rankStart;
            // The window end comes from the requested rankCount, not from entries.Count.
            table.currentRangeEnd     = ranking.rankStart + ranking.rankCount;
            table.currentTotal        = ranking.countTotal;

            if(table.State != ScrollDataState.FetchingFirst) {
                // ScrollRect Content's gridlayout moving the entries creates a positional offset.
                float relativeScrollPos = (table.currentRangeStart - oldRangeStart + 3 * table.fetchDirection) /
                        (float)ranking.rankCount;
                // Shifts the old position by the window change plus three rows in the fetch
                // direction, as a fraction of rankCount. For example, old start 10, new start 20,
                // direction 1 and rankCount 20 give (10 + 3) / 20 = 0.65.
                CoroutineUtils.OnFrameEnd(() => {
                    playerScrollRect.verticalNormalizedPosition = oldPos + relativeScrollPos;
                });
            }
            else {
                // Places the player's rank within the window, where 1 is the top. For example,
                // start 0, rankCount 20 and rank 5 give 5/19 ≈ 0.263, so the position is about
                // 0.737.
                float focusPos = (ranking.specificPlayerRank - table.currentRangeStart) / (float)(ranking.rankCount - 1);
                focusPos = 1 - focusPos;
                CoroutineUtils.OnFrameEnd(() => {
                    playerScrollRect.verticalNormalizedPosition = focusPos;
                });
            }

            // Returning to Idle is what allows the next drag to send a request.
            table.State = ScrollDataState.Idle;

            // Only the player table updates this timestamp, converted from Unix time to local
            // time.
            lastUpdated.Value = Lorsalio.Utils.TimeUtils.FromUnixTime(ranking.lastUpdated).ToLocalTime();
        }

        void OnPlayerEndScrollDrag(ScrollRectDragEvents theRect) {
            var table = playerTable;
            // The timeout runs first, so a request stuck for longer than the limit no longer
            // blocks this drag.
            playerTable.UpdateStateTimeOut();

            if(table.State != ScrollDataState.Idle)
                return;
            
            float pos = playerScrollRect.verticalNormalizedPosition;

            // The normalised position only goes past 1 or below 0 while the content is pulled
            // beyond its edge. That overscroll is the cue to load the previous or the next window.
            if(pos > 1.0f && table.currentRangeStart > 0) {
                var request = CreatePlayerPowerRankingRequest();
                // Step back by entriesToFetch but still ask for a full page, clamped so the start
                // is not below 0.
                request.rankStart = table.currentRangeStart - entriesToFetch;
                request.rankCount = entriesVisible;
                if(request.rankStart < 0) {
                    request.rankStart = 0;
                }
                GameServer4X.Send(request, null);
                table.State = ScrollDataState.Fetching;
                table.fetchDirection = -1;
            }

            if(pos < 0.0f && table.currentRangeEnd < table.currentTotal) {
                var request = CreatePlayerPowerRankingRequest();
                // The shifted window is kept from running past the total. For example, total 45
                // and start 30 + 10 = 40 would end at 60, so the start becomes 45 - 20 = 25.
                request.rankStart = table.currentRangeStart + entriesToFetch;
                request.rankCount = entriesVisible;
                if(request.rankStart + request.rankCount > table.currentTotal) {
                    request.rankStart = table.currentTotal - request.rankCount;
                } 
                GameServer4X.Send(request, null);
                table.State = ScrollDataState.Fetching;
                table.fetchDirection = 1;
            }
        }

        /// <summary>
        /// Without a local player, specificPlayerId stays empty. The criterion always comes from
        /// the table, so every request carries the current sort.
        /// </summary>
        RequestPlayerPowerRanking CreatePlayerPowerRankingRequest() {
            var request = new RequestPlayerPowerRanking();
            request.specificPlayerId = string.Empty;
            if(PlayerState.me != null) {
                request.specificPlayerId = PlayerState.me.PlayerId;
            }
            request.sortCriterion = (int)playerTable.criterion;
            return request;
        }

        /// <summary>
        /// Re-requests the window already shown without changing State. The reply therefore takes
        /// the ordinary branch, where the start is unchanged and only the 3 * fetchDirection term
        /// moves the scroll.
        /// </summary>
        void RequestCurrentPlayerRange() {
            var request = CreatePlayerPowerRankingRequest();
            request.rankStart = playerTable.currentRangeStart;
            request.rankCount = playerTable.currentRangeEnd - playerTable.currentRangeStart;

            GameServer4X.Send(request, null);
        }
    #endregion

    #region AlliancePowerRanking
        /// <summary>
        /// Same flow as the player handler, but the scroll shift is divided by entriesVisible. This
        /// handler does not update lastUpdated.
        /// </summary>
        public void OnAlliancePowerRanking(AlliancePowerRanking ranking) {
            if(allianceScrollRect == null)
                return;
            
            var table = allianceTable;

            float oldPos = allianceScrollRect.verticalNormalizedPosition;
            int   oldRangeStart = table.currentRangeStart;

            var gridObject = allianceTableContainer;

            ObjectUtils.DestroyChildren(gridObject);
            
            for(int i = 0; i < ranking.entries.Count; i++) {
                var itemObject      = GameObject.Instantiate(allianceItemPrefab);
                itemObject.transform.SetParent(gridObject.transform, false);
                var item            = itemObject.GetComponent<AlliancePowerRankingView>();
                item.Item       = ranking.entries[i];
            }

            table.currentRangeStart   = ranking.rankStart;
            table.currentRangeEnd     = ranking.rankStart + ranking.rankCount;
            table.currentTotal        = ranking.countTotal;

            if(table.State != ScrollDataState.FetchingFirst) {
                // ScrollRect Content's gridlayout moving the entries creates a positional offset.
                float relativeScrollPos = (table.currentRangeStart - oldRangeStart + 3 * table.fetchDirection) /
                        (float)entriesVisible;
                CoroutineUtils.OnFrameEnd(() => {
                    allianceScrollRect.verticalNormalizedPosition = oldPos + relativeScrollPos;
                });
            }
            else {
                // Focuses on the local alliance's rank within the returned window.
                float focusPos = (ranking.specificAllianceRank - table.currentRangeStart) / (float)(ranking.rankCount - 1);
                focusPos = 1 - focusPos;
                CoroutineUtils.OnFrameEnd(() => {
                    allianceScrollRect.verticalNormalizedPosition = focusPos;
                });
            }

            table.State = ScrollDataState.Idle;
        }

        /// <summary>
        /// Same drag logic as the player table, applied to the alliance window.
        /// </summary>
        void OnAllianceEndScrollDrag(ScrollRectDragEvents theRect) {
            var table = allianceTable;
            allianceTable.UpdateStateTimeOut();

            if(table.State != ScrollDataState.Idle)
                return;
            
            float pos = allianceScrollRect.verticalNormalizedPosition;

            if(pos > 1.0f && table.currentRangeStart > 0) {
                var request = CreateAlliancePowerRankingRequest();
                request.rankStart = table.currentRangeStart - entriesToFetch;
                request.rankCount = entriesVisible;
                if(request.rankStart < 0) {
                    request.rankStart = 0;
                }
                GameServer4X.Send(request, null, true);
                table.State = ScrollDataState.Fetching;
                table.fetchDirection = -1;
            }

            if(pos < 0.0f && table.currentRangeEnd < table.currentTotal) {
                var request = CreateAlliancePowerRankingRequest();
                request.rankStart = table.currentRangeStart + entriesToFetch;
                request.rankCount = entriesVisible;
                if(request.rankStart + request.rankCount > table.currentTotal) {
                    request.rankStart = table.currentTotal - request.rankCount;
                } 
                GameServer4X.Send(request, null, true);
                table.State = ScrollDataState.Fetching;
                table.fetchDirection = 1;
            }
        }

        /// <summary>
        /// The alliance id is filled only when the local player exists and has an alliance;
        /// otherwise it stays empty.
        /// </summary>
        RequestAlliancePowerRanking CreateAlliancePowerRankingRequest() {
            var request = new RequestAlliancePowerRanking();
            request.specificAllianceId = string.Empty;
            if(PlayerState.me != null && PlayerState.me.Alliance != null) {
                request.specificAllianceId = PlayerState.me.AllianceId;
            }
            request.sortCriterion = (int)allianceTable.criterion;
            return request;
        }

        /// <summary>
        /// Re-requests the alliance window already shown, using the current criterion.
        /// </summary>
        void RequestCurrentAllianceRange() {
            var request = CreateAlliancePowerRankingRequest();
            request.rankStart = allianceTable.currentRangeStart;
            request.rankCount = allianceTable.currentRangeEnd - allianceTable.currentRangeStart;

            GameServer4X.Send(request, null, true);
        }
        #endregion

    #region AllianceMemberRanking
        /// <summary>
        /// Same flow as the alliance handler, applied to alliance members, with the shift divided
        /// by entriesVisible.
        /// </summary>
        public void OnAllianceMemberRanking(AllianceMemberRanking ranking) {
            if(allianceMemberScrollRect == null)
                return;
            
            var table = allianceMemberTable;

            float oldPos = allianceMemberScrollRect.verticalNormalizedPosition;
            int   oldRangeStart = table.currentRangeStart;

            var gridObject = allianceMemberTableContainer;

            ObjectUtils.DestroyChildren(gridObject);
            
            for(int i = 0; i < ranking.entries.Count; i++) {
                var itemObject      = GameObject.Instantiate(allianceMemberItemPrefab);
                itemObject.transform.SetParent(gridObject.transform, false);
                var item            = itemObject.GetComponent<AllianceMemberRankingView>();
                item.Item       = ranking.entries[i];
            }

            table.currentRangeStart   = ranking.rankStart;
            table.currentRangeEnd     = ranking.rankStart + ranking.rankCount;
            table.currentTotal        = ranking.countTotal;

            if(table.State != ScrollDataState.FetchingFirst) {
                // ScrollRect Content's gridlayout moving the entries creates a positional offset.
                float relativeScrollPos = (table.currentRangeStart - oldRangeStart + 3 * table.fetchDirection) /
                        (float)entriesVisible;
                CoroutineUtils.OnFrameEnd(() => {
                    allianceMemberScrollRect.verticalNormalizedPosition = oldPos + relativeScrollPos;
                });
            }
            else {
                // Focuses on the local player's rank among their alliance's members.
                float focusPos = (ranking.specificPlayerRank - table.currentRangeStart) / (float)(ranking.rankCount - 1);
                focusPos = 1 - focusPos;
                CoroutineUtils.OnFrameEnd(() => {
                    allianceMemberScrollRect.verticalNormalizedPosition = focusPos;
                });
            }

            table.State = ScrollDataState.Idle;
        }

        /// <summary>
        /// Same drag logic as the other tables, applied to the member window.
        /// </summary>
        void OnAllianceMemberEndScrollDrag(ScrollRectDragEvents theRect) {
            var table = allianceMemberTable;
            allianceMemberTable.UpdateStateTimeOut();

            if(table.State != ScrollDataState.Idle)
                return;
            
            float pos = allianceMemberScrollRect.verticalNormalizedPosition;

            if(pos > 1.0f && table.currentRangeStart > 0) {
                var request = CreateAllianceMemberRankingRequest();
                request.rankStart = table.currentRangeStart - entriesToFetch;
                request.rankCount = entriesVisible;
                if(request.rankStart < 0) {
                    request.rankStart = 0;
                }
                GameServer4X.Send(request, null, true);
                table.State = ScrollDataState.Fetching;
                table.fetchDirection = -1;
            }

            if(pos < 0.0f && table.currentRangeEnd < table.currentTotal) {
                var request = CreateAllianceMemberRankingRequest();
                request.rankStart = table.currentRangeStart + entriesToFetch;
                request.rankCount = entriesVisible;
                if(request.rankStart + request.rankCount > table.currentTotal) {
                    request.rankStart = table.currentTotal - request.rankCount;
                } 
                GameServer4X.Send(request, null, true);
                table.State = ScrollDataState.Fetching;
                table.fetchDirection = 1;
            }
        }

        /// <summary>
        /// Both ids are taken from the local player when one exists; otherwise both stay empty.
        /// </summary>
        RequestAllianceMemberRanking CreateAllianceMemberRankingRequest() {
            var request = new RequestAllianceMemberRanking();
            request.allianceId = string.Empty;
            request.specificPlayerId = string.Empty;
            if(PlayerState.me != null) {
                request.allianceId = PlayerState.me.AllianceId;
                request.specificPlayerId = PlayerState.me.PlayerId;
            }
            request.sortCriterion = (int)allianceMemberTable.criterion;
            return request;
        }

        /// <summary>
        /// Re-requests the member window already shown, using the current criterion.
        /// </summary>
        void RequestCurrentAllianceMemberRange() {
            var request = CreateAllianceMemberRankingRequest();
            request.rankStart = allianceMemberTable.currentRangeStart;
            request.rankCount = allianceMemberTable.currentRangeEnd - allianceMemberTable.currentRangeStart;

            GameServer4X.Send(request, null, true);
        }
        #endregion
    
    #region Button Functions
        /// <summary>
        /// Each sort button sets its table's criterion and re-requests the current window. Each
        /// relies on that table having been created in Awake.
        /// </summary>
        public void SortByPlayerTotal() {
            playerTable.criterion = RankingCriteria.PowerTotal;
            RequestCurrentPlayerRange();
        }
        public void SortByPlayerHero() {
            playerTable.criterion = RankingCriteria.PowerHero;
            RequestCurrentPlayerRange();
        }
        public void SortByPlayerMilitary() {
            playerTable.criterion = RankingCriteria.PowerMilitary;
            RequestCurrentPlayerRange();
        }
        public void SortByAllianceTotal() {
            allianceTable.criterion = RankingCriteria.PowerTotal;
            RequestCurrentAllianceRange();
        }
        public void SortByAllianceCombined() {
            allianceTable.criterion = RankingCriteria.PowerCombined;
            RequestCurrentAllianceRange();
        }
        public void SortByAllianceDominion() {
            allianceTable.criterion = RankingCriteria.PowerDominion;
            RequestCurrentAllianceRange();
        }
        public void SortByMemberTotal() {
            allianceMemberTable.criterion = RankingCriteria.PowerTotal;
            RequestCurrentAllianceMemberRange();
        }
        public void SortByMemberWarPoints() {
            allianceMemberTable.criterion = RankingCriteria.PointsWar;
            RequestCurrentAllianceMemberRange();
        }
        public void SortByMemberSupportPoints() {
            allianceMemberTable.criterion = RankingCriteria.PointsSupport;
            RequestCurrentAllianceMemberRange();
        }
        public void SortByMemberConquestPoints() {
            allianceMemberTable.criterion = RankingCriteria.PointsConquest;
            RequestCurrentAllianceMemberRange();
        }
        #endregion 
    }
}
