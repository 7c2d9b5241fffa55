/*
 * Shows one alliance member as a list row and handles what the local player may do to that member.
 * SetDefinition stores the member, parents the row, caches the role and its images, and works out
 * permissions for anyone other than the local player. Refresh fills the bound text and does the
 * permission pass for the local player's own row. SetLocalAllianceMemberLevel turns the two roles'
 * definitions into action flags, the ranks on offer, requested-resource flags and pending transfer
 * data. Rank changes and kicks go through dialogs before a server message, and equality and
 * ordering let AllianceMemberHelpers find and sort rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

using UnityEngine;
using Object = UnityEngine.Object;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa
{
    /// <summary>
    /// Definition for Alliance Member List Item
    /// </summary>
    public class AllianceMemberView : ItemView<AllianceMemberDefinition>, IComparable<AllianceMemberView>
    {
        public AllianceData Alliance;
        public AllianceMemberLevels CurrentMemberLevel { get; private set; }
        public readonly Bindable<bool> CanKick = new Bindable<bool>();
        public readonly Bindable<bool> CanSetMemberLevel = new Bindable<bool>();
        public readonly Bindable<bool> CanManageAlliance = new Bindable<bool>();
        public readonly Bindable<string> Rank = new Bindable<string>();
        public readonly Bindable<string> Name = new Bindable<string>();
        public readonly Bindable<string> PlayerId = new Bindable<string>();
        public readonly Bindable<int> Power = new Bindable<int>();
        public readonly Bindable<bool> CanDonateTo = new Bindable<bool>();

        /// <summary>
        /// One flag per resource this member has asked for; SetLocalAllianceMemberLevel clears
        /// these flags and sets them again.
        /// </summary>
        public readonly DictionaryWithNew<Resources, Bindable<bool>> RequestedResources =
            new DictionaryWithNew<Resources, Bindable<bool>>();

        public readonly Bindable<bool> IsTransferring = new Bindable<bool>();
        public readonly Bindable<AllianceMemberLevels> CurrentRole = new Bindable<AllianceMemberLevels>();
        public readonly Bindable<AllianceMemberLevels> TransferringRole = new Bindable<AllianceMemberLevels>();
        /// <summary>
        /// These transfer fields are filled only while a role transfer is pending. When no transfer
        /// is found they keep their previous values and only IsTransferring is cleared.
        /// </summary>
        public readonly Bindable<DateTime> TransferEndTime = new Bindable<DateTime>();
        public readonly Bindable<string> TransferringRoleString = new Bindable<string>();
        /// <summary>
        /// Ranks the local player may assign to this member, rebuilt on each permission pass that
        /// allows rank changes.
        /// </summary>
        public readonly List<AllianceMemberLevels> AvailableMemberLevels = new List<AllianceMemberLevels>();

        public override void Refresh()
        {
            base.Refresh();
            if (Item == null) return;

            BindingUtils.PopulateStrings(Labels, Item.labels.ToDictionary());
            BindingUtils.Populate(Stats, Item.stats.ToDictionary());

            Rank.Value = GameDefinitions.AllianceMemberLevels[(AllianceMemberLevels)Item.memberLevel].Label.GetString(LabelTypes.Name);
            Name.Value = Item.player.name;
            PlayerId.Value = Item.player.playerId;
            CanDonateTo.Value = PlayerState.Instance.CanDonateTo(Item.player.playerId);

            // The local player's own row skips the permission pass in SetDefinition, so it is done
            // here using the local player's level as read from their alliance.
            if (PlayerId.Value == PlayerState.me.PlayerId && PlayerState.me.Alliance != null)
            {
                SetLocalAllianceMemberLevel(AllianceData.GetAllianceMemberLevel(PlayerState.me.Alliance, PlayerState.me.PlayerId));
            }
        }

        public void SetDefinition(AllianceMemberDefinition allianceMemberDefinition, Transform viewParent, AllianceMemberLevels localAllianceMemberLevel)
        {
            // store Definition
            Item = allianceMemberDefinition;

            // parent gameobject
            if (viewParent != null)
            {
                transform.SetParent(viewParent, false);
            }

            // cache currentRole
            CurrentMemberLevel = (AllianceMemberLevels)allianceMemberDefinition.memberLevel;
            // Both the property and the bindable take the role at the time it is set, while
            // CompareTo and SetMemberLevel read Item.memberLevel instead.
            CurrentRole.Value = CurrentMemberLevel;

            PopulateImages(GameDefinitions.AllianceMemberLevels[CurrentMemberLevel].Images);

            if (Item.player.playerId != PlayerState.me.PlayerId)
            {
                SetLocalAllianceMemberLevel(localAllianceMemberLevel);
            }
        }

        private void SetLocalAllianceMemberLevel(AllianceMemberLevels localAllianceMemberLevel)
        {
            AllianceMemberLevelDefinition myRoleDefinition = GameDefinitions.AllianceMemberLevels[localAllianceMemberLevel];
            bool isLocal = Item.player.playerId == PlayerState.me.PlayerId;
            bool canRemoveMember = myRoleDefinition.Flag[FlagTypes.RemoveMember];
            // True when the local role's SortOrder is not below the member's. For example, local 1
            // against member 3 gives false, so kicking and rank changes can be allowed; 2 against
            // 2 gives true and blocks both.
            bool isLowerOrSameSortOrder = myRoleDefinition.SortOrder >= GameDefinitions.AllianceMemberLevels[(AllianceMemberLevels)Item.memberLevel].SortOrder;
            bool canSetMemberLevel = myRoleDefinition.Flag[FlagTypes.SetMemberLevel];

            Power.Value = Item.player.power;
            // Kicking needs the RemoveMember flag, a lower SortOrder than the member, and a row
            // that belongs to another player.
            CanKick.Value = canRemoveMember && !isLowerOrSameSortOrder && !isLocal;
            // This value is provisional: when true, it is replaced below by whether any rank is
            // actually on offer.
            CanSetMemberLevel.Value = (!isLowerOrSameSortOrder && canSetMemberLevel);

            CanManageAlliance.Value = myRoleDefinition.Flag[FlagTypes.ManageAlliance];

            if (CanSetMemberLevel.Value)
            {
                // populate possible MemberLevels the localplayer can adjust this member to
                List<AllianceMemberLevelDefinition> memberLevelDefinitions = GameDefinitions.AllianceMemberLevels.GetValues();
                // The definitions are sorted before filtering, so AvailableMemberLevels keeps that
                // order.
                memberLevelDefinitions.Sort();
                AvailableMemberLevels.Clear();
                foreach (AllianceMemberLevelDefinition levelDef in memberLevelDefinitions)
                {
                    // skip show levels
                    if ((levelDef.Type == AllianceMemberLevels.Request) || (levelDef.Type == AllianceMemberLevels.Viewer)) continue;

                    // make sure it has a valid human readable label
                    if (!levelDef.Label.ContainsKey(LabelTypes.Name))
                    {
                        continue;
                    }

                    // When both the local role and the candidate are Leader, the sort-order rule
                    // below would skip Leader, since equal SortOrders count as not lower. This
                    // flag lets a leader still offer Leader to the member.
                    bool singleLeaderOnly = levelDef.Type == AllianceMemberLevels.Leader && myRoleDefinition.Type == AllianceMemberLevels.Leader;

                    // skip if lower or same sort order (ignoring the single leader edge case)
                    if ((myRoleDefinition.SortOrder >= levelDef.SortOrder) && !singleLeaderOnly) continue;

                    // skip if the alliance level is too low for this rank
                    if (levelDef.RequiredAllianceLevel > 0 && Alliance != null && Alliance.stats[MileRa.Stats.Level] < levelDef.RequiredAllianceLevel) continue;

                    AvailableMemberLevels.Add(levelDef.Type);
                }
                // If every level was filtered out, rank changes are turned off even though the
                // flag and sort order allowed them.
                CanSetMemberLevel.Value = AvailableMemberLevels.Count > 0;
            }

            // All flags are cleared first so that resources the member no longer requests do not
            // stay marked.
            foreach (KeyValuePair<Resources, Bindable<bool>> kvp in RequestedResources)
            {
                kvp.Value.Value = false;
            }

            foreach (int resourceInt in Item.requestedResources)
            {
                RequestedResources[(Resources)resourceInt].Value = true;
            }

            // transfer info
            if (Alliance != null)
            {
                AllianceRoleTransferDefinition transfer = Alliance.GetRoleTransfer(Item.player.playerId);
                IsTransferring.Value = transfer != null;
                if (IsTransferring.Value)
                {
                    TransferringRole.Value = (AllianceMemberLevels)transfer.targetRole;
                    TransferEndTime.Value = transfer.endTime.FromUnixTime();
                    TransferringRoleString.Value = GameDefinitions.AllianceMemberLevels[TransferringRole.Value].Label.GetString(LabelTypes.Name);
                }
            }
            else
            {
                IsTransferring.Value = false;
            }
        }

        public void ViewPlayerProfile()
        {
            PlayerState.Instance.ShowPlayerProfile(Item.player.playerId,true);
        }

        public void ShowPowerBreakdown()
        {
            PlayerState.Instance.ShowPowerBreakdown(Item.player.playerId);
        }

        public void DonateResources()
        {
            if (!CanDonateTo.Value) return;
            PlayerDonateDialogParameters parameters = new PlayerDonateDialogParameters(Item.player.playerId);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_player_donate, parameters));
        }

        public void OpenMemberLevelSelector()
        {
            AllianceRankAssignDialogParameters parameters = new AllianceRankAssignDialogParameters {View = this};
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_alliance_assign_rank, parameters));
        }

        public void SetMemberLevel(object memberLevel)
        {
            // The argument must box an int or an int-based enum, because it is unboxed as int
            // before the enum cast; any other boxed type throws.
            var val = (AllianceMemberLevels)(int)memberLevel;

            OptionallyLocalisedString header = new OptionallyLocalisedString(Strings.ALLIANCE_LEADERSHIP_HEADER);
            // With a transfer pending, a new request is compared against the pending target;
            // otherwise it is compared against the current level. Asking for that same level shows
            // an info dialog and no confirmation.
            AllianceMemberLevels checkRole = IsTransferring.Value ? TransferringRole.Value : (AllianceMemberLevels)Item.memberLevel;

            if (checkRole == val)
            {
                DelayedCancelSetMemberLevel(header, Strings.ALLIANCE_LEADERSHIP_TRANSFER_ALREADY_TRANSFERRING);
                return;
            }

            var currentMemberLevel = GameDefinitions.AllianceMemberLevels[(AllianceMemberLevels)Item.memberLevel];
            var toMemberLevel = GameDefinitions.AllianceMemberLevels[val];

            // While the alliance has a subjugator, no change may move a member into or out of a
            // role flagged RequiredToSubjugate.
            if (Alliance.Subjugator != null)
            {
                if (currentMemberLevel.Flag[FlagTypes.RequiredToSubjugate] || toMemberLevel.Flag[FlagTypes.RequiredToSubjugate])
                {
                    DelayedCancelSetMemberLevel(header, Strings.ALLIANCE_RANKED_ROLE_TRANSFER_BLOCKED_BY_SUB);
                    return;
                }
            }

            OptionallyLocalisedString message = null;

            // Only roles flagged RequiredToSubjugate are timed. The duration is the global setting
            // in seconds, so a setting of 3600 gives a one-hour duration in the message.
            bool isTimed = toMemberLevel.Flag[FlagTypes.RequiredToSubjugate];

            TimeSpan duration = isTimed ? new TimeSpan(0, 0, GameDefinitions.GlobalSettingAsInt(GlobalSettings.AllianceRankedRoleTransferTimeSeconds)) : TimeSpan.Zero;
            var durationString = TimeFormatting.LocaliseDuration(duration, false);

            // The message is chosen in this order: Leader target, pending transfer, timed role,
            // plain change. Each message takes the member name plus the matching role or duration
            // parameters.
            if (val == AllianceMemberLevels.Leader)
            {
                if (isTimed)
                {
                    message = new OptionallyLocalisedString(Strings.ALLIANCE_LEADERSHIP_TRANSFER_CONFIRM_TIMED);
                    message.AddParameter(Name.Value);
                    message.AddParameter(durationString);
                }
                else
                {
                    message = new OptionallyLocalisedString(Strings.ALLIANCE_LEADERSHIP_TRANSFER_CONFIRM);
                    message.AddParameter(Name.Value);
                }
            }
            else if (IsTransferring.Value)
            {
                message = new OptionallyLocalisedString(Strings.ALLIANCE_LEADERSHIP_CHANGE_ROLE_TRANSFERRING);
                message.AddParameter(Name.Value);
                message.AddParameter(toMemberLevel.Label.GetString(LabelTypes.Name));
                message.AddParameter(TransferringRoleString.Value);
            }
            else if (isTimed)
            {
                message = new OptionallyLocalisedString(Strings.ALLIANCE_LEADERSHIP_CHANGE_ROLE_TIMED);
                message.AddParameter(Name.Value);
                message.AddParameter(toMemberLevel.Label.GetString(LabelTypes.Name));
                message.AddParameter(durationString);
            }
            else
            {
                message = new OptionallyLocalisedString(Strings.ALLIANCE_LEADERSHIP_CHANGE_ROLE);
                message.AddParameter(Name.Value);
                message.AddParameter(toMemberLevel.Label.GetString(LabelTypes.Name));
            }

            // val is handed back to ConfirmSetMemberLevel on confirmation, so the request is sent
            // only if the player accepts.
            ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(message, header, ConfirmSetMemberLevel, val, CancelSetMemberLevel);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
        }

        private void DelayedCancelSetMemberLevel(OptionallyLocalisedString header, Strings message)
        {
            var infoMessage = new OptionallyLocalisedString(message);
            // The info text always takes the pending role's name as its parameter, for both the
            // already-transferring message and the subjugator message.
            infoMessage.AddParameter(TransferringRoleString.Value);
            GeneralInfoDialogParameters infoParameters = new GeneralInfoDialogParameters(infoMessage, header, null, null);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, infoParameters));

            // MonoBehaviour.Invoke runs CancelSetMemberLevel after one frame's deltaTime, in
            // seconds, once the info dialog has been shown.
            Invoke(nameof(CancelSetMemberLevel), Time.deltaTime);
        }

        private void CancelSetMemberLevel()
        {
        }

        private void ConfirmSetMemberLevel(object allianceMemberLevel)
        {
            // Sends the member's id with the chosen level as an int; nothing here updates the
            // local level or the permissions.
            GameServer4X.Send(new ChangeAllianceMemberLevel(){changePlayerId = Item.player.playerId,memberLevel = (int)allianceMemberLevel});
        }

        public void KickMember()
        {
            OptionallyLocalisedString message = new OptionallyLocalisedString(Strings.ALLIANCE_KICK_CONFIRM);
            message.AddParameter(Name.Value);

            OptionallyLocalisedString header = new OptionallyLocalisedString(Strings.MENU_CONFIRM);

            ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(message, header, ConfirmKickMember);
            // This confirmation is queued with EnqueuePage, while the rank dialogs use ShowPage.
            DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
        }

        private void ConfirmKickMember()
        {
            GameServer4X.Send(new RemoveAllianceMember(){ removePlayerId = Item.player.playerId});
        }

        /// <summary>
        /// Identity is the player id, so two views of the same player compare equal. Any obj that
        /// is not an AllianceMemberView is not equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            AllianceMemberView other = obj as AllianceMemberView;
            AllianceMemberDefinition thisMemberDef = other == null ? null : other.Item;
            if (thisMemberDef == null || Item == null) return false;
            return thisMemberDef.player.playerId == Item.player.playerId;
        }

        public override int GetHashCode()
        {
            // Hashing the player id keeps equal views consistent with Equals; a view without a
            // member falls back to the default hash.
            return Item == null ? base.GetHashCode() : Item.player.playerId.GetHashCode();
        }

        public int CompareTo(AllianceMemberView memberEntry)
        {
            // A null other is ordered after this view.
            if (memberEntry == null) return -1;

            // Rows sort ascending by the SortOrder of Item.memberLevel, then by name. For example,
            // two members at SortOrder 2 named Ann and Bob put Ann first.
            int sortIndex = GameDefinitions.AllianceMemberLevels[(AllianceMemberLevels)Item.memberLevel].SortOrder;
            int otherSortIndex = GameDefinitions.AllianceMemberLevels[(AllianceMemberLevels)memberEntry.Item.memberLevel].SortOrder;

            int result = sortIndex.CompareTo(otherSortIndex);

            if (result == 0)
            {
                // string.CompareTo is culture-sensitive, so the name order follows the current
                // culture.
                result = Name.Value.CompareTo(memberEntry.Name.Value);
            }

            return result;
        }
    }
}
