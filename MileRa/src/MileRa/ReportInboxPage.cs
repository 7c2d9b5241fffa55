/*
 * Shows a paged inbox of reports in four views (player battles, alliance battles, spawned bases,
 * activity log), each drawn from a fixed pool of pre-spawned rows under its own parent. OnShow
 * builds the pools, subscribes to report, toast-log and tile events, and requests the first page;
 * OnHide unsubscribes and destroys the pools. Every request goes through RepopulateContent, which
 * sends a filtered toast-log request for the activity log and otherwise asks ReportState for one
 * page. Results arrive later in OnReportUpdate or OnActivityLogUpdate, which fill pool rows.
 * IsBusy is raised when a request is sent and lowered when results arrive or the send fails, and
 * most input handlers ignore clicks while it is raised.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.Server;
using Lorsalio.Websocket;
using Lorsalio.Localisation;
using static Lorsalio.Grid;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using System.Collections.Generic;
using System;
using Region = Lorsalio.Grid.Region;

namespace MileRa
{
    public class ReportInboxPage : GuiPageContent
    {
        [SerializeField]
        private RectTransform battleLogParent;

        [SerializeField]
        private RectTransform battleAllianceLogParent;

        [SerializeField]
        private BattleLogReportView battleLogReportPrefab;

        [SerializeField]
        private RectTransform baseReportParent;

        [SerializeField]
        private BaseReportView baseReportPrefab;

        [SerializeField]
        private RectTransform activityReportParent;

        [SerializeField]
        private GameObject activityReportPrefab;

        [SerializeField]
        private RectTransform activityReportFilterParent;

        [SerializeField]
        private GameObject activityReportFilterPrefab;

        [SerializeField]
        private GameObject battleReportTypeViewPrefab;

        [SerializeField]
        private BattleReportTypes battleReportTypeSelectionDefault = BattleReportTypes.All;

        [SerializeField]
        private Strings battleReportTypeSortTitle = Strings.REPORT_REPORT_TYPE;

        [SerializeField]
        private Strings battleReportTypeSortSubTitle = Strings.REPORT_REPORT_TYPE;

        [SerializeField]
        private Strings battleReportPlayerNameSearchSubTitle = Strings.ENTER_PLAYER_NAME;

        [SerializeField]
        private InputField battleReportLocationXInput;

        [SerializeField]
        private InputField battleReportLocationYInput;

        [SerializeField]
        private InputField battleAllianceReportLocationXInput;

        [SerializeField]
        private InputField battleAllianceReportLocationYInput;

        /// <summary>
        /// Location filter coordinates; null means no location filter. Both are set together, and
        /// only when both inputs parse as integers.
        /// </summary>
        private int? battleReportLocationX = null;

        private int? battleReportLocationY = null;

        /// <summary>
        /// Page size and also the number of rows spawned per pool, so a page can never show more
        /// rows than this.
        /// </summary>
        [SerializeField]
        private int reportsPerPage = 10;
        private enum ReportPageViewType
        {
            BattlePlayer,
            BattleAlliance,
            Base,
            Activity
        }
        /// <summary>
        /// Pairs a row prefab with the parent it is spawned under; Views stays null until OnShow
        /// spawns the rows.
        /// </summary>
        private class ReportViewPool
        {
            public ReportViewPool(GameObject prefab, RectTransform parent)
            {
                Prefab = prefab;
                Parent = parent;
            }

            public GameObject Prefab;
            public RectTransform Parent;
            public List<GameObject> Views;
        }

        private EntityDefinition frontierBaseDef;

        /// <summary>
        /// Refers to either the player or the alliance input pair, depending on the current battle
        /// context; ResetBattleReportFilters clears whichever pair is referenced here.
        /// </summary>
        private InputField locationXInput;
        private InputField locationYInput;

        /// <summary>
        /// Last known total for the current report type; it drives PageCount and is handed to each
        /// battle row view.
        /// </summary>
        private int totalReportCount;

        public readonly Bindable<ReportTypes> CurrentType = new Bindable<ReportTypes>(ReportTypes.BattleLog);

        public readonly Bindable<int> CurrentPage = new Bindable<int>();
        public readonly Bindable<int> PageCount = new Bindable<int>();
        public readonly Bindable<int> ReportCount = new Bindable<int>();
        public readonly Bindable<Base> FrontierBase = new Bindable<Base>();
        public readonly Bindable<BattleReportTypes> BattleReportTypeSelection = new Bindable<BattleReportTypes>();
        public readonly Bindable<BattleReportContextTypes> BattleReportContextTypeSelection = new Bindable<BattleReportContextTypes>();
        public readonly Bindable<string> BattleReportPlayerName = new Bindable<string>();
        public readonly Bindable<bool> IsBusy = new Bindable<bool>();

        /// <summary>
        /// One spawned filter toggle per NotificationCategories value; RequestActivityLog reads
        /// which of them are enabled.
        /// </summary>
        private List<GameObject> activityFilterObjects = new List<GameObject>();

        /// <summary>
        /// Empty outside the OnShow–OnHide span; RepopulateContent checks its count before
        /// requesting non-activity reports.
        /// </summary>
        private Dictionary<ReportPageViewType, ReportViewPool> reportViewPools = new Dictionary<ReportPageViewType, ReportViewPool>();

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each OnShow depends on the previous OnHide
        /// having cleared the pools.
        /// </summary>
        public override void OnShow(GuiPageParameters parameters)
        {
            // Both battle pools use the same prefab but separate parents, so player and alliance
            // lists keep their own rows.
            this.reportViewPools.Add(ReportPageViewType.BattlePlayer, new ReportViewPool(this.battleLogReportPrefab.gameObject, this.battleLogParent));
            this.reportViewPools.Add(ReportPageViewType.BattleAlliance, new ReportViewPool(this.battleLogReportPrefab.gameObject, this.battleAllianceLogParent));
            this.reportViewPools.Add(ReportPageViewType.Base, new ReportViewPool(this.baseReportPrefab.gameObject, this.baseReportParent));
            this.reportViewPools.Add(ReportPageViewType.Activity, new ReportViewPool(this.activityReportPrefab, this.activityReportParent));

            foreach (var viewPool in this.reportViewPools)
            {
                var pool = viewPool.Value;
                // A freshly created pool always has null Views, so every pool spawns
                // reportsPerPage rows here.
                if (pool.Views == null)
                {
                    pool.Views = new List<GameObject>(reportsPerPage);

                    for (int i = 0; i < this.reportsPerPage; ++i)
                    {
                        var go = ObjectUtils.SpawnPrefab(pool.Prefab, pool.Parent);
                        // Rows start inactive; an active row means "in use", and CreateView hands
                        // out the first inactive one.
                        go.SetActive(false);
                        pool.Views.Add(go);
                    }
                }
            }

            // These subscriptions are removed in OnHide in the same order.
            GameServer4X._onToastLogResult += OnActivityLogUpdate;
            ReportState._onUpdateReportState += OnReportUpdate;
            MapData.onTilesChanged += OnTilesUpdate;

            frontierBaseDef = GameDefinitions.Entities[Entities.FrontierBase];
            this.FrontierBase.Value = new Base(frontierBaseDef);

            // The input pair is chosen before the reset below, so the reset clears the fields that
            // match the restored context.
            bool allianceContext = this.BattleReportContextTypeSelection.Value == BattleReportContextTypes.Alliance;
            this.locationXInput = allianceContext ? this.battleAllianceReportLocationXInput : this.battleReportLocationXInput;
            this.locationYInput = allianceContext ? this.battleAllianceReportLocationYInput : this.battleReportLocationYInput;

            // Filter toggles must exist before RepopulateContent, because an activity-log request
            // builds its category list from them.
            this.ResetBattleReportFilters();
            this.CreateActivityLogFilters();
            this.RepopulateContent();
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            GameServer4X._onToastLogResult -= OnActivityLogUpdate;
            ReportState._onUpdateReportState -= OnReportUpdate;
            MapData.onTilesChanged -= OnTilesUpdate;

            this.ClearActivityLogFilters();

            // Destroys every pooled row so the next OnShow spawns a fresh set.
            foreach (var viewPool in this.reportViewPools)
            {
                var pool = viewPool.Value;
                foreach (var view in pool.Views)
                {
                    UnityEngine.Object.Destroy(view);
                }

                pool.Views.Clear();
            }

            // Emptying the dictionary lets the next OnShow add the same keys again.
            this.reportViewPools.Clear();

            // Reset the filters when the panel closes so that we don't need to press the Reset button twice
            this.ResetBattleReportFilters();
        }

        /// <summary>
        /// Acts only when the radio turns on and the page is not already showing player battle
        /// logs. The reset clears the previously referenced input pair before the references
        /// switch.
        /// </summary>
        public void RadioHandler_ShowBattleReports(bool radioActive)
        {
            if (radioActive && 
                (this.CurrentType.Value != ReportTypes.BattleLog || this.BattleReportContextTypeSelection.Value != BattleReportContextTypes.Player))
            {
                this.BattleReportContextTypeSelection.Value = BattleReportContextTypes.Player;
                this.CurrentType.Value = ReportTypes.BattleLog;
                this.ResetBattleReportFilters();
                this.locationXInput = this.battleReportLocationXInput;
                this.locationYInput = this.battleReportLocationYInput;
                this.RepopulateContent();
            }
        }

        /// <summary>
        /// Same as the player handler, but selects the alliance context and its own coordinate
        /// inputs.
        /// </summary>
        public void RadioHandler_ShowAllianceBattleReports(bool radioActive)
        {
            if (radioActive &&
                (this.CurrentType.Value != ReportTypes.BattleLog || this.BattleReportContextTypeSelection.Value != BattleReportContextTypes.Alliance))
            {
                this.BattleReportContextTypeSelection.Value = BattleReportContextTypes.Alliance;
                this.CurrentType.Value = ReportTypes.BattleLog;
                this.ResetBattleReportFilters();
                this.locationXInput = this.battleAllianceReportLocationXInput;
                this.locationYInput = this.battleAllianceReportLocationYInput;
                this.RepopulateContent();
            }
        }

        /// <summary>
        /// Ignored while a request is pending or when spawned bases are already shown.
        /// </summary>
        public void RadioHandler_ShowSpawnedBuildings(bool radioActive)
        {
            if (radioActive &&
                !this.IsBusy.Value &&
                this.CurrentType.Value != ReportTypes.BaseSpawned)
            {
                this.CurrentType.Value = ReportTypes.BaseSpawned;
                this.RepopulateContent();
            }
        }

        public void RadioHandler_ShowActivityReports(bool radioActive)
        {
            if (radioActive && !this.IsBusy.Value && this.CurrentType.Value != ReportTypes.ActivityLog)
            {
                this.ShowActivityReports();
            }
        }

        /// <summary>
        /// Has no current-type check, so activating it while the activity log is shown still
        /// re-requests page 1.
        /// </summary>
        public void ShowAllianceReports(bool radioActive)
        {
            if (radioActive && !this.IsBusy.Value)
            {
                this.ShowActivityReports(true);
            }
        }

        private void ShowActivityReports(bool allianceOnly = false)
        {
            this.CurrentType.Value = ReportTypes.ActivityLog;
            this.RepopulateContent();
        }

        /// <summary>
        /// Page count is the total divided by page size, rounded up, with a minimum of 1. For
        /// example, 23 reports at 10 per page gives 3 pages, and 0 reports gives 1. The current
        /// page is then clamped into 1..PageCount, so page 5 becomes 3.
        /// </summary>
        private void UpdatePageCount()
        {
            totalReportCount = ReportState.Instance.TotalReportCount[this.CurrentType.Value];
            this.PageCount.Value = Mathf.Max(Mathf.CeilToInt((float)totalReportCount / (float)this.reportsPerPage), 1);
            this.CurrentPage.Value = Mathf.Max(1, Mathf.Min(this.CurrentPage.Value, this.PageCount.Value));
        }

        /// <summary>
        /// Page changes wrap around through MovePageBy and are skipped while a request is pending.
        /// </summary>
        public void NextPage()
        {
            if (!this.IsBusy.Value)
            {
                this.MovePageBy(1);
            }
        }
        public void PreviousPage()
        {
            if (!this.IsBusy.Value)
            {
                this.MovePageBy(-1);
            }
        }

        /// <summary>
        /// Raised by every filter toggle; returns to page 1 and re-requests without checking
        /// IsBusy.
        /// </summary>
        public void ChangeActivityLogFilters()
        {
            this.CurrentPage.Value = 1;
            this.RequestActivityLog();
        }

        public void OnBattleReportTypePressed()
        {
            if (!this.IsBusy.Value)
            {
                // The generator adds a BattleReportTypeListView to the dialog container and fills
                // it from the BattleReportTypes values.
                var battleReportTypesGenerator = EnumTypesListView<BattleReportTypeView, BattleReportTypes>.CreateGenerator((container) =>
                    container.gameObject.AddComponent<BattleReportTypeListView>(), battleReportTypeViewPrefab);

                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_auction_filter, new SortFilterDialogParameters(
                    battleReportTypesGenerator,
                    this.battleReportTypeSortTitle,
                    this.battleReportTypeSortSubTitle,
                    (selection) => {
                        var selectionType = (BattleReportTypes)selection.Value;

                        // Re-requests only on a real change; RepopulateContent's default page also
                        // sends the list back to page 1.
                        if (selectionType != this.BattleReportTypeSelection.Value)
                        {
                            this.BattleReportTypeSelection.Value = selectionType;
                            this.RepopulateContent();
                        }
                    })));
            }
        }

        public void OnBattleReportResetFiltersPressed()
        {
            if (!this.IsBusy.Value)
            {
                // Re-requests only if some filter was not at its default, so pressing reset on an
                // unfiltered list sends nothing.
                bool wasResetNecessary = this.ResetBattleReportFilters();

                if (wasResetNecessary)
                {
                    this.RepopulateContent();
                }
            }
        }

        public void OnBattleReportPlayerNameButtonPressed()
        {
            if (!this.IsBusy.Value)
            {
                // The same setter handles both dialog callbacks.
                var dialogParams = new AuctionSearchDialogParameters(SetBattleReportPlayerName, SetBattleReportPlayerName, this.battleReportPlayerNameSearchSubTitle);
                DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_auction_search, dialogParams));
            }
        }

        public void OnBattleReportMapLocationButtonPressed()
        {
            if (!this.IsBusy.Value)
            {
                int x = 0;
                // If either coordinate fails to parse, nothing happens and the stored filter is
                // kept.
                if (int.TryParse(this.locationXInput.text, out x))
                {
                    int y = 0;
                    if (int.TryParse(this.locationYInput.text, out y))
                    {
                        // A change is any difference from the stored coordinate, or no stored
                        // coordinate. For example, stored (10,20) and entered (10,21) changes y
                        // and triggers a new request.
                        bool xValueHasChanged = !this.battleReportLocationX.HasValue || !(this.battleReportLocationX.Value == x);
                        bool yValueHasChanged = !this.battleReportLocationY.HasValue || !(this.battleReportLocationY.Value == y);

                        if (xValueHasChanged || yValueHasChanged)
                        {
                            this.battleReportLocationX = x;
                            this.battleReportLocationY = y;
                            this.RepopulateContent();
                        }
                    }
                }
            }
        }

        public void RequestActivityLog()
        {
            this.ClearViews();

            // Start offset is (page−1)×page size, so page 3 at 10 per page starts at 20. The count
            // is the known total when ReportState has one for this type, otherwise one page's
            // worth.
            var r = new Lorsalio.Server.ToastLogRequestFiltered{
                    start=(this.CurrentPage.Value-1)*this.reportsPerPage,
                    count=ReportState.Instance.HasReportCount[this.CurrentType.Value] ?
                        ReportState.Instance.TotalReportCount[this.CurrentType.Value] : this.reportsPerPage};

            foreach (var obj in this.activityFilterObjects)
            {
                var filterView = obj.GetComponent<ActivityLogFilterEntryView>();
                if (filterView.IsEnabled())
                {
                    r.filterCategory.Add((int)filterView.Item.Category);
                }
            }

            // With every category switched off, no request is sent, the list stays empty, and
            // IsBusy is left as it was.
            var requestValid = r.filterCategory.Count > 0;
            if(requestValid)
            {
                this.IsBusy.Value = true;
                GameServer4X.Send(r, SendRequestCallback, true);
            }
            else
            {
                this.ClearViews();
            }

           
        }

        /// <summary>
        /// Only failure lowers IsBusy here; on success it stays raised until the matching update
        /// handler fills the views.
        /// </summary>
        private void SendRequestCallback(int messageId, int status)
        {
            if (status != Ack.STATUS_SUCCESS)
            {
                this.IsBusy.Value = false;
            }
        }

        /// <summary>
        /// Wraps at both ends: +1 from the last page goes to page 1, and −1 from page 1 goes to the
        /// last page. With a single page it wraps onto itself, and nothing is requested.
        /// </summary>
        void MovePageBy(int delta)
        {
            var page = this.CurrentPage.Value + delta;

            if      (page > this.PageCount.Value) { page = 1; }
            else if (page < 1)                    { page = this.PageCount.Value; }

            if (page != this.CurrentPage.Value)
            {
                this.RepopulateContent(page);
            }
        }

        /// <summary>
        /// Defaults to page 1, so every filter or view change restarts at the first page. Paging
        /// passes an explicit page instead.
        /// </summary>
        void RepopulateContent(int page=1)
        {
            this.CurrentPage.Value = page;

            if (this.CurrentType.Value == ReportTypes.ActivityLog)
            {
                this.RequestActivityLog();
            }
            else if (this.reportViewPools.Count > 0)
            {
                this.RequestReports();
            }     

        }

        /// <summary>
        /// UpdatePageCount runs before the offset is computed, so a page beyond the current known
        /// total is clamped first.
        /// </summary>
        void RequestReports()
        {       
            this.ClearViews();

            UpdatePageCount();

            int page = this.CurrentPage.Value - 1;
            var start = page * this.reportsPerPage;

            var requestPlayerReports = new Lorsalio.Server.RequestPlayerReports
            { 
                start=start,
                count=this.reportsPerPage,
                reportType=(int)this.CurrentType.Value,
            };

            switch(this.CurrentType.Value)
            {
                case ReportTypes.BattleLog:
                    requestPlayerReports.battleReportType = (int)BattleReportTypeSelection.Value;
                    requestPlayerReports.battleReportContextType = (int)BattleReportContextTypeSelection.Value;
                    requestPlayerReports.battleReportPlayerName = this.BattleReportPlayerName.Value;

                    // The location is sent only when both coordinates are set; the other battle
                    // filters are always sent for battle logs.
                    if (this.battleReportLocationX.HasValue &&
                        this.battleReportLocationY.HasValue)
                    {
                        requestPlayerReports.battleReportLocation = new Lorsalio.Server.Coord{ x = this.battleReportLocationX.Value, y = this.battleReportLocationY.Value };
                    }
                    break;
                default:
                    break;
            }

            this.IsBusy.Value = true;

            ReportState.Instance.RequestReports(requestPlayerReports, SendRequestCallback);


            // Marks reports as seen right after sending, not after the results arrive.
            ReportState.Instance.MarkAsSeen();
        }

        /// <summary>
        /// Counts the active rows in the current view's pool, so it reflects how many rows are on
        /// screen.
        /// </summary>
        void UpdateReportCount()
        {
            this.ReportCount.Value = 0;

            var reportViewPool = this.reportViewPools[this.GetReportPageViewType()];

            foreach (var go in reportViewPool.Views)
            {
                if (go.activeSelf)
                {
                    this.ReportCount.Value++;
                }
            }
        }

        /// <summary>
        /// Battle and arena logs choose the player or alliance pool from the context selection. Any
        /// type not listed falls back to the player battle pool.
        /// </summary>
        ReportPageViewType GetReportPageViewType()
        {
            var viewType = ReportPageViewType.BattlePlayer;
            switch(this.CurrentType.Value)
            {
                case ReportTypes.BattleLog:
                case ReportTypes.ArenaLog: viewType = this.BattleReportContextTypeSelection.Value == BattleReportContextTypes.Player ? ReportPageViewType.BattlePlayer : ReportPageViewType.BattleAlliance; break;
                case ReportTypes.BaseSpawned: viewType = ReportPageViewType.Base; break;
                case ReportTypes.ActivityLog: viewType = ReportPageViewType.Activity; break;
            }

            return viewType;
        }

        /// <summary>
        /// Deactivates every row in the current pool, then recounts, which leaves ReportCount at 0.
        /// </summary>
        void ClearViews()
        {
            var reportViewPool = this.reportViewPools[this.GetReportPageViewType()];

            foreach (var go in reportViewPool.Views)
            {
                go.SetActive(false);
            }            

            this.UpdateReportCount();
        }

        /// <summary>
        /// Updates for other report types are ignored, so a background update to a hidden list does
        /// not redraw the page.
        /// </summary>
        void OnReportUpdate(ReportTypes reportTypeUpdated, bool wasUpdateRequestedByClient)
        {
            if (reportTypeUpdated != this.CurrentType.Value)
            {
                return;
            }

            this.IsBusy.Value = false;

            this.ClearViews();

            if (this.CurrentType.Value != ReportTypes.BattleLog || wasUpdateRequestedByClient)
            {
                var start = (this.CurrentPage.Value - 1) * this.reportsPerPage;
                // The rows shown run from start up to the smaller of start+page size and this
                // count. For example, page 2 at 10 per page with 15 known reports gives rows 10 to
                // 14.
                var count = ReportState.Instance.HasReportCount[this.CurrentType.Value] ? ReportState.Instance.TotalReportCount[this.CurrentType.Value] : this.reportsPerPage;
                var end = Mathf.Min(start + this.reportsPerPage, count);
                var reports = ReportState.Instance.Reports[this.CurrentType.Value];

                for (int i = start; i < end; i++)
                {
                    var report = reports[i];

                    // Null entries are skipped, so a page can show fewer rows than the range
                    // covers.
                    if (report != null)
                    {
                        this.CreateView(report);
                        this.UpdateReportCount();
                    }
                }

                this.UpdatePageCount();

                if (reportTypeUpdated == ReportTypes.BaseSpawned)
                {
                    // Base rows depend on map tiles; OnTilesUpdate later hides rows whose tile
                    // holds no base.
                    BaseReportView.RequestMissingTiles();
                }

                var reportViewPool = this.reportViewPools[this.GetReportPageViewType()];
                RectTransform contentTransform = reportViewPool.Parent;
                // Shifts the content parent down by its current world y, moving the list back
                // toward its starting scroll position.
                contentTransform.Translate(0, -contentTransform.position.y, 0);

                if (this.CurrentType.Value == ReportTypes.BattleLog)
                {
                    // Every row in the pool gets the paging context, active or not, so a reused
                    // row already has current values when it is shown.
                    for (int i = 0; i < reportViewPool.Views.Count; i++)
                    {
                        BattleLogReportView battleReportView = reportViewPool.Views[i].GetComponent<BattleLogReportView>();
                        if (battleReportView != null)
                        {
                            battleReportView.SetBattleRequest(this.totalReportCount, this.GetBattleLogIds, this.PreviousPage, this.NextPage, (this.CurrentPage.Value-1)*this.reportsPerPage);
                        }
                        
                    }
                }

            }
            else
            {
                // Battle report updates not requested by the client re-request the first page so the paginated results start over.
                this.RepopulateContent();
            }
            // Runs for both branches, including the re-request path.
            ReportState.Instance.MarkAsSeen();
        }

        /// <summary>
        /// Fills the dialog data with the battle-log ids of visible rows in pool order, plus the
        /// index of the page's first report. Clearing first keeps repeated calls from adding up.
        /// </summary>
        private void GetBattleLogIds(BattleLogDisplayDialogData logData)
        {
            logData.logIds.Clear();
            var reportViewType = this.GetReportPageViewType();
            if (reportViewType == ReportPageViewType.BattlePlayer || reportViewType == ReportPageViewType.BattleAlliance)
            {
                var reportViewPool = this.reportViewPools[reportViewType];

                foreach (var go in reportViewPool.Views)
                {
                    if (go.activeSelf)
                    {
                        BattleLogReportView battleLogReport = go.GetComponent<BattleLogReportView>();
                        if (battleLogReport != null)
                        {
                            BattleLogReport report = battleLogReport.Item as BattleLogReport;

                            if (report != null)
                            {
                                logData.logIds.Add(report.battleLogId);
                            }
                        }
                    }
                }
            }
            logData.logBaseIndex = (this.CurrentPage.Value - 1) * this.reportsPerPage;
        }

        /// <summary>
        /// Records are written into pool rows in order. Once every row is in use, CreateView
        /// returns null and the remaining records are not shown.
        /// </summary>
        void OnActivityLogUpdate(ToastLogResult result)
        {
            if (this.CurrentType.Value != ReportTypes.ActivityLog)
            {
                return;
            }

            this.ClearViews();

            for (var i = 0; i < result.records.Count; i++)
            {
                var record = result.records[i];
                var viewObj = this.CreateView();
                if (viewObj != null)
                {
                    // CreateView was called without a report, so it returned an inactive row; the
                    // row is filled and activated here.
                    var activityLogEntryView = viewObj.GetComponent<ActivityLogEntryView>();
                    activityLogEntryView.Item = new ActivityLogEntry(record);
                    viewObj.SetActive(true);
                }

                this.UpdateReportCount();
            }

            // Page count comes from the server's total, but CurrentPage is not clamped here the
            // way UpdatePageCount clamps it.
            this.totalReportCount = result.totalRecords;
            this.PageCount.Value = Mathf.Max(Mathf.CeilToInt((float)totalReportCount / (float)this.reportsPerPage), 1);
            this.IsBusy.Value = false;
        }

        private void SetBattleReportPlayerName(string playerName)
        {
            if (playerName != this.BattleReportPlayerName.Value)
            {
                this.BattleReportPlayerName.Value = playerName;
                this.RepopulateContent();
            }
        }

        /// <summary>
        /// Returns true if any filter differed from its default, and always writes the defaults. A
        /// player name of anything other than the empty string, null included, counts as set. Input
        /// texts are cleared only when an input pair is referenced.
        /// </summary>
        private bool ResetBattleReportFilters()
        {
            bool resetNecessary = false;

            resetNecessary |= !(this.BattleReportTypeSelection.Value == this.battleReportTypeSelectionDefault);
            this.BattleReportTypeSelection.Value = this.battleReportTypeSelectionDefault;

            resetNecessary |= this.BattleReportPlayerName.Value != string.Empty;
            this.BattleReportPlayerName.Value = string.Empty;

            resetNecessary |= this.battleReportLocationX.HasValue;
            this.battleReportLocationX = null;
            if (this.locationXInput != null)
            {
                this.locationXInput.text = string.Empty;
            }

            resetNecessary |= this.battleReportLocationY.HasValue;
            this.battleReportLocationY = null;
            if (this.locationYInput != null)
            {
                this.locationYInput.text = string.Empty;
            }

            return resetNecessary;
        }

        /// <summary>
        /// Component the dialog generator attaches to its container to list battle report types.
        /// </summary>
        class BattleReportTypeListView : EnumTypesListView<BattleReportTypeView, BattleReportTypes> {}


        /// <summary>
        /// Spawns one toggle per category, all enabled at first, so the first activity request
        /// covers every category.
        /// </summary>
        void CreateActivityLogFilters()
        {
            var notificationCategories = Enum.GetValues(typeof(NotificationCategories));
            foreach (NotificationCategories category in notificationCategories)
            {
                var obj = ObjectUtils.SpawnPrefab(this.activityReportFilterPrefab, this.activityReportFilterParent);
                var entryView = obj.GetComponent<ActivityLogFilterEntryView>();
                entryView._onFilterChange += ChangeActivityLogFilters;
                entryView.Item = new ActivityLogFilterEntry(category, true);
                this.activityFilterObjects.Add(obj);
            }
        }

        /// <summary>
        /// Destroys every child of the filter parent; the tracking list is emptied only when that
        /// parent exists.
        /// </summary>
        void ClearActivityLogFilters()
        {
            if (this.activityReportFilterParent != null)
            {
                ObjectUtils.DestroyChildren(this.activityReportFilterParent.gameObject);
                this.activityFilterObjects.Clear();
            }
        }

        /// <summary>
        /// Returns the first inactive row in the current pool, or null if all rows are active. With
        /// a report, the row is filled and activated. Without one, it stays inactive for the caller
        /// to fill.
        /// </summary>
        GameObject CreateView(Report report=null)
        {
            GameObject view = null;
            var reportViewPool = this.reportViewPools[this.GetReportPageViewType()];

            foreach (var gameObject in reportViewPool.Views)
            {
                if (!gameObject.activeSelf)
                {
                    view = gameObject;

                    if (report != null)
                    {
                        var reportView = view.GetComponent<ReportView>();
                        reportView.Item = report;
                        view.SetActive(true);
                    }

                    break;
                }
            }

            return view;
        }

        /// <summary>
        /// Only runs while spawned bases are shown. It hides active rows whose map tile has no base
        /// and never re-shows hidden rows.
        /// </summary>
        void OnTilesUpdate(MapData tileData, Region region)
        {
            if (this.CurrentType.Value == ReportTypes.BaseSpawned)
            {
                var reportViewPool = this.reportViewPools[ReportPageViewType.Base];

                foreach (var go in reportViewPool.Views)
                {
                    if (go.activeSelf)
                    {
                        BaseReportView baseReportView = go.GetComponent<BaseReportView>();
                        if (baseReportView != null)
                        {
                            bool show = MapData.MainTileContainer.GetTile(baseReportView.MapTile.Value.X, baseReportView.MapTile.Value.Y).TileBase != null;
                            go.SetActive(show);
                        }
                    }
                }
            }
        }
    }
}
