/*
 * Carries the shield flag, duration and date callback into the time-picker dialog.
 */
using System;
using Lorsalio.UI;

namespace MileRa
{
	public class EntrenchmentTimeDialogParameters : GuiPageParameters
	{
		public bool IsShield;
		public Action<DateTime> OnStartDateSelectedCallback;
		public TimeSpan ShieldDuration;
	}
}
