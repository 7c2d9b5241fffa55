/*
 * Shows one pending alliance request and lets the local player view the requester, accept it or
 * reject it. The request is either a player asking to join or another alliance asking to merge.
 * OnShow picks one of two Refresh overloads from AllianceRequestParameters.isPlayer. Each overload
 * stores its request view, sets IsAlliance and sets requestMemberId to a player or alliance id.
 * ViewDetails and RespondToRequest later read those values to choose which profile to open and
 * which request object to answer. Busy is raised while a server call is pending and lowered by the
 * callbacks, and a successful response closes the dialog.
 */
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using MileRa;

public class AllianceRequestDetailsDialog : GuiPageContent
{
    /// <summary>
    /// Member level value that marks the leader in a merge request's member list; it is compared
    /// directly with each memberLevel.
    /// </summary>
    private const int LeaderMemberLevelId = -85667154;

    public readonly Bindable<bool> IsAlliance = new Bindable<bool>();
    public readonly Bindable<bool> Busy = new Bindable<bool>();
    public readonly Bindable<string> Name = new Bindable<string>();
    public readonly Bindable<string> LeaderName = new Bindable<string>();
    public readonly Bindable<string> Message = new Bindable<string>();
    public readonly Bindable<string> TimeOfRequest = new Bindable<string>();
    public readonly Bindable<string> PlayerId = new Bindable<string>();
    public readonly Bindable<string> AllianceId = new Bindable<string>();
    public readonly Bindable<bool> Invitation = new Bindable<bool>();
    public readonly Bindable<string> InvitedById = new Bindable<string>();
    public readonly Bindable<string> InvitedByName = new Bindable<string>();
    public readonly Bindable<bool> InvitedMe = new Bindable<bool>();
    public readonly Bindable<bool> InvitedByMe = new Bindable<bool>();
    public readonly Bindable<bool> CanCancelInvitation = new Bindable<bool>();
    public readonly Bindable<bool> RequesterIsSubjugated = new Bindable<bool>();
    public readonly Bindable<bool> LocalAllianceIsSubjugated = new Bindable<bool>();
    public readonly Bindable<bool> InsufficientRoomToAccept = new Bindable<bool>();

    /// <summary>
    /// Only one of these two views is set on each show. RespondToRequest chooses between them by
    /// IsAlliance, so a view left over from an earlier show is not used.
    /// </summary>
    private AllianceMemberRequestView memberRequest;
    private AllianceMergeRequestView mergeRequest;
    private string requestMemberId;

    public override void OnShow(GuiPageParameters parameters)
    {
        if (parameters != null )
        {
            if (parameters is AllianceRequestParameters autoStartParams)
            {
                if (autoStartParams.isPlayer)
                {
                    Refresh(autoStartParams.memberRequest);
                }
                else
                {
                    Refresh(autoStartParams.mergeRequest);
                }
                // True only when the local player has an alliance whose subjugator has a non-empty
                // id.
                LocalAllianceIsSubjugated.Value = PlayerState.me.Alliance != null && PlayerState.me.Alliance.Subjugator != null && !string.IsNullOrEmpty(PlayerState.me.Alliance.Subjugator.Id);
            }
        }            
    }

    public void ViewDetails()
    {
        // The completion callback clears Busy once the profile page reports it is done.
        System.Action completeAction = () =>
        {
            Busy.Value = false;
        };
        Busy.Value = true;
        // For a merge request, requestMemberId holds an alliance id; for a member request, it
        // holds a player id.
        if (IsAlliance.Value)
        {
            AllianceState.Instance.ShowAllianceProfilePage(requestMemberId, completeAction);
        }
        else
        {
            PlayerState.Instance.ShowPlayerProfile(requestMemberId, true, completeAction);
        }
    }

    private void Refresh(AllianceMemberRequestView memberRequestView)
    {
        memberRequest = memberRequestView;
        IsAlliance.Value = false;
        requestMemberId = memberRequestView.Item.player.playerId;
        PlayerId.Value = requestMemberId;
        // timeOfRequest is Unix time. It is converted to a local DateTime and inserted into the
        // localised date format string.
        TimeOfRequest.Value = string.Format(StringTable.GetString(Strings.DATE_YEAR_MONTH_DAY_FULL_TIME), TimeUtils.FromUnixTime(memberRequestView.Item.timeOfRequest).ToLocalTime());
        Name.Value = memberRequestView.Item.player.name;
        // Player requests have no leader. The field is cleared so that a name from an earlier
        // merge request does not stay visible.
        LeaderName.Value = string.Empty;
        Message.Value = memberRequestView.Item.requestText;
        Invitation.Value = memberRequestView.Item.invitation;
        InvitedById.Value = memberRequestView.Item.invitedById;
        InvitedByName.Value = memberRequestView.Item.invitedByName;
        RequesterIsSubjugated.Value = memberRequestView.Item.player.subjugator != null && !string.IsNullOrEmpty(memberRequestView.Item.player.subjugator.subjugatorId);
        // A single new member needs one free slot. For example, 50 members with a maximum of 50
        // gives true, and 49 gives false. Without an alliance the flag is false.
        InsufficientRoomToAccept.Value = PlayerState.me.Alliance != null && PlayerState.me.Alliance.NoOfMembers >= PlayerState.me.Alliance.stats[Stats.MaxMembers];
        if (PlayerState.me.Alliance != null)
        {
            // The local player's rank is looked up, and that rank's ApproveRequest flag decides
            // whether they may cancel an invitation.
            var memberLevel = AllianceData.GetAllianceMemberLevel(PlayerState.me.Alliance, PlayerState.me.PlayerId);
            CanCancelInvitation.Value = GameDefinitions.AllianceMemberLevels[memberLevel].Flag[FlagTypes.ApproveRequest];
        }
        else
        {
            CanCancelInvitation.Value = false;
        }
        // InvitedMe is true when the request's player is the local player. InvitedByMe is true
        // when the local player sent the invitation.
        InvitedMe.Value = memberRequestView.Item.player.playerId == PlayerState.me.PlayerId;
        InvitedByMe.Value = memberRequestView.Item.invitedById == PlayerState.me.PlayerId;
    }

    private void Refresh(AllianceMergeRequestView mergeRequestView)
    {
        mergeRequest = mergeRequestView;
        IsAlliance.Value = true;
        requestMemberId = mergeRequestView.Item.AllianceDefinition.allianceId;
        AllianceId.Value = requestMemberId;
        Name.Value = mergeRequestView.Item.AllianceDefinition.allianceName;
        Invitation.Value = false;
        InvitedById.Value = string.Empty;
        // Both alliances' members must fit together. For example, 30 + 20 against a maximum of 50
        // gives false, while 30 + 21 gives true.
        InsufficientRoomToAccept.Value = PlayerState.me.Alliance.NoOfMembers + mergeRequestView.Item.NoOfMembers > PlayerState.me.Alliance.stats[Stats.MaxMembers];
        // Stops at the first leader found. If there is none, LeaderName keeps its previous value.
        foreach (Lorsalio.Server.AllianceMemberDefinition memberDef in mergeRequestView.Item.AllianceDefinition.members)
        {
            if (memberDef.memberLevel == LeaderMemberLevelId)
            {
                LeaderName.Value = memberDef.player.name;
                break;
            }
        }
        IsAlliance.Value = true;
        RequesterIsSubjugated.Value = mergeRequestView.Item.AllianceDefinition.subjugator != null && !string.IsNullOrEmpty(mergeRequestView.Item.AllianceDefinition.subjugator.subjugatorId);
        // Fetches the full alliance and replaces the view's Item with it. The bindables set above
        // are not updated from that result.
        AllianceState.Instance.GetAllianceAsync(requestMemberId, (allianceData) =>
        {
            if (mergeRequestView != null)
            {
                mergeRequestView.Item = allianceData;
            }
        });
    }

    private void RefreshClear()
    {
        Name.Value = string.Empty;
        LeaderName.Value = string.Empty;
        Message.Value = string.Empty;
    }

    public void RejectRequest()
    {
        RespondToRequest(false);
    }

    public void AcceptRequest()
    {
        RespondToRequest(true);
    }

    /// <summary>
    /// Both outcomes share one handler. Success closes the request dialog, and failure clears Busy
    /// so the buttons can be used again.
    /// </summary>
    private void RespondToRequest(bool accept)
    {
        System.Action<bool> responseHandler = (success) => 
        {
            if (success)
            {
                DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_alliance_request);
            }
            else
            {
                Busy.Value = false;
            }
        };

        Busy.Value = true;
        if (IsAlliance.Value)
        {
            if (mergeRequest != null && mergeRequest.Item != null)
            {
                if (accept)
                {
                    mergeRequest.AcceptRequest(responseHandler);
                }
                else
                {
                    mergeRequest.DeclineRequest(responseHandler);
                }
            }
        }
        else
        {
            if (memberRequest != null && memberRequest.Item != null)
            {
                if (accept)
                {
                    memberRequest.AcceptRequest(responseHandler);
                }
                else
                {
                    memberRequest.DeclineRequest(responseHandler);
                }
            }
        }
    }

    /// <summary>
    /// Each constructor fills exactly one request view and sets isPlayer to match. OnShow reads
    /// isPlayer to choose the Refresh overload.
    /// </summary>
    [System.Serializable]
    public class AllianceRequestParameters : GuiPageParameters
    {
        public bool isPlayer { get; private set; }
        public AllianceMemberRequestView memberRequest;
        public AllianceMergeRequestView mergeRequest;

        public AllianceRequestParameters(AllianceMemberRequestView requestView)
        {
            memberRequest = requestView;
            isPlayer = true;
        }

        public AllianceRequestParameters(AllianceMergeRequestView requestView)
        {
            mergeRequest = requestView;
            isPlayer = false;
        }
    }
}
