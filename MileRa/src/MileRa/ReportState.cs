/*
 * Keeps the client's cache of player reports, grouped by report type and keyed by each report's
 * absolute position in the server's list. RequestReports sends a request and marks the state as
 * Requesting. The reply arrives through GameServer4X._onUpdatePlayerReports into LoadReports,
 * which clears every cached type, updates the unseen report count, wraps each server report with
 * LoadReport, stores the total count and raises _onUpdateReportState. MarkAsSeen clears the unseen
 * report notification and tells the server the reports were checked.
 */
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.Utils;
using Lorsalio.Websocket;
using System;
using UnityEngine;

namespace MileRa
{
    public class ReportState : ServerStateBase<ReportState>
    {
        /// <summary>
        /// Raised at the end of LoadReports with the updated report type and the update's requested
        /// flag; it is not raised for an update whose type is 0.
        /// </summary>
        public static event Action<ReportTypes, bool> _onUpdateReportState = delegate { };

        public class ReportTypesComparer : System.Collections.Generic.IEqualityComparer<ReportTypes>
        {
            /// <summary>
            /// Two report types are equal only when their enum values match, and a type's hash is
            /// its underlying int value.
            /// </summary>
            public bool Equals(ReportTypes a, ReportTypes b) { return a == b; }
            public int GetHashCode(ReportTypes a) { return (int)a; }
        }

        /// <summary>
        /// The outer key is the report type and the inner key is the absolute report index (the
        /// update's start plus the offset within the page).
        /// </summary>
        public DictionaryWithNew<ReportTypes, DictionaryWithDefault<int, Report>> Reports = new DictionaryWithNew<ReportTypes, DictionaryWithDefault<int, Report>>(EnumComparers.ReportTypesComparer);
        public DictionaryWithDefault<ReportTypes, int> TotalReportCount = new DictionaryWithDefault<ReportTypes, int>(EnumComparers.ReportTypesComparer);
        public DictionaryWithDefault<ReportTypes, bool> HasReportCount = new DictionaryWithDefault<ReportTypes, bool>(EnumComparers.ReportTypesComparer);

        protected override void Awake()
        {
            base.Awake();

            GameServer4X._onUpdatePlayerReports += LoadReports;
        }

        protected override void ResetState()
        {
            Reports.Clear();
            TotalReportCount.Clear();
            HasReportCount.Clear();
            // Tile data cached by base report views is cleared together with the report data.
            BaseReportView.ResetCachedTiles();
        }

        /// <summary>
        /// Isn't really a monobehaviour service so we need to inject a new Copy into the state
        /// </summary>
        public static Report LoadReport(Lorsalio.Server.Report report, bool IsDialog = false)
        {
            // Battle and arena reports both become BattleLogReport, base reports become BaseReport,
            // and any other type falls back to a plain Report.
            if (report.type == (int)ReportTypes.BattleLog ||
                report.type == (int)ReportTypes.ArenaLog) { return new BattleLogReport(report, IsDialog); }

            else if (report.type == (int)ReportTypes.BaseSpawned) { return new BaseReport(report); }

            return new Report(report);
        }

        public void MarkAsSeen()
        {
            // The server is only told when at least one report is unseen; with a count of zero
            // nothing is sent.
            if (NotificationState.UnseenNotifications[NotificationState.NotificationTypes.Report].Value > 0)
            {
                NotificationState.ClearUnseenNotifications(NotificationState.NotificationTypes.Report);
                NotifyPlayerReportsChecked notify = new NotifyPlayerReportsChecked();
                GameServer4X.Send(notify);
            }
        }

        public void RequestReports(RequestPlayerReports requestReports, AckHandler callback)
        {
            // Stops overlapping requests: a call made while one is still outstanding is dropped
            // and its callback is never registered. LoadReports sets the status back to Idle.
            if(Status == GameServer4X.Status.Requesting) { return; }
            GameServer4X.Send(requestReports, callback);
            Status = GameServer4X.Status.Requesting;
        }

        public void LoadReports(UpdatePlayerReports reportUpdate)
        {
            // Every update clears all report types, not only the type it carries, so only the
            // latest page of the latest type stays cached.
            ResetState();

            // BattleLogAttacker updates leave the unseen report count unchanged; every other type
            // overwrites it with newCount.
            if (reportUpdate.type != (int)ReportTypes.BattleLogAttacker) { NotificationState.SetUnseenNotifications(NotificationState.NotificationTypes.Report, reportUpdate.newCount); }
            
            Status = GameServer4X.Status.Idle;
            // Type 0 carries nothing to store: the state has already been reset and marked Idle,
            // but no event is raised.
            if (reportUpdate.type == 0) { return; }

            ReportTypes type = (ReportTypes)reportUpdate.type;
            for (int ndx = 0; ndx < reportUpdate.reports.Count; ndx++)
            {
                // For example, start 10 with three reports stores them at indices 10, 11 and 12.
                int index = reportUpdate.start + ndx;
                Reports[type][index] = LoadReport(reportUpdate.reports[ndx]);
            }

            TotalReportCount[type] = reportUpdate.totalCount;
            // Any positive total count sets the flag; a total of zero clears it.
            HasReportCount[type] = reportUpdate.totalCount > 0;
            _onUpdateReportState.Invoke(type, reportUpdate.requested);
        }

    }
}
