/*
 * Drives the player's entrenchment and shield panel: each button either sends a server request
 * directly or opens a dialog whose confirm callback sends one. All requests pass through one gate
 * that allows only one in flight at a time. While enabled, the component fills its duration
 * bindables from global game settings and refreshes them whenever game definitions are updated.
 */
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.Websocket;
using System;
using UnityEngine;

namespace MileRa
{
	public class EntrenchmentDialogue : MonoBehaviour
	{
		[SerializeField] private PlayerView player;

		/// <summary>
		/// True from sending a request until the server callback runs; while true, requests from
		/// any button are dropped, not queued.
		/// </summary>
		public readonly Bindable<bool> IsBusy = new Bindable<bool>();
		public readonly Bindable<TimeSpan> EntrenchmentBaseDuration = new Bindable<TimeSpan>();
		public readonly Bindable<TimeSpan> EntrenchmentBonusDuration = new Bindable<TimeSpan>();
		public readonly Bindable<TimeSpan> EntrenchmentTotalDuration = new Bindable<TimeSpan>();
		public readonly Bindable<TimeSpan> EntrenchmentPreapartionDuration = new Bindable<TimeSpan>();

		public void OnRemoveDailyEntrenchmentButtonPressed()
		{
			SendServerRequest(new RequestRemoveDailyEntrenchmentTime());
		}

		public void OnCancelEntrenchmentButtonPressed()
		{
			var message = new Lorsalio.Localisation.OptionallyLocalisedString(Strings.MENU_ARE_YOU_SURE);
			// The phase type is stored as a number on the player view, so it is cast to choose the
			// title: preparation gets its own wording, and any other phase gets the entrenchment
			// wording.
			var entrenchmentTitle = (EntrenchmentPhaseTypes)player.EntrenchmentPhaseType == EntrenchmentPhaseTypes.Preparation ? Strings.ENTRENCHMENTS_CANCEL_PHASE_PREPARATION : Strings.ENTRENCHMENTS_CANCEL_PHASE_ENTRENCHMENT;
			var title = new Lorsalio.Localisation.OptionallyLocalisedString(entrenchmentTitle);

			ConfirmationDialogParameters dialogParameters = new ConfirmationDialogParameters(
				title,
				message,
				() =>
				{
					SendServerRequest(new RequestCancelEntrenchment());
				}
			);

			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, dialogParameters));
		}

		public void OnActivateEntrenchmentButtonPressed()
		{
			SendServerRequest(new RequestEmergencyEntrench());
		}

		public void OnSetEntrenchmentTimeButtonPressed()
		{
			var parameters = new EntrenchmentTimeDialogParameters();
			parameters.IsShield = false;

			// Runs only once a date is confirmed in the time dialog; the date is converted to Unix
			// time before it is sent.
			parameters.OnStartDateSelectedCallback = startDate =>
			{
				var request = new RequestScheduledDailyEntrenchment();
				request.startTime = TimeUtils.ToUnixTime(startDate);
				SendServerRequest(request);
			};

			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_set_time, parameters));
		}

		public void OnActivateShieldButtonPressed()
		{
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_use_shield));
		}

		public void OnClearShieldButtonPressed()
		{
			ShowShieldCancellationDialog(ShieldWarningDialog.WarningType.Clear);
		}

		public void OnCancelShieldButtonPressed()
		{
			ShowShieldCancellationDialog(ShieldWarningDialog.WarningType.Cancel);
		}

		private void ShowShieldCancellationDialog(ShieldWarningDialog.WarningType warningType)
		{
			// Clear and Cancel differ only in the warning shown; once confirmed, both send the
			// same cancel request, and the callback argument is ignored.
			ShieldWarningDialogParameters shieldWarningDialogParameters = new ShieldWarningDialogParameters(warningType, _ =>
			{
				SendServerRequest(new RequestCancelHolidayShield());
			});

			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_shield_warning, shieldWarningDialogParameters));
		}

		private void SendServerRequest(IProtocolBufferData request)
		{
			if (IsBusy.Value)
			{
				// Ignore because we're already doing something.
				return;
			}

			IsBusy.Value = true;

			// The callback clears the flag whatever status comes back, so a failed request still
			// unblocks the buttons.
			GameServer4X.Send(request, (messageID, status) =>
			{
				IsBusy.Value = false;
			}, true);
		}

		private void OnEnable()
		{
			player.Item = PlayerState.me;
			GameServer4X._onUpdateGameDefinitions += OnGameDefinitionsUpdate;
			// Called once directly so the durations are set on enable without waiting for the next
			// definitions update.
			OnGameDefinitionsUpdate(null);
		}

		private void OnDisable()
		{
			// Unsubscribing keeps the static event from calling into a disabled component.
			GameServer4X._onUpdateGameDefinitions -= OnGameDefinitionsUpdate;
		}

		private void OnGameDefinitionsUpdate(Lorsalio.Server.UpdateGameDefinitions gameDefinitions = null)
		{
			EntrenchmentPreapartionDuration.Value = TimeSpan.FromSeconds(GameDefinitions.GlobalSettingAsInt(GlobalSettings.EntrenchmentPreparationDurationSeconds));
			EntrenchmentBaseDuration.Value = TimeSpan.FromSeconds(GameDefinitions.GlobalSettingAsInt(GlobalSettings.EntrenchmentDurationSeconds));
			EntrenchmentBonusDuration.Value = TimeSpan.FromSeconds(GameDefinitions.GlobalSettingAsInt(GlobalSettings.EntrenchmentBonusDurationSeconds));
			// Example: a base of 3600 seconds and a bonus of 1800 seconds give a total of 1 hour
			// 30 minutes.
			EntrenchmentTotalDuration.Value = EntrenchmentBaseDuration.Value + EntrenchmentBonusDuration.Value;
		}
	}
}
