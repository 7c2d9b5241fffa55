/*
 * Shows one battle log at a time from a list of log ids. Paging moves through that list and,
 * through callbacks carried in the page parameters, across the owner's pages of a larger set. On
 * enable the dialog reads BattleLogDisplayDialogParameters from the parent GuiPage, asks the owner
 * to fill the id list, and shows the log at logIndex. A log missing from BattleLogState is
 * requested, and ReceivedBattleLog shows it when it arrives. Stepping past either end of the list
 * stores a marker index and calls the owner's page callback. The next report update refills the
 * ids and resolves the marker.
 */
using MileRa;
using Lorsalio;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using UnityEngine.Assertions;

/// <summary>
/// Ids of the logs on the current page, plus the offset of the first of them within the whole set,
/// which turns a page index into a global position.
/// </summary>
public class BattleLogDisplayDialogData
{
    public List<string> logIds;
    public int logBaseIndex;
}

[System.Serializable]
public class BattleLogDisplayDialogParameters : Lorsalio.UI.GuiPageParameters
{
    public BattleLogDisplayDialogData logData = new BattleLogDisplayDialogData();
    public int logIndex;
    public int totalLogCount;

    public bool showDetailsDialogOnClose;

    /// <summary>
    /// All three default to empty actions, so calling them before SetMultipleLogs does nothing.
    /// SetMultipleLogs may store null, which is why the wrappers below check for null.
    /// </summary>
    private System.Action<BattleLogDisplayDialogData> getBattleLogIds = (logData) => { };
    private System.Action onPreviousPage = () => { };
    private System.Action onNextPage = () => { };

    /// <summary>
    /// logIndex and totalLogCount start at 0 and are set otherwise only by SetMultipleLogs or by
    /// the dialog itself.
    /// </summary>
    public BattleLogDisplayDialogParameters(List<string> logIds, int baseIndex = 0, bool showDetailsOnClose = false)
    {
        this.logData.logIds = logIds;
        this.logData.logBaseIndex = baseIndex;
        this.showDetailsDialogOnClose = showDetailsOnClose;
    }

    public BattleLogDisplayDialogParameters(string logId, bool showDetailsOnClose = false)
        : this(new List<string> { logId }, 0, showDetailsOnClose)
    {
    }

    /// <summary>
    /// For logs spread over several pages: the getter fills logData.logIds for the current page,
    /// and previousPage and nextPage make the owner switch pages.
    /// </summary>
    public void SetMultipleLogs (int logIndex, int totalLogCount, System.Action<BattleLogDisplayDialogData> getBattleLogIds, System.Action previousPage, System.Action nextPage)
    {
        this.logIndex = logIndex;
        this.totalLogCount = totalLogCount;
        this.getBattleLogIds = getBattleLogIds;
        this.onPreviousPage = previousPage;
        this.onNextPage = nextPage;
    }

    /// <summary>
    /// Passes this object's own logData, so the callback fills it in place and the dialog reads
    /// logIds from it afterwards.
    /// </summary>
    public void GetBattleLogIds()
    {
        if(getBattleLogIds != null)
            getBattleLogIds(this.logData);
    }

    public void PreviousPage()
    {
        if(onPreviousPage != null)
            onPreviousPage();
    }

    public void NextPage()
    {
        if(onNextPage != null)
            onNextPage();
    }
}

public class BattleLogDisplayDialog : MonoBehaviour
{
    #region Fields

    /// <summary>
    /// The log being shown; it is null while waiting for BattleLogState to deliver it.
    /// </summary>
    public readonly Bindable<BattleLog> battleLog = new Bindable<BattleLog>();
    public readonly Bindable<bool> BookmarkEnabled = new Bindable<bool>();
    public readonly Bindable<int> BattleLogIndex = new Bindable<int>();
    public readonly Bindable<int> NumBattleLogs = new Bindable<int>();

    [SerializeField] private BattleLogView logView;
    [SerializeField] private BattleLogReportView reportView;

    private BattleLogDisplayDialogParameters pageParameters = null;

    #endregion

    #region Events Management

    /// <summary>
    /// Handlers are subscribed before the first SetPage, so a log requested there is caught by
    /// ReceivedBattleLog.
    /// </summary>
    void OnEnable()
    {
        ReportState._onUpdateReportState += OnReportUpdate;

        BattleLogState._onUpdateBattleLogState += ReceivedBattleLog;

        BookmarkState.BookmarksUpdated += UpdateBookmarkBinders;
        GameServer4X._onSnapshotBattleLogResult += SnapshotBookmarkCompleted;

        // The explicit cast expects the parent page to have been opened with
        // BattleLogDisplayDialogParameters. The dialog writes logIndex back into this shared
        // object.
        pageParameters = (BattleLogDisplayDialogParameters)gameObject.GetComponentInParent<GuiPage>().PageParameters;
        pageParameters.GetBattleLogIds();

        SetPage();
    }

    void OnDisable()
    {
        ReportState._onUpdateReportState -= OnReportUpdate;

        BattleLogState._onUpdateBattleLogState -= ReceivedBattleLog;

        BookmarkState.BookmarksUpdated -= UpdateBookmarkBinders;
        GameServer4X._onSnapshotBattleLogResult -= SnapshotBookmarkCompleted;
    }

    /// <summary>
    /// Sets the scroll to the top (normalised position 1) at the end of the frame, after the new
    /// log content has been assigned.
    /// </summary>
    void ResetScroll()
    {
        var scrollRect = GetComponentInChildren<ScrollRect>();
        if(scrollRect != null)
        {
            Lorsalio.Utils.CoroutineUtils.OnFrameEnd(() =>
            {
                GetComponentInChildren<ScrollRect>().verticalNormalizedPosition = 1f;
            });
        }
    }

    public void ReceivedBattleLog(BattleLog log)
    {
        // Only copy the battle log if it is the one we want, and it's not already the one set.
        if(log != null && pageParameters.logIndex < pageParameters.logData.logIds.Count && pageParameters.logData.logIds[pageParameters.logIndex] == log.Id && log != battleLog.Value)
        {
            // Reusing UpdatePage with the current index assigns the views, flushes the squad and
            // card view managers, and refreshes bookmark state and scroll.
            battleLog.Value = log;
            UpdatePage(pageParameters.logIndex);
            UpdateBookmarkBinders();
            ResetScroll();
        }
    }

    #endregion

    #region BookmarkState

    /// <summary>
    /// Builds a bookmark key from the shown log's hash. The bookmark button is enabled only when a
    /// log is shown and that hash is not already bookmarked.
    /// </summary>
    public void UpdateBookmarkBinders()
    {
        if(battleLog.Value != null)
        {
            logBookmark = new BookmarkDataTypeBattleLog(battleLog.Value.LogHash);
        }
        else
        {
            logBookmark = null;
        }

        BookmarkEnabled.Value = logBookmark != null && !BookmarkState.Instance.HasBookmark(logBookmark);
    }

    public void BookmarkBattleLog()
    {
        if(BookmarkEnabled.Value && logBookmark != null && !BookmarkState.Instance.HasBookmark(logBookmark))
        {
            // Removing before adding leaves a single subscription even though OnEnable already
            // added one, so each snapshot result is handled once.
            GameServer4X._onSnapshotBattleLogResult -= SnapshotBookmarkCompleted;
            GameServer4X._onSnapshotBattleLogResult += SnapshotBookmarkCompleted;
            BookmarkState.Instance.SnapshotBattleLog(battleLog.Value);
        }
        // Disabled whether or not a snapshot started, so repeated presses don't start another one;
        // UpdateBookmarkBinders re-enables it when bookmarks change.
        BookmarkEnabled.Value = false;
    }

    BookmarkDataTypeBattleLog logBookmark = null;
    public void SnapshotBookmarkCompleted(Lorsalio.Server.SnapshotBattleLogResult snapshotResult)
    {
        // Unsubscribes after the first result; BookmarkBattleLog subscribes again for each new
        // snapshot.
        GameServer4X._onSnapshotBattleLogResult -= SnapshotBookmarkCompleted;

        // Reads battleLog.Value when the result arrives, so the title uses the log shown at that
        // moment: the localised label, " - ", then the log's short date.
        BookmarkDataTypeBattleLog bookmark = new BookmarkDataTypeBattleLog(battleLog.Value.LogHash);
        string bookmarkTitle = StringTable.GetString(Strings.BOOKMARK_TYPE_BATTLELOG_SNAP);
        DateTime logTime = battleLog.Value.GetTimeStamp();
        bookmarkTitle = bookmarkTitle + " - " + logTime.ToShortDateString();

        BookmarkState.Instance.PromptAddBookmark(bookmark, bookmarkTitle);
    }

    #endregion

    #region Page Logic

    /// <summary>
    /// BattleLogIndex is the global position: for example, base 20 plus index 3 gives 23. With an
    /// empty id list only the bookmark state and scroll are refreshed.
    /// </summary>
    private void SetPage()
    {
        if (pageParameters != null && pageParameters.logData.logIds.Count > 0)
        {
            BattleLogIndex.Value = pageParameters.logData.logBaseIndex + pageParameters.logIndex;
            NumBattleLogs.Value = pageParameters.totalLogCount;

            // A null entry means the log is not cached yet; the request is sent and
            // ReceivedBattleLog completes the display on arrival.
            battleLog.Value = (BattleLog)BattleLogState.Instance.BattleLogs[pageParameters.logData.logIds[pageParameters.logIndex]];
            if (battleLog.Value == null)
            {
                BattleLogState.Instance.RequestBattleLog(pageParameters.logData.logIds[pageParameters.logIndex]);
            }
            else
            {
                UpdatePage(pageParameters.logIndex);
            }
        }

        UpdateBookmarkBinders();
        ResetScroll();
    }

    public void NextPage()
    {
        // Takes the larger of the page's id count and the total, so stepping is allowed whenever
        // more than one log exists anywhere. UpdatePage decides whether the step stays on this
        // page or moves to another.
        int numBattleLogs = Mathf.Max(pageParameters.logData.logIds.Count, pageParameters.totalLogCount);
        if (numBattleLogs > 1)
        {
            UpdatePage(pageParameters.logIndex + 1);
        }
    }

    public void PrevPage()
    {
        int numBattleLogs = Mathf.Max(pageParameters.logData.logIds.Count, pageParameters.totalLogCount);
        if (numBattleLogs > 1)
        {
            UpdatePage(pageParameters.logIndex - 1);
        }
    }

    /// <summary>
    /// An index in range shows that log. Below 0 or past the end, it stores a marker in logIndex
    /// and asks the owner to switch pages, and GetBattleLogIds resolves the marker after the next
    /// report update.
    /// </summary>
    void UpdatePage(int pageIndex)
    {
        if (pageIndex >= 0 && pageIndex < pageParameters.logData.logIds.Count)
        {
            var newLogId = pageParameters.logData.logIds[pageIndex];
            pageParameters.logIndex = pageIndex;

            BattleLogIndex.Value = pageParameters.logData.logBaseIndex + pageParameters.logIndex;

            battleLog.Value = (BattleLog)BattleLogState.Instance.BattleLogs[newLogId];
            if (battleLog.Value == null)
            {
                BattleLogState.Instance.RequestBattleLog(newLogId);

            }
            else if (logView != null && reportView != null)
            {
				// Views are filled only when the log is cached and both view references are
				// assigned.
				logView.Item = battleLog.Value;
                reportView.Item = battleLog.Value.Report;
			}

            SquadViewManager.Instance.FlushAll();
            CardViewManager.Instance.FlushAll();

            UpdateBookmarkBinders();
            ResetScroll();
        }
        else if(pageIndex < 0)
        {
            // Past the start of the list: the marker set to int.MaxValue makes GetBattleLogIds land on
            // the last log of the previous page once it loads.
            pageParameters.logIndex = int.MaxValue;
            pageParameters.PreviousPage();
        }
        else if(pageIndex >= pageParameters.logData.logIds.Count)
        {
            // GetBattleLogIds turns this -1 marker into 0, so the next page opens at its first
            // log.
            pageParameters.logIndex = -1;
            pageParameters.NextPage();
        }
    }

    #endregion

    #region Report Updates

    /// <summary>
    /// Any report update, whatever its type, is deferred to the end of the frame and then refetches
    /// the ids and reshows the page.
    /// </summary>
    void OnReportUpdate(ReportTypes reportTypeUpdated, bool wasUpdateRequestedByClient)
    {
        Lorsalio.Utils.CoroutineUtils.OnFrameEnd(() => GetBattleLogIds());
    }

    /// <summary>
    /// Clamps logIndex to the refreshed list: with 5 ids, int.MaxValue becomes 4 and -1 becomes 0.
    /// With 0 ids a non-negative index becomes -1, and SetPage then shows no log.
    /// </summary>
    void GetBattleLogIds()
    {
        pageParameters.GetBattleLogIds();

        // A negative index (set when moving to the next page) becomes 0; any other index is kept,
        // limited to the last log.
        pageParameters.logIndex = pageParameters.logIndex < 0 ? 0 : Mathf.Min(pageParameters.logIndex, pageParameters.logData.logIds.Count - 1);

        SetPage();
    }

    #endregion
}
