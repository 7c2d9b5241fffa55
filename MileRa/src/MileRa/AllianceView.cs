/*
 * Presents one alliance as bindable values for the UI and carries the actions a player can take on
 * it. SetDefinition, also reached through the Item setter, attaches an AllianceData, keeps one
 * OnUpdated subscription to Refresh, and refreshes. Refresh copies the alliance's fields and
 * derives the join, merge, leave and invitation flags from PlayerState.me. The action methods open
 * dialogs or send requests through AllianceState or the server, and several refresh or clear a
 * flag when the request returns. Equality and hashing go by alliance id and ordering by the Rank
 * stat, which AllianceHelpers uses to place views.
 */
using System.Collections.Generic;
using UnityEngine;
using Lorsalio.UI.Binding;
using Lorsalio.Server;
using UnityEngine.UI;
using Lorsalio.UI;
using Lorsalio.Localisation;
using Lorsalio.Utils;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa
{
	public class AllianceView : ItemView<AllianceData>, System.IComparable<AllianceView>
	{
		public readonly Bindable<int> NoOfVassals = new Bindable<int>();
		public readonly Bindable<int> NoOfMembers = new Bindable<int>();
		public readonly Bindable<int> NoOfRequests = new Bindable<int>();
		public readonly Bindable<string> Leader = new Bindable<string>();
		public readonly Bindable<string> LeaderId = new Bindable<string>();
		public readonly Bindable<string> RecruitStatus = new Bindable<string>();

		public readonly Bindable<string> JoinPrerequisiteType = new Bindable<string>();
		public readonly Bindable<string> JoinPrerequisiteValue = new Bindable<string>();
		public readonly Bindable<AllianceJoinPrerequisites> JoinPrerequisiteEnum = new Bindable<AllianceJoinPrerequisites>();
		public readonly Bindable<AllianceRecruitStatuses> RecruitStatusEnum = new Bindable<AllianceRecruitStatuses>();

		public readonly Bindable<string> Name = new Bindable<string>();
		public readonly Bindable<bool> IsMyAlliance = new Bindable<bool>();
		public readonly Bindable<bool> IsAllianceFull = new Bindable<bool>();

		public readonly Bindable<string> TagLine = new Bindable<string>();
		public readonly Bindable<string> Bio = new Bindable<string>();
		public readonly Bindable<int> Language = new Bindable<int>();

		public readonly Bindable<bool> PlayerHasRequestedToJoin = new Bindable<bool>();
		public readonly Bindable<bool> PlayerCanRequestToJoin = new Bindable<bool>();
		public readonly Bindable<bool> PlayerCanInstantJoin = new Bindable<bool>();
		public readonly Bindable<bool> PlayerCanRequestToMerge = new Bindable<bool>();
		public readonly Bindable<bool> PlayerHasRequestedToMerge = new Bindable<bool>();
		public readonly Bindable<bool> PlayerCanLeaveAlliance = new Bindable<bool>();

		public readonly Bindable<bool> PlayerHasBeenInvitedToJoin = new Bindable<bool>();
		public readonly Bindable<bool> PlayerMeetsJoinRequirements = new Bindable<bool>();

		public readonly Bindable<string> SubjugatorName = new Bindable<string>();
		public readonly Bindable<string> PlayerInviterName = new Bindable<string>();

		public readonly Bindable<AllianceMemberLevels> LocalPlayerMemberLevel = new Bindable<AllianceMemberLevels>();
		public readonly Bindable<float> TradeEfficiencyBonus = new Bindable<float>();

		/// <summary>
		/// Refresh indexes these by each member level the alliance reports and sets the inner
		/// Bindable's Value directly.
		/// </summary>
		public readonly DictionaryWithNew<AllianceMemberLevels, Bindable<int>> MemberCounts = new DictionaryWithNew<AllianceMemberLevels, Bindable<int>>();
		public readonly DictionaryWithNew<AllianceMemberLevels, Bindable<string>> MemberNames = new DictionaryWithNew<AllianceMemberLevels, Bindable<string>>();
		public readonly DictionaryWithNew<AllianceMemberLevels, Bindable<bool>> MemberAvailable = new DictionaryWithNew<AllianceMemberLevels, Bindable<bool>>();
		public readonly DictionaryWithNew<AllianceMemberLevels, Bindable<int>> MemberUnlocks = new DictionaryWithNew<AllianceMemberLevels, Bindable<int>>();

		public override AllianceData Item
		{
			get
			{
				return ItemBinding.Value;
			}
			set
			{
				// Routing assignment through SetDefinition moves the OnUpdated subscription to the
				// new alliance and refreshes the view.
				SetDefinition(value);
			}
		}

		public override void Refresh()
		{
			base.Refresh();

			// Without an alliance or a local player, only this subset of bindings is reset. The
			// vassal and request counts, the join and merge flags, and the per-level dictionaries
			// keep their last values.
			if (Item == null || PlayerState.me == null)
			{
				Name.Value = string.Empty;
				NoOfMembers.Value = 0;
				Leader.Value = string.Empty;
				IsMyAlliance.Value = false;
				TagLine.Value = string.Empty;
				Bio.Value = string.Empty;
				Language.Value = 0;
				SubjugatorName.Value = string.Empty;
				LocalPlayerMemberLevel.Value = AllianceMemberLevels.Viewer;
				TradeEfficiencyBonus.Value = 0f;
				return;
			}

			// IsMyAlliance is set here, before the join, merge and leave flags further down read
			// it.
			IsMyAlliance.Value = (Item.AllianceDefinition.allianceId == PlayerState.me.AllianceId);
			Labels.PopulateStrings(Item.labels);
			// Stat values are floored to whole numbers, so 4.9 is stored as 4.
			Stats.Populate(Item.stats, it => Mathf.FloorToInt(it));
			NoOfMembers.Value = Item.NoOfMembers;
			NoOfVassals.Value = Item.NoOfVassals;
			NoOfRequests.Value = Item.NoOfRequests;
			LeaderId.Value = Item.Leader != null ? Item.Leader.playerId : string.Empty;
			Leader.Value = Item.Leader != null ? Item.Leader.name : string.Empty;
			RecruitStatus.Value = Item.RecruitStatusString;
			Name.Value = Item.AllianceDefinition.allianceName;
			RecruitStatusEnum.Value = (AllianceRecruitStatuses)Item.AllianceDefinition.recruitStatus;
			TagLine.Value = Item.tagLine;
			Bio.Value = Item.bio;
			LocalPlayerMemberLevel.Value = AllianceData.GetAllianceMemberLevel(Item, PlayerState.me.PlayerId);
			Language.Value = Item.language;
			TradeEfficiencyBonus.Value = Item.TradeEfficiencyBonus;

			foreach (KeyValuePair<AllianceMemberLevels, int> entry in Item.GetMemberCounts())
			{
				MemberCounts[entry.Key].Value = entry.Value;
			}

			foreach (KeyValuePair<AllianceMemberLevels, string> entry in Item.GetMemberNames())
			{
				MemberNames[entry.Key].Value = entry.Value;
			}

			foreach (KeyValuePair<AllianceMemberLevels, int> entry in Item.GetMemberUnlocks())
			{
				MemberUnlocks[entry.Key].Value = entry.Value;
			}

			foreach (KeyValuePair<AllianceMemberLevels, bool> entry in Item.GetMembersAvailable())
			{
				MemberAvailable[entry.Key].Value = entry.Value;
			}

			// With no subjugator the name shows the GENERIC_NONE string rather than staying empty.
			if (Item.Subjugator != null)
			{
				SubjugatorName.Value = Item.Subjugator.Name;
			}
			else
			{
				OptionallyLocalisedString none = new OptionallyLocalisedString(Strings.GENERIC_NONE);
				SubjugatorName.Value = none.ToString();
			}

			AllianceData myAlliance = PlayerState.me.Alliance;

			// myMemberLevel is the player's level in their own alliance, or Viewer if they have
			// none; alMyLevel is their level in the alliance shown here. A leader of their own
			// alliance therefore has Leader in myMemberLevel even while viewing another alliance.
			AllianceMemberLevels myMemberLevel = myAlliance != null ? AllianceData.GetAllianceMemberLevel(myAlliance, PlayerState.me.PlayerId) : AllianceMemberLevels.Viewer;
			AllianceMemberLevels alMyLevel = AllianceData.GetAllianceMemberLevel(Item, PlayerState.me.PlayerId);

			PlayerHasRequestedToMerge.Value = myAlliance != null && myAlliance.HasMergeOutRequest(Item.AllianceDefinition.allianceId);
			// A pending join request shows up as this player being at the Request level in this
			// alliance.
			PlayerHasRequestedToJoin.Value = (alMyLevel == AllianceMemberLevels.Request);

			PlayerMeetsJoinRequirements.Value = AllianceState.ValidatelocalPlayerMeetsJoinRequirements(Item);

			// Both values are reset first so a stale invitation does not survive a refresh. The
			// requests are searched only when a join request exists, and the first entry for this
			// player with its invitation flag set supplies the inviter's name.
			PlayerHasBeenInvitedToJoin.Value = false;
			PlayerInviterName.Value = string.Empty;
			if (PlayerHasRequestedToJoin.Value)
			{
				foreach (AllianceMemberRequestDefinition memberDefinition in Item.AllianceDefinition.requests)
				{
					if (memberDefinition.player.playerId == PlayerState.me.PlayerId && memberDefinition.invitation)
					{
						PlayerHasBeenInvitedToJoin.Value = true;
						PlayerInviterName.Value = memberDefinition.invitedByName;
						break;
					}
				}
			}

			// Computed before the join flags below read it; NoOfMembers and Stats are filled above,
			// and the member count is compared against the MaxMembers stat.
			IsAllianceFull.Value = NoOfMembers.Value >= (float)Stats[MileRa.Stats.MaxMembers];

			// Both join options need the player to have no alliance, no pending merge or join, and
			// this alliance to be neither full nor theirs. The recruit status then picks one: Open
			// allows instant join, ByRequest allows a request, and any other status allows
			// neither.
			bool affiliateToJoin = myAlliance == null && !PlayerHasRequestedToMerge.Value && !PlayerHasRequestedToJoin.Value && !IsAllianceFull.Value && !IsMyAlliance.Value;
			PlayerCanInstantJoin.Value = affiliateToJoin && RecruitStatusEnum.Value == AllianceRecruitStatuses.Open;
			PlayerCanRequestToJoin.Value = affiliateToJoin && RecruitStatusEnum.Value == AllianceRecruitStatuses.ByRequest;

			// A player may be requested to merge if they are leader of the other alliance and are not in the same alliance
			bool playerIsLeaderOfOtherAlliance = !IsMyAlliance.Value && myMemberLevel == AllianceMemberLevels.Leader;
			// A merge needs the player to lead their own alliance (myMemberLevel), the target to
			// be a different alliance, and nothing pending with it.
			PlayerCanRequestToMerge.Value = myAlliance != null && playerIsLeaderOfOtherAlliance && !PlayerHasRequestedToMerge.Value && !PlayerHasRequestedToJoin.Value;

			// Leaving is offered only on the view of the player's own alliance.
			PlayerCanLeaveAlliance.Value = myAlliance != null && IsMyAlliance.Value;

			// need to ensure we do not show invalid data, if no prerequisites then set to 0
			if (Item.AllianceDefinition.joinPrerequisites.Count == 0)
			{
				JoinPrerequisiteType.Value = GameDefinitions.AllianceJoinPrerequisites[AllianceJoinPrerequisites.None].ToString();
				JoinPrerequisiteValue.Value = "0";
				JoinPrerequisiteEnum.Value = AllianceJoinPrerequisites.None;
			}
			else
			{
				// Only the first prerequisite is shown. Its type text is looked up only when
				// JoinPrerequisitesStrings has entries; otherwise JoinPrerequisiteType keeps its
				// previous value.
				AllianceJoinPrerequisites type = (AllianceJoinPrerequisites)Item.AllianceDefinition.joinPrerequisites[0].prerequisiteType;
				JoinPrerequisiteValue.Value = Item.AllianceDefinition.joinPrerequisites[0].level.ToString();
				JoinPrerequisiteEnum.Value = type;
				if (Item.JoinPrerequisitesStrings.Count > 0)
				{
					JoinPrerequisiteType.Value = Item.JoinPrerequisitesStrings[type];
				}
			}
		}

		/// <summary>
		/// Takes the alliance to show and, optionally, a parent transform for this view.
		/// </summary>
		public void SetDefinition(AllianceData alliance, Transform viewParent = null)
		{
			if (viewParent != null)
			{
				// Passing false keeps the local transform values, so the view takes its layout
				// from the new parent instead of keeping its world position.
				this.transform.SetParent(viewParent, false);
			}

			// For a different alliance (by AllianceData.Equals), the OnUpdated subscription moves
			// from the old item to the new one, so only one alliance drives this view. For the
			// same alliance, the incoming definition is copied into the held item and the binding
			// is marked changed so listeners update.
			if (Item == null || !Item.Equals(alliance))
			{
				if (Item != null)
				{
					Item.OnUpdated -= Refresh;
				}
				ItemBinding.Value = alliance;
				if (Item != null)
				{
					Item.OnUpdated += Refresh;
				}
			}
			else
			{
				Item.SetAllianceDefinition(alliance.AllianceDefinition);
				ItemBinding.MarkChanged();
			}
			// Runs in every branch, so the bindings show the alliance at once instead of waiting
			// for OnUpdated.
			Refresh();
		}

		public void ViewAllianceSummary()
		{
			ViewAlliance();
		}

		public void ViewAlliance()
		{
			if (Item == null)
			{
				return;
			}

			AllianceState.Instance.ShowAllianceProfilePage(Item.AllianceDefinition.allianceId);
		}

		/// <summary>
		/// Opens the player profile or the alliance profile of whoever subjugates this alliance.
		/// Nothing happens without an alliance id or a subjugator.
		/// </summary>
		public void ViewSubjugator()
		{
			if (Item == null || string.IsNullOrEmpty(Item.AllianceDefinition.allianceId))
			{
				return;
			}
			if (Item.Subjugator != null)
			{
				if (Item.Subjugator.IsPlayer)
				{
					PlayerState.Instance.ShowPlayerProfile(Item.Subjugator.Id);
				}
				else
				{
					AllianceState.Instance.ShowAllianceProfilePage(Item.Subjugator.Id);
				}
			}
		}

		public void ViewLeader()
		{
			if (Item == null || Item.Leader == null || string.IsNullOrEmpty(Item.Leader.playerId))
			{
				return;
			}

			PlayerState.Instance.ShowPlayerProfile(Item.Leader.playerId);
		}

		public void InitiateAllianceTeleport()
		{
			// A teleport is requested only from the view of the player's own alliance.
			if (IsMyAlliance.Value)
			{
				TeleportState.Instance.InitiateTeleportModeRequest(Teleports.AllianceTeleport);
			}
		}

		public void OnAllianceNameClicked()
		{
			ViewAlliance();
		}

		public void OnLeaderNameClicked()
		{
			ViewLeader();
		}

		public void OpenJoinDialog()
		{
			// An open alliance gets the instant join confirmation unless the player may request a
			// merge with it, in which case the merge confirmation below is shown.
			if (RecruitStatusEnum.Value == AllianceRecruitStatuses.Open && !PlayerCanRequestToMerge.Value)
			{
				OpenInstantJoinDialog();
				return;
			}

			if (PlayerCanRequestToMerge.Value)
			{
				OpenMergeConfirmDialog();
				return;
			}

			// Remaining cases, such as a ByRequest alliance, open the join dialog with this
			// alliance as its parameter.
			AlliancePageParameters parameters = new AlliancePageParameters(Item);
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_alliance_join, parameters));
		}

		public void OpenInstantJoinDialog()
		{
			OptionallyLocalisedString text = new OptionallyLocalisedString(Strings.ALLIANCE_MEMBER_JOIN_CONFIRM);
			text.AddParameter(Item.AllianceDefinition.allianceName);
			ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(text, new OptionallyLocalisedString(Strings.MENU_ALLIANCE), ConfirmInstantJoin);
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));

		}

		private void ConfirmInstantJoin()
		{
			// The blocking spinner ends when the join request answers, whether or not it
			// succeeded; this method does not refresh the view.
			GlobalSpinner.Instance.BeginSpinnerBlocking();
			AllianceState.Instance.RequestJoinAlliance(Item.AllianceDefinition.allianceId, string.Empty, true, (success) =>
			{
				GlobalSpinner.Instance.EndSpinnerBlocking();
			});
		}

		public void OnPMAllianceLord()
		{
			MessengerPageParameters parameters = new MessengerPageParameters(MessengerPageRoomSearchType.PlayerByName, Item.Leader.name);
			MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_chat_messenger, parameters));
		}

		private void OpenMergeConfirmDialog()
		{
			OptionallyLocalisedString text = new OptionallyLocalisedString(Strings.ALLIANCE_MERGE_REQUEST_CONFIRM);
			text.AddParameter(Item.AllianceDefinition.allianceName);
			ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(text, new OptionallyLocalisedString(Strings.MENU_ALLIANCE), ConfirmMergeRequest);
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
		}

		private void ConfirmMergeRequest()
		{
			// Cleared at once so the merge option disappears while the request is pending; Refresh
			// recomputes it when the server answers.
			PlayerCanRequestToMerge.Value = false;
			AllianceState.Instance.RequestMergeAlliance(Item.AllianceDefinition.allianceId, string.Empty, (success) =>
			{
				Refresh();
			});
		}

		/// <summary>
		/// Both checks run, so a view with a pending join and a pending merge cancels both.
		/// </summary>
		public void CancelRequest()
		{
			if (PlayerHasRequestedToJoin.Value)
			{
				CancelMemberRequest();
			}
			if (PlayerHasRequestedToMerge.Value)
			{
				CancelMergeRequest();
			}
		}

		public void AcceptInviteToJoin()
		{
			AcceptInviteToJoin((success) =>
			{
				if (success)
				{
					DialogSystem.Instance.CloseCurrentPage();
				}
			});
		}

		/// <summary>
		/// The callback receives true only when the acknowledgement status equals STATUS_SUCCESS,
		/// and a null callback is allowed. The parameterless overload uses it to close the current
		/// dialog on success.
		/// </summary>
		public void AcceptInviteToJoin(System.Action<bool> onFinished)
		{
			AcceptInviteToAlliance acceptInviteRequest = new AcceptInviteToAlliance();
			acceptInviteRequest.allianceId = Item.AllianceDefinition.allianceId;

			GameServer4X.Send(acceptInviteRequest, (messageId, status) =>
			{
				if (onFinished != null)
				{
					onFinished(status == Lorsalio.Websocket.Ack.STATUS_SUCCESS);
				}
			});
		}

		private void CancelMergeRequest()
		{
			AllianceState.Instance.CancelMergeRequest(Item.AllianceDefinition.allianceId, (success) =>
			{
				Refresh();
			});
		}

		// Server call to cancel request to join
		private void CancelMemberRequest()
		{
			AllianceState.Instance.CancelJoinRequest(Item.AllianceDefinition.allianceId, (success) =>
			{
				Refresh();
			});
		}

		public void LeaveAlliance()
		{
			// give a confirmation dialog
			AllianceMemberLevels memberLevel = AllianceData.GetAllianceMemberLevel(Item, PlayerState.me.PlayerId);
			// A Viewer has no membership to leave, so nothing happens.
			if (memberLevel == AllianceMemberLevels.Viewer)
			{
				return;
			}

			// leader can't leave while the alliance has other members
			if (Item.Leader != null && Item.Leader.playerId == PlayerState.me.PlayerId && Item.NoOfMembers > 1)
			{
				GeneralInfoDialogParameters parameters = new GeneralInfoDialogParameters(Strings.ALLIANCE_LEADER_LEAVE_ERROR, Strings.MENU_ALLIANCE, Strings.BUTTON_OK, null);
				DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_general_info, parameters));
				return;
			}

			// A player at the Request level leaves without a confirmation dialog.
			if (memberLevel == AllianceMemberLevels.Request)
			{
				ConfirmLeaveAlliance();
				return;
			}


			ConfirmationDialogParameters dialogParameters = new ConfirmationDialogParameters(new OptionallyLocalisedString(Strings.ALLIANCE_LEAVE_CONFIRM), new OptionallyLocalisedString(Strings.MENU_ALLIANCE), ConfirmLeaveAlliance);
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, dialogParameters));
		}

		private void ConfirmLeaveAlliance()
		{
			// Hides the leave option while the request is in flight; the spinner ends whatever the
			// result.
			PlayerCanLeaveAlliance.Value = false;
			GlobalSpinner.Instance.BeginSpinnerBlocking();
			AllianceState.Instance.LeaveAlliance(Item.AllianceDefinition.allianceId, (success) =>
			{
				if (success)
				{
					// On success the visible map area is requested again, and the alliance manage
					// and summary dialogs are closed.
					if (MapView.Instance != null)
					{
						MapView.Instance.ReRequestVisibleArea();
					}
					DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_alliance_manage);
					DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_alliance_summary);
				}
				GlobalSpinner.Instance.EndSpinnerBlocking();
			});
		}

		public override bool Equals(object obj)
		{
			// Objects that are not an AllianceView are not equal; equality is by alliance id, and
			// two views with no alliance are never equal.
			AllianceView other = obj as AllianceView;
			AllianceData item = other == null ? null : other.Item;
			if (item == null || Item == null)
			{
				return false;
			}
			return item.AllianceDefinition.allianceId == Item.AllianceDefinition.allianceId;
		}

		/// <summary>
		/// Hashes the alliance id so views of the same alliance share a hash, matching Equals;
		/// without an alliance the object's own hash is used.
		/// </summary>
		public override int GetHashCode()
		{
			if (Item == null)
			{
				return base.GetHashCode();
			}
			return Item.AllianceDefinition.allianceId.GetHashCode();
		}

		/// <summary>
		/// Orders by the Rank stat in ascending order, so rank 2 comes before rank 5. A null
		/// argument returns -1, which places this view before it.
		/// </summary>
		public int CompareTo(AllianceView allianceView)
		{
			if (allianceView == null)
			{
				return -1;
			}

			int compare = Item.GetStat(MileRa.Stats.Rank).CompareTo(allianceView.Item.GetStat(MileRa.Stats.Rank));
			return compare;
		}

		public void ShowPowerBreakdown()
		{
			AllianceState.Instance.ShowPowerBreakdown(Item.AllianceDefinition.allianceId);
		}
	}
}
