/*
 * Turns using a shield item into a scheduled shield. ConfirmConsumeItem closes the current page
 * and opens a start-time picker. The chosen date is sent straight to the server, or first goes
 * through a warning dialog for players who have not completed the holiday-shield tutorial.
 */
using System;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.Utils;

namespace MileRa {
	public class EntrenchmentShieldView : ConsumableItemView {
		protected override void OnEnable() {
			base.OnEnable();
			BuyingOrUsing.Value = false;
		}

		protected override void ConfirmConsumeItem(int howMany, bool fromPurchase = false) {
			var parameters = new EntrenchmentTimeDialogParameters();
			parameters.IsShield = true;
			// The picker receives the item's duration so it can show the chosen window.
			parameters.ShieldDuration = ItemTimeSpan.Value;

			parameters.OnStartDateSelectedCallback = (startDate) => {
				// A missing player counts as having seen the tutorial, so the warning is skipped.
				bool tutorialNotSeenFirstShield = PlayerState.me != null && !PlayerState.me.HasCompletedTutorial(FTUETypes.HolidayShield);
				if (tutorialNotSeenFirstShield) {
					// The warning dialog decides completesTutorial and forwards it with the same
					// start date.
					ShieldWarningDialogParameters args = new ShieldWarningDialogParameters(ShieldWarningDialog.WarningType.Activate, completesTutorial => RequestScheduleShield(startDate, completesTutorial));
					args.ShieldType = Item.Type;
					args.StartDate = startDate;
					DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_shield_warning, args));
				} else {
					RequestScheduleShield(startDate, false);
				}
			};
			DialogSystem.Instance.CloseCurrentPage();
			DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_set_time, parameters));
		}

		void RequestScheduleShield(DateTime startDate, bool completesTutorial = false) {
			// The start time goes to the server as Unix time and the resource type as its integer
			// value.
			GameServer4X.Send(new RequestScheduledHolidayShield { startTime = startDate.ToUnixTime(), resourceType = (int)Item.Type, completesTutorial = completesTutorial });
		}
	}
}
