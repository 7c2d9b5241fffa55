/*
 * Shows one request to join the alliance, or an invitation, in an alliance view. SetDefinition
 * assigns the request, reparents the view and works out whether the given member level may approve
 * and whether the alliance is full. Refresh fills the player, invitation and subjugation fields.
 * Accept and decline send server messages and report success through an optional callback.
 * Equality and hashing use the requesting player's id, and sorting uses member level sort order,
 * then name.
 */
using System;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.Websocket;
using UnityEngine;

namespace MileRa {
    public class AllianceMemberRequestView : ItemView<AllianceMemberRequestDefinition>, AllianceRequestView, IComparable<AllianceMemberRequestView> {
        private AllianceView parentAllianceView;

        /// <summary>
        /// Finds the enclosing AllianceView on first read and caches it in parentAllianceView.
        /// </summary>
        public AllianceView ParentAllianceView {
            get {
                if (parentAllianceView == null)
                    parentAllianceView = ObjectUtils.GetComponentInParent<AllianceView>(this.gameObject);

                return parentAllianceView;
            }
        }

        public readonly Bindable<string> Name = new Bindable<string>();
        public readonly Bindable<bool> CanApprove = new Bindable<bool>();
        public readonly Bindable<bool> AllianceFull = new Bindable<bool>();
        public readonly Bindable<string> TimeOfRequest = new Bindable<string>();
        public readonly Bindable<string> PlayerId = new Bindable<string>();
        public readonly Bindable<bool> Invitation = new Bindable<bool>();
        public readonly Bindable<string> InvitedById = new Bindable<string>();
        public readonly Bindable<string> InvitedByName = new Bindable<string>();
        public readonly Bindable<bool> IsSubjugated = new Bindable<bool>();
        public readonly Bindable<string> SubjugatorName = new Bindable<string>();
        public readonly Bindable<bool> IsYourVassal = new Bindable<bool>();

        public override void Refresh() {
            base.Refresh();

            if (Item is null)
                return;

            Name.Value = Item.player.name;
            PlayerId.Value = Item.player.playerId;
            Invitation.Value = Item.invitation;
            InvitedById.Value = Item.invitedById;
            InvitedByName.Value = Item.invitedByName;
            // Counts as subjugated only when a subjugator exists and has a non-empty id.
            IsSubjugated.Value = (Item.player.subjugator is not null && !string.IsNullOrEmpty(Item.player.subjugator.subjugatorId));
            if (IsSubjugated.Value) {
                this.SubjugatorName.Value = Item.player.subjugator.subjugatorName;
                // A subjugator is either a player or an alliance, so its id is compared with the
                // local player id or the local alliance id.
                if (Item.player.subjugator.isPlayer) {
                    this.IsYourVassal.Value = Item.player.subjugator.subjugatorId == PlayerState.me.PlayerId;
                } else {
                    this.IsYourVassal.Value = Item.player.subjugator.subjugatorId == PlayerState.me.AllianceId;
                }
            } else {
                this.SubjugatorName.Value = string.Empty;
                this.IsYourVassal.Value = false;
            }
        }

        public void SetDefinition(AllianceMemberRequestDefinition allianceMemberDefinition, UnityEngine.Transform viewParent, AllianceMemberLevels localAllianceMemberLevel) {
            Item = allianceMemberDefinition;

            if (viewParent != null) {
                transform.SetParent(viewParent, false);
            }

            // Approval rights come from the ApproveRequest flag of the given member level's
            // definition.
            CanApprove.Value = GameDefinitions.AllianceMemberLevels[localAllianceMemberLevel].Flag[FlagTypes.ApproveRequest];

            bool allianceFull = false;
            // Reading ParentAllianceView here also fills the cached field used by AcceptRequest;
            // with no parent view the alliance counts as not full.
            if (ParentAllianceView is not null && ParentAllianceView.IsAllianceFull) 
                allianceFull = true;
            AllianceFull.Value = allianceFull;
        }

        public void DeclineRequest(Action<bool> onFinished = null) {
            GameServer4X.Send(new RemoveAllianceMember { removePlayerId = Item.player.playerId }, (int messageId, int status) => {
                // The callback gets true only when the acknowledgement status equals success.
                onFinished?.Invoke(status == Ack.STATUS_SUCCESS);
            });
        }

        public void AcceptRequest(Action<bool> onFinished = null) {
            // A request from a player is accepted through the server, while an invitation is
            // accepted through the parent alliance view.
            if (!Item.invitation) {
                GameServer4X.Send(new AcceptRequestJoinAlliance { requestPlayerId = Item.player.playerId }, (int messageId, int status) => {
                    onFinished?.Invoke(status == Ack.STATUS_SUCCESS);
                });
            } else {
                // Reads the cached field, which SetDefinition fills; if it is null, nothing is
                // sent and onFinished is never called.
                if (parentAllianceView is not null) {
                    parentAllianceView.AcceptInviteToJoin(onFinished);
                }
            }
        }

        public void ViewPlayerProfile() {
            PlayerState.Instance.ShowPlayerProfile(Item.player.playerId);
        }

        public void ViewRequestDetails() {


            // The dialog receives this view itself as its request parameters.
            AllianceRequestDetailsDialog.AllianceRequestParameters requestParams = new AllianceRequestDetailsDialog.AllianceRequestParameters(this);

            DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_alliance_request, requestParams));
        }

        public override bool Equals(object obj) {
            // A null argument or an object that is not a request view is not equal.
            AllianceMemberRequestView other = obj as AllianceMemberRequestView;
            AllianceMemberRequestDefinition otherItem = other == null ? null : other.Item;

            if (otherItem == null || Item == null)
                return false;
            // Two views are equal when their requests have the same player id.
            return otherItem.player.playerId == Item.player.playerId;
        }

        public override int GetHashCode() {
            // Without an item the object's own hash is used, in line with Equals returning false
            // in that case.
            if (Item == null)
                return base.GetHashCode();
            return Item.player.playerId.GetHashCode();
        }

        public int CompareTo(AllianceMemberRequestView memberEntry) {
            if (memberEntry == null)
                return -1;


            // Lower sort order comes first, for example 1 before 3; when sort orders are equal,
            // names decide through string.CompareTo.
            int level = GameDefinitions.AllianceMemberLevels[(AllianceMemberLevels)Item.memberLevel].SortOrder;
            int otherLevel = GameDefinitions.AllianceMemberLevels[(AllianceMemberLevels)memberEntry.Item.memberLevel].SortOrder;
            int result = level.CompareTo(otherLevel);

            if (result == 0)
                result = Name.Value.CompareTo(memberEntry.Name.Value);

            return result;
        }
        /// <summary>
        /// Returns the bound value rather than reading Item, so it reflects what was last written
        /// into TimeOfRequest.
        /// </summary>
        public string GetTimeOfRequest()
        {
            return TimeOfRequest.Value;
        }

        /// <summary>
        /// Returns the player id written by the last Refresh that had an item.
        /// </summary>
        public string GetRequesterId()
        {
            return PlayerId.Value;
        }
    }
}
