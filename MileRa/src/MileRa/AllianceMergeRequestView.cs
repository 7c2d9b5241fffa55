/*
 * Shows one alliance that has asked to merge and lets the local player view, accept or decline the
 * request. The public SetDefinition sets CanApprove from the local rank's ApproveRequest flag and
 * parents the row. It then loads the alliance from AllianceState, either at once from what
 * AllianceState already holds or through an async fetch. Either way, the private overload then
 * stores the alliance and calls Refresh, which fills the name, floored stats and subjugation
 * fields. Accepting asks for confirmation while declining does not, and both report the server's
 * ack to the caller as a success flag.
 */
using System;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Websocket;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa
{
	public class AllianceMergeRequestView : ItemView<AllianceData>, AllianceRequestView, IComparable<AllianceMergeRequestView>
	{

		public readonly Bindable<string> Name = new Bindable<string>();
		public readonly Bindable<bool> CanApprove = new Bindable<bool>();
		public readonly Bindable<string> TimeOfRequest = new Bindable<string>();
		public readonly Bindable<bool> RequestingAlliance = new Bindable<bool>();

		public readonly Bindable<bool> IsYourVassal = new Bindable<bool>();
		public readonly Bindable<bool> IsSubjugated = new Bindable<bool>();
		public readonly Bindable<string> SubjugatorName = new Bindable<string>();

		public override void Refresh()
		{
			base.Refresh();

			if (Item == null)
			{
				// Without an alliance only the name is cleared; the other bindings keep what they
				// last held.
				Name.Value = string.Empty;
				return;
			}

			BindingUtils.PopulateStrings(Labels, Item.labels);
			// Each stat is floored to an int, so 12.7 becomes 12.
			BindingUtils.Populate(Stats, Item.stats, (stat) => UnityEngine.Mathf.FloorToInt(stat));

			Name.Value = Item.AllianceDefinition.allianceName;
			// A subjugator counts only when it exists and has a non-empty id.
			IsSubjugated.Value = (Item.AllianceDefinition.subjugator != null && !string.IsNullOrEmpty(Item.AllianceDefinition.subjugator.subjugatorId)); // Has subjugator

			if (IsSubjugated.Value)
			{
				SubjugatorName.Value = Item.AllianceDefinition.subjugator.subjugatorName;
				// A player subjugator is matched against the local player's id, any other
				// subjugator against the local player's alliance id.
				if (Item.AllianceDefinition.subjugator.isPlayer)
				{
					IsYourVassal.Value = (Item.AllianceDefinition.subjugator.subjugatorId == PlayerState.me.PlayerId);
				}
				else
				{
					IsYourVassal.Value = (Item.AllianceDefinition.subjugator.subjugatorId == PlayerState.me.AllianceId);
				}
			}
			else
			{
				SubjugatorName.Value = string.Empty;
				IsYourVassal.Value = false;
			}
		}

		public void SetDefinition(string allianceId, UnityEngine.Transform viewParent, AllianceMemberLevels localAllianceMemberLevel)
		{
			CanApprove.Value = GameDefinitions.AllianceMemberLevels[localAllianceMemberLevel].Flag[FlagTypes.ApproveRequest];

			// parent gameobject
			if (viewParent != null)
			{
				transform.SetParent(viewParent, false);
			}

			if (MonoSingleton<AllianceState>.Instance.HasAlliance(allianceId))
				SetDefinition(MonoSingleton<AllianceState>.Instance.GetAlliance(allianceId));
			else
			{
				// RequestingAlliance stays true until the fetch calls back into the private
				// SetDefinition, which clears it.
				RequestingAlliance.Value = true;
				MonoSingleton<AllianceState>.Instance.GetAllianceAsync(allianceId, SetDefinition);
			}

		}

		private void SetDefinition(AllianceData alliance)
		{
			Item = alliance;
			RequestingAlliance.Value = false;
			Refresh();
		}

		public void DeclineRequest(Action<bool> onFinished=null)
		{
			// Declining shows no confirmation dialog and sends the removal at once.
			ConfirmDeclineRequest(onFinished);
		}

		public void ConfirmDeclineRequest(Action<bool> onFinished = null)
		{
			GameServer4X.Send(new RemoveMergeAllianceRequest() { allianceId = Item.AllianceDefinition.allianceId }, (messageId, status) =>
			{
				// The callback gets true only when the ack status equals STATUS_SUCCESS, and it is
				// skipped when none was passed.
				if(onFinished != null) onFinished(status == Ack.STATUS_SUCCESS);
			});
		}

		public void AcceptRequest(Action<bool> onFinished = null)
		{
			OptionallyLocalisedString confirmMessage = new OptionallyLocalisedString(Strings.ALLIANCE_MERGE_ACCEPT_CONFIRM);
			confirmMessage.AddParameter(Name.Value);
			// The accept message is sent only from the dialog's confirm action, which carries
			// onFinished through.
			ConfirmationDialogParameters confirmParameters = new ConfirmationDialogParameters(confirmMessage,null, () => ConfirmAcceptRequest(onFinished));
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, confirmParameters));
		}

		public void ConfirmAcceptRequest(Action<bool> onFinished = null)
		{

			GameServer4X.Send(new AcceptRequestMergeAlliance() { allianceId = Item.AllianceDefinition.allianceId }, (messageId, status) =>
			{
				if (onFinished != null) onFinished(status == Ack.STATUS_SUCCESS);
			});
		}

		public void ViewAlliance()
		{
			if (Item == null) return;
			MonoSingleton<AllianceState>.Instance.ShowAllianceProfilePage(Item.AllianceDefinition.allianceId);
		}

		public void ViewRequestDetails()
		{
            AllianceRequestDetailsDialog.AllianceRequestParameters requestParameters = new AllianceRequestDetailsDialog.AllianceRequestParameters(this);
            DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_alliance_request, requestParameters));
		}

		public override bool Equals(object obj)
		{
			// Another view is compared by its Item; an AllianceData is compared with Item directly.
			AllianceMergeRequestView other = obj as AllianceMergeRequestView;
			// Another view matches when both Items are equal under object.Equals, which uses
			// AllianceData's own Equals.
			if (other != null) return object.Equals(this.Item, other.Item);
			return obj is AllianceData && object.Equals(this.Item, obj);
		}

		public override int GetHashCode()
		{
			// Hashing and ordering both defer to the AllianceData, in line with the Item-based
			// Equals.
			return this.Item.GetHashCode();
		}

		public int CompareTo(AllianceMergeRequestView allianceMergeRequestView)
		{
			return this.Item.CompareTo(allianceMergeRequestView.Item);
		}

		public string GetTimeOfRequest()
		{
			return TimeOfRequest.Value;
		}

		public string GetRequesterId()
		{
			// The requester is the alliance this row shows, identified by its alliance id.
			return Item.AllianceDefinition.allianceId;
		}
	}
}
