/*
 * Shows one vassal, either a player or an alliance, and offers its profile, its power breakdown
 * and its release. Refresh starts from the vassal's stored name and replaces it with the current
 * name from PlayerState.Players or AllianceState when one is found. It then shows the release
 * button when the local player, or their alliance, may release this vassal. Release goes through a
 * confirmation dialog before the request is sent.
 */
using System;
using UnityEngine;
using Lorsalio.UI.Binding;
using Lorsalio.Server;
using Lorsalio.Localisation;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;

namespace MileRa
{
	public class VassalView : ItemView<Vassal>, IComparable<VassalView>
	{
		public readonly Bindable<bool> ShowReleaseButton = new Bindable<bool>();
		public readonly Bindable<bool> IsPlayer = new Bindable<bool>();
		public readonly Bindable<string> Name = new Bindable<string>();
		public readonly Bindable<string> AllianceName = new Bindable<string>();
		public readonly Bindable<string> VassalId = new Bindable<string>();

		public override void Refresh()
		{
			base.Refresh();

			// With no vassal the text bindings are cleared, while IsPlayer and ShowReleaseButton
			// keep their last values.
			if (Item == null)
			{
				Name.Value = string.Empty;
				AllianceName.Value = string.Empty;
				VassalId.Value = string.Empty;
				return;
			}

			Name.Value = Item.vassalName;
			IsPlayer.Value = Item.isPlayer;
			VassalId.Value = Item.vassalId;
			if (Item.isPlayer)
			{
				//Get the name from the playerstate
				Player player = null;
				PlayerState.Players.TryGetValue(Item.vassalId, out player);
				if (player != null)
				{
					Name.Value = player.Name;
				}
			}
			else
			{
				//Get the name from the alliancestate
				AllianceData alliance = AllianceState.Instance.GetAlliance(Item.vassalId);
				if (alliance != null)
				{
					Name.Value = alliance.AllianceDefinition.allianceName;
				}
			}

			bool IsMyVassal = PlayerState.me.IsVassal(Item);
			// The release button shows when the player holds this vassal directly or the player's
			// alliance reports it can release it.
			bool myAllianceIsVassalRegistered = PlayerState.me.Alliance != null && PlayerState.me.Alliance.CanReleaseVassal(Item);			

			ShowReleaseButton.Value = (IsMyVassal || myAllianceIsVassalRegistered);
		}

		public void SetDefinition(Vassal vassal, Transform viewParent)
		{
			// Item is set before reparenting, and a null viewParent leaves the view where it is.
			Item = vassal;

			if (viewParent != null)
			{
				this.transform.SetParent(viewParent, false);
			}
		}

		public void ViewVassal()
		{
			if (!Item.isPlayer)
			{
				AllianceState.Instance.ShowAllianceProfilePage(Item.vassalId);
			}
			else
			{
				PlayerState.Instance.ShowPlayerProfile(Item.vassalId);
			}
		}

		public void ShowPowerBreakdown()
		{
			if (!Item.isPlayer)
			{
				AllianceState.Instance.ShowPowerBreakdown(Item.vassalId);
			}
			else
			{
				PlayerState.Instance.ShowPowerBreakdown(Item.vassalId);
			}
		}

		public int CompareTo(VassalView vassalView)
		{
			if (vassalView == null)
			{
				return -1;
			}

			// Players appear before alliances
			if (!Item.isPlayer && vassalView.Item.isPlayer)
			{
				// An alliance compared with a player returns -1, so alliances sort first; vassals
				// of the same kind compare by vassalName.
				return -1;
			}
			else if (Item.isPlayer && !vassalView.Item.isPlayer)
			{
				return 1;
			}

			return Item.vassalName.CompareTo(vassalView.Item.vassalName);
		}

		public void ReleaseVassal()
		{
			//Show a dialog box saying "Are you sure you wish to release {0}?"
			OptionallyLocalisedString title = new OptionallyLocalisedString(Strings.MENU_RELEASE_VASSAL);
			OptionallyLocalisedString desc = new OptionallyLocalisedString(Strings.VASSAL_CONFIRM_RELEASE);
			// The confirmation text uses the vassal's stored name, not the refreshed Name binding.
			desc.AddParameter(Item.vassalName);
			ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(desc, title, ConfirmReleaseVassal);
			Lorsalio.UI.DialogSystem.Instance.ShowPage(new Lorsalio.UI.GuiPageData(Lorsalio.UI.GuiPageIdentifier.s_dialog_confirmation, parameters));
		}

		private void ConfirmReleaseVassal()
		{
			ReleaseVassal releaseVassalRequest = new ReleaseVassal();
			releaseVassalRequest.vassalId = Item.vassalId;
			// Sent without a callback, so this view does not refresh itself after the release.
			GameServer4X.Send(releaseVassalRequest);
		}
	}
}
