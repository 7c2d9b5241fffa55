/*
 * Holds the warning type and callback, which are set at construction, and the shield type and
 * start date, which are assigned after construction.
 */
using System;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
	public class ShieldWarningDialogParameters : GuiPageParameters
	{
		public readonly ShieldWarningDialog.WarningType WarningType;
		public readonly Action<bool> Callback;
		public Resources ShieldType;
		public DateTime StartDate;

		public ShieldWarningDialogParameters(ShieldWarningDialog.WarningType warningType, Action<bool> callback)
		{
			WarningType = warningType;
			Callback = callback;
		}
		
	}
}
