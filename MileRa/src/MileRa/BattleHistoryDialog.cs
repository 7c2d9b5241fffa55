/*
 * Lists battle reports for either a map tile or an arena contest, one server page at a time.
 * OnShow stores the target, subscribes to the matching server report event and requests the
 * current page. The acknowledgement of each request sets Page, or keeps the old one on failure,
 * and clears IsBusy. The report event converts the reports, sets PageTotal and wires each battle
 * log report view so it can page through its logs. Pages are counted from 1 in the dialog and from
 * 0 in requests.
 */
using System.Collections.Generic;
using UnityEngine;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
    /// <summary>
    /// Each constructor sets one target. The dialog treats a non-null tile as a tile summary, and
    /// otherwise a non-null contest id as an arena summary.
    /// </summary>
    [System.Serializable]
    public class BattleHistoryDialogParameters : GuiPageParameters
    {
        public Tile tileData;
        public string contestId;

        public BattleHistoryDialogParameters(Tile tileData)
        {
            this.tileData = tileData;
        }

        public BattleHistoryDialogParameters(string contestId)
        {
            this.contestId = contestId;
        }
    }

    public class BattleHistoryDialog : GuiPageContent
    {
        public readonly Bindable<bool> IsBusy = new Bindable<bool>();
        public readonly Bindable<Tile> TargetTile = new Bindable<Tile>();
        public readonly Bindable<string> ContestId = new Bindable<string>();
        public readonly Bindable<List<Report>> Reports = new Bindable<List<Report>>();
        public readonly Bindable<int> Page = new Bindable<int>();
        public readonly Bindable<int> PageTotal = new Bindable<int>();

        [SerializeField] private ReportListView reportListView;

        public override void OnShow(GuiPageParameters parameters)
        {
            BattleHistoryDialogParameters p = parameters as BattleHistoryDialogParameters;

            if (p == null)
            {
                HLOutput.LogError("Tried to open battle history dialog without passing a valid target tile");
                return;
            }

            ContestId.Value = p.contestId;
            TargetTile.Value = p.tileData;
            this.Reports.Value = null;
            // Callbacks are added before the request so its report event is received.
            AddCallbacks();

            // Forced so the request is sent even when Page already equals the clamped target, such
            // as when reopening on the same page.
            RequestPage(Page.Value, true);
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            RemoveCallbacks();
        }

        public void OnNextPageButtonPressed()
        {
            RequestPage(Page.Value + 1);
        }

        public void OnPreviousPageButtonPressed()
        {
            RequestPage(Page.Value - 1);
        }

        bool IsTileSummary()
        {
            return TargetTile.Value != null;
        }

        bool IsArenaSummary()
        {
            return this.ContestId.Value != null;
        }

        /// <summary>
        /// Converts a dialog page to a request page, never below 0: 3 becomes 2 and 1 becomes 0.
        /// </summary>
        int GetPageForRequest(int targetPage)
        {
            return Mathf.Clamp(targetPage - 1, 0, int.MaxValue);
        }

        /// <summary>
        /// Subscribes to one event, chosen by the same tile-first order that RequestPage uses.
        /// </summary>
        void AddCallbacks()
        {
            if(IsTileSummary())
            {
                GameServer4X._onMapTileReports += OnMapTileReports;
            }
            else if(IsArenaSummary())
            {
                GameServer4X._onArenaContestReports += OnArenaContestReports;
            }
        }

        void RemoveCallbacks()
        {
            // Removes from both events whichever one was added.
            GameServer4X._onMapTileReports -= OnMapTileReports;
            GameServer4X._onArenaContestReports -= OnArenaContestReports;
        }

        void OnMapTileReports(Lorsalio.Server.MapTileReports reportData)
        {
            LoadReports(reportData.reports, reportData.pageTotal);
        }

        void OnArenaContestReports(Lorsalio.Server.ArenaContestReports reportData)
        {
            LoadReports(reportData.reports, reportData.pageTotal);
        }

        /// <summary>
        /// When the dialog is inactive, callbacks are added here and LoadReports removes them again
        /// once the reports arrive.
        /// </summary>
        void RequestPage(int targetPage, bool forceRequest = false)
        {
            if(!this.isActiveAndEnabled)
                AddCallbacks();

            int currentPage = Page.Value;
            // For example, with PageTotal 5 and Page 5, a next press gives target 6, which clamps
            // to 5; that equals the current page, so no request is sent.
            targetPage = Mathf.Clamp(targetPage, 1, PageTotal.Value);

            // Unforced requests are skipped while one is pending or when the page would not
            // change.
            bool makeRequest = forceRequest || (!IsBusy.Value && currentPage != targetPage);
            if (makeRequest)
            {
                if(IsTileSummary())
                {
                    Lorsalio.Server.RequestMapTileReports request = new Lorsalio.Server.RequestMapTileReports();
                    request.location = new Lorsalio.Server.Coord();
                    request.location.x = TargetTile.Value.X;
                    request.location.y = TargetTile.Value.Y;
                    request.page = GetPageForRequest(targetPage);

                    RequestReports(request, currentPage, targetPage);
                }
                else if(IsArenaSummary())
                {
                    Lorsalio.Server.RequestArenaContestReports request = new Lorsalio.Server.RequestArenaContestReports();
                    request.contestId = ContestId.Value;
                    request.page = GetPageForRequest(targetPage);

                    RequestReports(request, currentPage, targetPage);
                }
            }
        }

        /// <summary>
        /// Page changes only on acknowledgement: success moves to targetPage and failure restores
        /// currentPage. IsBusy is cleared in both cases.
        /// </summary>
        void RequestReports(Lorsalio.Websocket.IProtocolBufferData request, int currentPage, int targetPage)
        {
            IsBusy.Value = true;
            GameServer4X.Send(request, (msgId, status) =>
            {
                bool success = status == Lorsalio.Websocket.Ack.STATUS_SUCCESS;
                Page.Value = success ? targetPage : currentPage;
                IsBusy.Value = false;
            }, true);
        }

        void LoadReports(ICollection<Lorsalio.Server.Report> reports, int pageTotal)
        {
            // Kept at 1 or more, so the clamp in RequestPage has a usable upper bound when the
            // server reports 0 pages.
            PageTotal.Value = Mathf.Clamp(pageTotal, 1, int.MaxValue);

            // transform
            List<Report> convertedReports = new List<Report>();
            foreach (Lorsalio.Server.Report protoReport in reports)
            {
                convertedReports.Add(ReportState.LoadReport(protoReport));
            }

            this.Reports.Value = convertedReports;

            if (reportListView != null)
            {
                // Hacky but all the views are receiving a Unity notification on creation to set the page request callbacks, even though the viewport should only be
                // visible for a subset of reports shown in the list. If server ever needs to correctly paginate a very large amount of battle reports for rendering
                // then this approach will need to be re-worked. Also needs to be redone if reports ever get bound to other UI elements or custom reports don't fit
                // into the standard list - so it would only need to be done on certain items in the list.
                for (int i = 0; i < this.reportListView.Views.Count; i++)
                {
                    // Every battle log report view gets the same getter and paging callbacks.
                    // Paging the log dialog past either end therefore moves this dialog to its
                    // previous or next report page.
                    BattleLogReportView battleLogView = this.reportListView.Views[i] as BattleLogReportView;
                    if (battleLogView != null)
                        battleLogView.SetBattleRequest(0, GetBattleLogIds, OnPreviousPageButtonPressed, OnNextPageButtonPressed, 0);
                }
            }

            // Pairs with the AddCallbacks call that RequestPage makes while the dialog is
            // inactive.
            if (!this.isActiveAndEnabled)
                RemoveCallbacks();
        }

        /// <summary>
        /// Clears and refills the caller's list in place with the ids of battle log reports only,
        /// in report order.
        /// </summary>
        void GetBattleLogIds(BattleLogDisplayDialogData logData)
        {
            logData.logIds.Clear();

            List<Report> reports = Reports.Value;
            for (int i = 0; i < reports.Count; i++)
            {
                BattleLogReport battleLogReport = reports[i] as BattleLogReport;
                if (battleLogReport != null)
                    logData.logIds.Add(battleLogReport.battleLogId);
            }
        }
    }
}
