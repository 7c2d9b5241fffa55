/*
 * Drives the alliance menu: it holds bindable state for the shown alliance, for other alliances
 * split into plain listings and requests, and for activity reports and search input, and it
 * switches between sub-pages. While enabled it listens to GameServer4X result events. Each result
 * goes through SetAlliances, AddAlliances or AddAlliance into the two dictionaries, or through
 * OnAllianceDataReceived and RefreshCurrentAlliance to update the shown alliance and the
 * membership flag. OnShow chooses the alliance to display and the starting sub-page, and SetPage
 * activates the matching page root and sends refresh requests for some pages. Sub-page enum values
 * double as indexes into pageRoots and radio handler sub-pages, so their order matters.
 */
using System;
using System.Collections.Generic;
using Lorsalio.ChatServer;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa {
public class AllianceMenu : GuiPageContent
{
    /// <summary>
    /// One page root per AllianceSubPages value, indexed by the enum's integer value; SetPage skips
    /// null slots, but the array needs an entry for every value up to Requests (index 5) or the
    /// indexing throws.
    /// </summary>
    [SerializeField]
    private GameObject[] pageRoots;

    /// <summary>
    /// Set while a top-alliances request is in flight and cleared in its response callback, so
    /// RefreshTopAlliances sends at most one such request at a time.
    /// </summary>
    private bool refreshingTopAlliances;
    [SerializeField]
    private InputField searchInput;
    /// <summary>
    /// Radio groups told about sub-page changes by SetPageInternal; only those active in the
    /// hierarchy are updated.
    /// </summary>
    [SerializeField]
    private AllianceMenuRadioHandler[] toggleGroups;

    public readonly Bindable<bool> CanInteract = new Bindable<bool>();
    public readonly Bindable<bool> IsInAnAlliance = new Bindable<bool>();
    public readonly Bindable<AllianceSubPages> CurrentPage = new Bindable<AllianceSubPages>();
    public readonly Bindable<string> CurrentInputValue = new Bindable<string>();
    public readonly Bindable<string> CurrentActiveFilter = new Bindable<string>();
    public readonly Bindable<AllianceData> Alliance = new Bindable<AllianceData>();
    public readonly Bindable<bool> Searching = new Bindable<bool>();
    public readonly Bindable<bool> SearchReady = new Bindable<bool>(true);
    public readonly Bindable<bool> NoAlliancesFound = new Bindable<bool>();
    /// <summary>
    /// Number of request alliances holding an invitation for the local player, recomputed by
    /// SetAlliances.
    /// </summary>
    public readonly Bindable<int> AllianceInvitationsFound = new Bindable<int>();
    /// <summary>
    /// Alliances keyed by alliance id that are not treated as requests; AddAlliance removes an id
    /// from one dictionary whenever it adds it to the other.
    /// </summary>
    public readonly Bindable<DictionaryWithNew<string, Bindable<AllianceData>>> listAlliances = new Bindable<DictionaryWithNew<string, Bindable<AllianceData>>>();
    /// <summary>
    /// Alliances where the player's member level is Request, or that were added with
    /// forceAsRequest, such as the own alliance's merge-out requests.
    /// </summary>
    public readonly Bindable<DictionaryWithNew<string, Bindable<AllianceData>>> requestAlliances = new Bindable<DictionaryWithNew<string, Bindable<AllianceData>>>();
    public readonly Bindable<List<ActivityLogEntry>> AllianceReports = new Bindable<List<ActivityLogEntry>>();
    public readonly Bindable<AllianceMemberDefinition> LocalPlayerMemberLevel = new Bindable<AllianceMemberDefinition>();

    public enum AlliancePages
    {
        InAlliance,
        NotInAlliance
    }

    /// <summary>
    /// Integer values index pageRoots and are passed to radio handlers, so reordering members
    /// changes which root each button opens; Leaderboard has to stay at 3 to match pageRoots[3] in
    /// SetPage.
    /// </summary>
    public enum AllianceSubPages
    {
        Overview,
        Members,
        Vassals,
        Leaderboard,
        Alliances,
        Requests
    }

    /// <summary>
    /// Creates both dictionaries before the first OnEnable so later Clear and Add calls have a
    /// target; if the player already belongs to an alliance, its data is requested and delivered to
    /// OnAllianceDataReceived.
    /// </summary>
    private void Awake()
    {
        listAlliances.Value = new DictionaryWithNew<string, Bindable<AllianceData>>();
        requestAlliances.Value = new DictionaryWithNew<string, Bindable<AllianceData>>();
        if (PlayerState.me.Alliance != null)
        {
            AllianceState.Instance.GetAllianceAsync(PlayerState.me.AllianceId, OnAllianceDataReceived);
        }
    }

    /// <summary>
    /// Empties the lists and reports and marks them changed so bound views drop data from the
    /// previous visit, then subscribes to server results.
    /// </summary>
    private void OnEnable()
    {
        ClearAlliances(listAlliances);
        listAlliances.MarkChanged();
        ClearAlliances(requestAlliances);
        requestAlliances.MarkChanged();
        if (AllianceReports.Value != null)
        {
            AllianceReports.Value.Clear();
            AllianceReports.MarkChanged();
        }
        RegisterAll();
    }

    /// <summary>
    /// Clears the dictionaries without marking them changed and unsubscribes, so a disabled menu
    /// stops reacting to server results.
    /// </summary>
    private void OnDisable()
    {
        ClearAlliances(listAlliances);
        ClearAlliances(requestAlliances);
        UnregisterAll();
    }

    /// <summary>
    /// Has to remove exactly the handlers RegisterAll adds; the GameServer4X events are static, so
    /// a handler left attached keeps calling into this component.
    /// </summary>
    private void UnregisterAll()
    {
        GameServer4X._onPlayerAllianceResultReceived -= OnPlayerAllianceResultReceived;
        GameServer4X._onTopAlliancesResultReceived -= OnTopAlliancesResultReceived;
        GameServer4X._onFindAlliancesResultReceived -= OnFindAlliancesResultReceived;
        GameServer4X._onCreateAllianceResultReceived -= OnCreateAllianceResultReceived;
        GameServer4X._onAllianceResultReceived -= OnAllianceResultReceived;
        GameServer4X._onToastLogResult -= OnAllianceReportsReceived;
    }

    private void RegisterAll()
    {
        GameServer4X._onPlayerAllianceResultReceived += OnPlayerAllianceResultReceived;
        GameServer4X._onTopAlliancesResultReceived += OnTopAlliancesResultReceived;
        GameServer4X._onFindAlliancesResultReceived += OnFindAlliancesResultReceived;
        GameServer4X._onCreateAllianceResultReceived += OnCreateAllianceResultReceived;
        GameServer4X._onAllianceResultReceived += OnAllianceResultReceived;
        GameServer4X._onToastLogResult += OnAllianceReportsReceived;
    }

    /// <summary>
    /// Does nothing when the dictionary has no value; clearing listAlliances also blanks
    /// searchInput, while clearing requestAlliances leaves the field alone.
    /// </summary>
    private void ClearAlliances(Bindable<DictionaryWithNew<string, Bindable<AllianceData>>> dictionary)
    {
        if (dictionary.Value != null)
        {
            dictionary.Value.Clear();
            if (dictionary == listAlliances && searchInput != null)
            {
                searchInput.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Replaces both dictionaries with the given alliances, sorted by AddAlliance into listings and
    /// requests, then picks the sub-page for a player without an alliance id and recounts
    /// invitations.
    /// </summary>
    private void SetAlliances(IEnumerable<AllianceDefinition> data)
    {
        ClearAlliances(requestAlliances);
        ClearAlliances(listAlliances);
        AddAlliances(data);
        // True when the player has no alliance id; only then is the sub-page changed here.
        bool isPlayerInAnAlliance = string.IsNullOrEmpty(PlayerState.me.AllianceId);
        if (isPlayerInAnAlliance)
        {
            // Example: zero listed alliances and two requests while on Alliances opens Requests;
            // otherwise, including when Requests is already current, Alliances is chosen.
            if (CurrentPage.Value != AllianceSubPages.Requests && listAlliances.Value.Keys.Count == 0 && requestAlliances.Value.Keys.Count > 0)
            {
                SetPageInternal(AllianceSubPages.Requests);
            }
            else
            {
                SetPageInternal(AllianceSubPages.Alliances);
            }
        }
        // Counts request alliances with an invitation entry for the local player: three request
        // alliances, two of which invited the player, give 2.
        int count = 0;
        foreach (KeyValuePair<string, Bindable<AllianceData>> request in requestAlliances.Value)
        {
            count += request.Value.Value.AllianceDefinition.requests.Find((r) => r.invitation && r.player.playerId == PlayerState.me.PlayerId) != null ? 1 : 0;
        }
        AllianceInvitationsFound.Value = count;
    }


    /// <summary>
    /// Adds without clearing; a null sequence adds nothing but still marks both dictionaries
    /// changed and asks AllianceState to refresh invitations.
    /// </summary>
    private void AddAlliances(IEnumerable<AllianceDefinition> data, bool forceAsRequest = false)
    {
        if (data != null)
        {
            foreach (AllianceDefinition allianceData in data)
            {
                AddAlliance(allianceData, forceAsRequest);
            }
        }
        listAlliances.MarkChanged();
        requestAlliances.MarkChanged();
        AllianceState.Instance.RefreshAllianceInvitations();
    }

    /// <summary>
    /// Updates in place the entry whose key matches the alliance id and marks only that entry
    /// changed; a dictionary without the id is left untouched.
    /// </summary>
    private void RefreshAlliance(Bindable<DictionaryWithNew<string, Bindable<AllianceData>>> dictionary, AllianceData updatedAlliance)
    {
        foreach (KeyValuePair<string, Bindable<AllianceData>> keyValuePair in dictionary.Value)
        {
            if (keyValuePair.Key == updatedAlliance.AllianceDefinition.allianceId)
            {
                keyValuePair.Value.Value.SetAllianceDefinition(updatedAlliance.AllianceDefinition);
                keyValuePair.Value.MarkChanged();
            }
        }
    }

    /// <summary>
    /// Also pushes the definition into AllianceState. The target is requestAlliances when forced or
    /// when the player's member level in this alliance is Request, otherwise listAlliances; an
    /// existing entry is updated in place, keeping its Bindable instance, and the id is removed
    /// from the other dictionary.
    /// </summary>
    private void AddAlliance(AllianceDefinition data, bool forceAsRequest = false)
    {
        if (data == null)
        {
            return;
        }
        AllianceState.Instance.UpdateAlliance(data);
        Bindable<DictionaryWithNew<string, Bindable<AllianceData>>> addToDic = listAlliances;
        Bindable<DictionaryWithNew<string, Bindable<AllianceData>>> removeFromDic = requestAlliances;
        if (forceAsRequest || AllianceData.GetAllianceMemberLevel(data, PlayerState.me.PlayerId) == AllianceMemberLevels.Request)
        {
            addToDic = requestAlliances;
            removeFromDic = listAlliances;
        }
        if (addToDic.Value.ContainsKey(data.allianceId))
        {
            addToDic.Value[data.allianceId].Value.SetAllianceDefinition(data);
        }
        else
        {
            addToDic.Value[data.allianceId] = new Bindable<AllianceData>(new AllianceData(data));
        }
        if (removeFromDic.Value.ContainsKey(data.allianceId))
        {
            removeFromDic.Value.Remove(data.allianceId);
        }
    }

    /// <summary>
    /// Shows the alliance passed in AlliancePageParameters, falling back to the player's own
    /// alliance.
    /// </summary>
    public override void OnShow(GuiPageParameters parameters)
    {
        AllianceData allianceData = PlayerState.me.Alliance;
        if (parameters != null)
        {
            AlliancePageParameters allianceParams = parameters as AlliancePageParameters;
            if (allianceParams != null)
            {
                allianceData = allianceParams.Alliance;
            }
        }
        // Assigning null first makes the next assignment a change from null, even when the same
        // instance is shown again.
        if (allianceData != null)
        {
            Alliance.Value = null;
        }
        Alliance.Value = allianceData;
        CanInteract.SetValue(true);
        RefreshCurrentAlliance();
        // IsInAnAlliance is only true when Alliance.Value is the player's alliance, so
        // allianceData is non-null here; pending join or merge-in requests open Members first.
        if (IsInAnAlliance.Value)
        {
            if (allianceData.AllianceDefinition.requests.Count > 0 || allianceData.AllianceDefinition.mergeInRequests.Count > 0)
            {
                SetPageInternal(AllianceSubPages.Members);
            }
            else
            {
                SetPageInternal(AllianceSubPages.Overview);
            }
        }
        else
        {
            // When the player has no alliance or another alliance is shown, the alliances list is
            // opened and refreshed.
            SetPageInternal(AllianceSubPages.Alliances);
            RefreshTopAlliances();
        }
        // Passing an empty string makes SearchReady true whatever the field holds.
        OnSearchValueChanged(string.Empty);
        // With no alliance to show, the alliance advert dialog opens and the required-alliance
        // dialog is flagged as already shown on this page.
        if (Alliance.Value == null)
        {
            AllianceRequiredDialog.HasBeenShownOnAlliancePage = true;
            AllianceRequiredDialogParameters allianceDialogParams = new AllianceRequiredDialogParameters(Alliance.Value, true, false);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_alliance_advert, allianceDialogParams), null, null);
        }
    }

    public override void OnReset(GuiPageParameters parameters)
    {
        OnShow(parameters);
    }

    /// <summary>
    /// Only forwards the sub-page index to radio groups active in the hierarchy; it neither toggles
    /// pageRoots nor sets CurrentPage, which SetPage does.
    /// </summary>
    private void SetPageInternal(AllianceSubPages subPage)
    {
        foreach (AllianceMenuRadioHandler allianceMenuRadioHandler in toggleGroups)
        {
            if (allianceMenuRadioHandler != null && allianceMenuRadioHandler.gameObject.activeInHierarchy)
            {
                allianceMenuRadioHandler.SetSubPage((int)subPage);
            }
        }
    }

    /// <summary>
    /// Called by the sub-page buttons. Alliances and Overview send server refreshes first; the page
    /// root whose index matches the sub-page is activated and every other non-null root is
    /// deactivated.
    /// </summary>
    public void SetPage(AllianceSubPages subPage)
    {
        if (subPage == AllianceSubPages.Alliances)
        {
            RefreshTopAlliances();
        }
        if (subPage == AllianceSubPages.Overview)
        {
            RefreshToastLog();
        }
        foreach (AllianceSubPages allianceSubPage in Enum.GetValues(typeof(AllianceSubPages)))
        {
            if (pageRoots[(int)allianceSubPage] != null)
            {
                pageRoots[(int)allianceSubPage].SetActive(allianceSubPage == subPage);
            }
        }
        if (subPage == AllianceSubPages.Leaderboard)
        {
            // Index 3 is Leaderboard's enum value; its page is shown again with no parameters each
            // time it is selected.
            LeaderboardPage leaderboardPage = pageRoots[3].GetComponent<LeaderboardPage>();
            if (leaderboardPage != null)
            {
                leaderboardPage.OnShow(null);
            }
        }
        CurrentPage.Value = subPage;
    }

    /// <summary>
    /// Recomputes IsInAnAlliance from whether the shown alliance is the player's own and records
    /// the local player's member entry; if the player is not among the members,
    /// LocalPlayerMemberLevel keeps its previous value. The sub-page changes only when the flag
    /// flips, so repeated refreshes leave the current page alone.
    /// </summary>
    private void RefreshCurrentAlliance()
    {
        bool wasInAlliance = IsInAnAlliance.Value;
        IsInAnAlliance.Value = Alliance.Value != null && Alliance.Value.AllianceDefinition.allianceId == PlayerState.me.AllianceId;
        if (Alliance.Value != null && IsInAnAlliance.Value)
        {
            foreach (AllianceMemberDefinition allianceMemberDefinition in Alliance.Value.AllianceDefinition.members)
            {
                if (allianceMemberDefinition.player.playerId == PlayerState.me.PlayerId)
                {
                    LocalPlayerMemberLevel.Value = allianceMemberDefinition;
                    break;
                }
            }
        }
        if (IsInAnAlliance.Value != wasInAlliance)
        {
            if (!IsInAnAlliance.Value)
            {
                SetPageInternal(AllianceSubPages.Alliances);
            }
            else
            {
                SetPageInternal(AllianceSubPages.Overview);
            }
        }
    }

    /// <summary>
    /// Requests alliance-category activity log entries from the start; the count is the known total
    /// of activity log reports, or 10 until that total is known. The reply arrives through
    /// OnAllianceReportsReceived.
    /// </summary>
    private void RefreshToastLog()
    {
        GameServer4X.Send(new ToastLogRequest
        {
            start = 0,
            count = ReportState.Instance.HasReportCount[ReportTypes.ActivityLog] ? ReportState.Instance.TotalReportCount[ReportTypes.ActivityLog] : 10,
            category = (int)NotificationCategories.Alliance
        }, null);
    }

    private void RefreshTopAlliances()
    {
        if (!refreshingTopAlliances)
        {
            refreshingTopAlliances = true;
            GameServer4X.Send(new TopAlliancesRequest
            {
                filterRecommended = true
            }, delegate (int messageId, int status)
            {
                refreshingTopAlliances = false;
                return;
            });
            // The filter is cleared because the list will now hold recommended alliances rather
            // than the results of a name search.
            CurrentActiveFilter.Value = string.Empty;
        }
    }

    public void ShowMonumentDonation()
    {
        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_monument_donate), null, null);
    }

    public void ShowHelp()
    {
        MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_alliance_help));
    }

    public void ShowCreateAlliance()
    {
        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_alliance_create), null, null);
    }

    /// <summary>
    /// Does nothing without a shown alliance; otherwise opens the manage dialog for the shown
    /// alliance, which need not be the player's.
    /// </summary>
    public void ShowManageAlliance()
    {
        if (Alliance.Value == null)
        {
            return;
        }
        AlliancePageParameters alliancePageParameters = new AlliancePageParameters(Alliance.Value);
        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_alliance_manage, alliancePageParameters), null, null);
    }

    /// <summary>
    /// Switches to Overview only when the new alliance lists the local player as a member;
    /// Alliance.Value is not updated here.
    /// </summary>
    public void OnCreateAllianceResultReceived(CreateAllianceResult createAllianceResult)
    {
        if (createAllianceResult.alliance.members.Find(m => m.player.playerId == PlayerState.me.PlayerId) != null)
        {
            IsInAnAlliance.Value = true;
            SetPageInternal(AllianceSubPages.Overview);
        }
    }

    public void OnTopAlliancesResultReceived(TopAlliancesResult updateAlliancesResult)
    {
        SetAlliances(updateAlliancesResult.alliances);
        NoAlliancesFound.Value = updateAlliancesResult.alliances.Count == 0;
    }

    public void OnFindAlliancesResultReceived(FindAlliancesResult findAlliancesResult)
    {
        SetAlliances(findAlliancesResult.alliances);
        // A null result list also counts as no alliances found.
        NoAlliancesFound.Value = findAlliancesResult.alliances == null || findAlliancesResult.alliances.Count == 0;
    }

    /// <summary>
    /// Stores the alliance in AllianceState and passes the returned AllianceData on, so the shown
    /// alliance and any listed entries get the new definition.
    /// </summary>
    public void OnAllianceResultReceived(AllianceResult allianceResult)
    {
        AllianceData data = AllianceState.Instance.UpdateAlliance(allianceResult.alliance);
        OnAllianceDataReceived(data);
    }

    /// <summary>
    /// An empty result is ignored and the previous reports stay; otherwise the list is replaced,
    /// not appended to.
    /// </summary>
    public void OnAllianceReportsReceived(ToastLogResult reportsResult)
    {
        if (reportsResult.records.Count == 0)
        {
            return;
        }
        if (AllianceReports.Value == null)
        {
            AllianceReports.Value = new List<ActivityLogEntry>();
        }
        AllianceReports.Value.Clear();
        foreach (ToastRecord reportRecord in reportsResult.records)
        {
            AllianceReports.Value.Add(new ActivityLogEntry(reportRecord));
        }
        AllianceReports.MarkChanged();
    }

    /// <summary>
    /// Null is ignored. For the player's own alliance, the shown alliance is replaced, and if the
    /// player's request in it has Request level, it is also added to the dictionaries. Any other
    /// alliance only updates its existing entries in listAlliances and requestAlliances.
    /// </summary>
    public void OnAllianceDataReceived(AllianceData updatedAlliance)
    {
        if (updatedAlliance != null)
        {
            if (updatedAlliance.AllianceDefinition.allianceId == PlayerState.me.AllianceId)
            {
                Alliance.Value = null;
                Alliance.Value = updatedAlliance;
                AllianceMemberRequestDefinition allianceMemberRequestDefinition = AllianceData.GetRequest(updatedAlliance.AllianceDefinition, PlayerState.me.PlayerId);
                if (allianceMemberRequestDefinition != null && allianceMemberRequestDefinition.memberLevel == (int)AllianceMemberLevels.Request)
                {
                    AddAlliance(updatedAlliance.AllianceDefinition);
                    requestAlliances.MarkChanged();
                }
                RefreshCurrentAlliance();
                return;
            }
            RefreshAlliance(listAlliances, updatedAlliance);
            RefreshAlliance(requestAlliances, updatedAlliance);
        }
    }

    /// <summary>
    /// The first alliance in the result counts as the player's own when the player is a member of
    /// it: its merge-out requests are added as requests, it is removed from the list and becomes
    /// the shown alliance, and the remaining alliances go through AddAlliance. The local Alliance
    /// hides the field, which is reached as this.Alliance below.
    /// </summary>
    public void OnPlayerAllianceResultReceived(PlayerAllianceResult playerAllianceResult)
    {
        AllianceData Alliance = null;
        if (playerAllianceResult != null && playerAllianceResult.alliances.Count >= 1)
        {
            ClearAlliances(requestAlliances);
            AllianceDefinition allianceDefinition = playerAllianceResult.alliances[0];
            if (AllianceData.IsAllianceMember(allianceDefinition, PlayerState.me.PlayerId))
            {
                if (allianceDefinition.mergeOutRequests.Count > 0)
                {
                    AddAlliances(allianceDefinition.mergeOutRequests, true);
                }
                // RemoveAt changes the server's result list so the player's own alliance is not
                // also added as a listing.
                playerAllianceResult.alliances.RemoveAt(0);
                Alliance = AllianceState.Instance.UpdateAlliance(allianceDefinition);
            }
            AddAlliances(playerAllianceResult.alliances);
        }
        else
        {
            // With no alliances in the result, SetAlliances clears both dictionaries and picks the
            // page.
            SetAlliances(playerAllianceResult.alliances);
        }
        if (this.Alliance.Value == null || !this.Alliance.Value.Equals(Alliance) || Alliance != null)
        {
            // When the result held no alliance the player belongs to, the local is still null, so
            // the shown alliance is reset to null.
            this.Alliance.Value = null;
            this.Alliance.Value = Alliance;
        }
        RefreshCurrentAlliance();
    }

    /// <summary>
    /// Sends the raw field text as the name filter. Searching stays true until the server callback
    /// runs, and NoAlliancesFound is reset so an earlier empty result is not shown while waiting.
    /// Results arrive through OnFindAlliancesResultReceived.
    /// </summary>
    public void SearchAlliances()
    {
        FindAlliancesRequest findAlliancesRequest = new FindAlliancesRequest();
        findAlliancesRequest.name = searchInput.text;
        CurrentActiveFilter.Value = searchInput.text;
        Searching.Value = true;
        NoAlliancesFound.Value = false;
        GameServer4X.Send(findAlliancesRequest, delegate (int messageId, int status)
        {
            Searching.Value = false;
            return;
        });
    }

    /// <summary>
    /// Validation reads the field itself, not inputValue; ValidateAllianceName may rewrite
    /// inputString through ref, and the rewritten text is written back to the field. SearchReady is
    /// true for a valid name or when called with an empty argument, as OnShow does.
    /// </summary>
    public void OnSearchValueChanged(string inputValue)
    {
        string inputString = searchInput.text;
        string outputString = string.Empty;
        bool validName = AllianceState.ValidateAllianceName(ref inputString, ref outputString);
        searchInput.text = inputString;
        CurrentInputValue.Value = searchInput.text;
        SearchReady.Value = validName || inputValue == string.Empty;
    }
}
}
