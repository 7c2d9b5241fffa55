/*
 * Shows a summary of an alliance passed in AlliancePageParameters, where the record may be a
 * limited one. A limited record's id is kept in DeferredAllianceId and HasFullData stays false. A
 * later AllianceResult for the same alliance then completes the definition in place. The same id
 * lets ShowLeaderProfile fetch the full alliance before opening the leader's profile. Bookmark
 * availability is recomputed on show and whenever bookmarks change; the change subscription is
 * added in OnShow and removed in OnHide.
 */
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using MileRa;
using UnityEngine;

public class AllianceSummaryDialog : GuiPageContent
{
    public readonly Bindable<string> DeferredAllianceId = new Bindable<string>();
    public readonly Bindable<AllianceData> Alliance = new Bindable<AllianceData>();
    public readonly Bindable<bool> BusyOrWaiting = new Bindable<bool>();
    public readonly Bindable<bool> HasFullData = new Bindable<bool>();
    public readonly Bindable<bool> Bookmarkable = new Bindable<bool>();
    /// <summary>
    /// Set only when the page is shown with alliance parameters. Both Bookmarkable and
    /// BookmarkAlliance require it.
    /// </summary>
    private BookmarkDataTypeAlliance allianceBookmark = null;

    /// <summary>
    /// This server subscription follows the component's enabled state rather than OnShow and
    /// OnHide.
    /// </summary>
    private void OnEnable()
    {
        GameServer4X._onAllianceResultReceived += OnAllianceResultReceived;
    }

    private void OnDisable()
    {
        GameServer4X._onAllianceResultReceived -= OnAllianceResultReceived;
    }

    public void OnAllianceResultReceived(AllianceResult result)
    {
        // Applies only while full data is still awaited and the result is for the alliance on
        // display.
        if (!string.IsNullOrEmpty(DeferredAllianceId.Value) && Alliance.Value != null && result.alliance.allianceId == Alliance.Value.AllianceDefinition.allianceId)
        {
            SetAllianceDefinition(result.alliance);
        }
    }

    public override void OnShow(GuiPageParameters parameters)
    {
        if (parameters != null)
        {
            if (parameters is AlliancePageParameters autoStartParams)
            {
                var allianceId = autoStartParams.Alliance.AllianceDefinition.allianceId;
                Alliance.Value = autoStartParams.Alliance;
                // A full record leaves nothing deferred, so ShowLeaderProfile returns early for
                // it.
                if (!Alliance.Value.IsLimited)
                {
                    DeferredAllianceId.Value = null;
                    HasFullData.Value = true;
                }
                else
                {
                    DeferredAllianceId.Value = allianceId;
                    HasFullData.Value = false;
                }
                allianceBookmark = new BookmarkDataTypeAlliance(allianceId);
            }
            else
            {
                allianceBookmark = null;
            }
        }

        UpdateBinders();
        // Subscribed on every show and removed in OnHide, so each show adds exactly one handler.
        BookmarkState.BookmarksUpdated += UpdateBinders;

        DialogSystem.Instance.CullPage(GuiPageIdentifier.s_dialog_alliance_summary);
    }

    public override void OnHide(GuiPageParameters parameters)
    {
        BookmarkState.BookmarksUpdated -= UpdateBinders;
    }

    private void SetAllianceDefinition(AllianceDefinition allianceDef)
    {
        if (Alliance.Value.AllianceDefinition.allianceId == allianceDef.allianceId)
        {
            Alliance.Value.SetAllianceDefinition(allianceDef);
            // The definition changes inside the existing object, so the binding is flagged as
            // changed explicitly for listeners.
            Alliance.MarkChanged();
            HasFullData.Value = !Alliance.Value.IsLimited;
        }
    }

    public void ShowLeaderProfile()
    {
        // Runs only while an id is deferred and no earlier request is still pending.
        if (string.IsNullOrEmpty(DeferredAllianceId.Value) || BusyOrWaiting.Value)
        {
            return;
        }
        BusyOrWaiting.Value = true;

        // When the full alliance is not cached, it is fetched first; BusyOrWaiting clears once the
        // leader's profile is shown, or at once when no full alliance comes back.
        AllianceState.Instance.GetAllianceAsync(DeferredAllianceId.Value, (fullAlliance) =>
        {
            if (fullAlliance == null || fullAlliance.IsLimited)
            {
                BusyOrWaiting.Value = false;
                return;
            }
            PlayerState.Instance.ShowPlayerProfile(fullAlliance.Leader.playerId, true, () =>
            {
                BusyOrWaiting.Value = false;
            });
        });
    }

    public void BookmarkAlliance()
    {
        if (allianceBookmark != null && Bookmarkable.Value)
        {
            BookmarkState.Instance.PromptAddBookmark(allianceBookmark, Alliance.Value.AllianceDefinition.allianceName);
        }
    }

    public void UpdateBinders()
    {
        // Bookmarking is offered only when there is an alliance bookmark and it is not already
        // saved.
        Bookmarkable.Value = allianceBookmark != null && !BookmarkState.Instance.HasBookmark(allianceBookmark);
    }
}
