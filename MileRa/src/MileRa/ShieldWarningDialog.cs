/*
 * Asks the player to confirm a shield activation, clearance or cancellation, and passes the
 * don't-show-again choice to a callback from the parameters. OnShow binds the warning type and
 * local start time and, for shield-class resources, reads the duration from the first unboxed
 * effect. For activation warnings, Update checks every frame whether the preparation window before
 * the start has been reached.
 */
using System;
using Lorsalio.Localisation;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
	public class ShieldWarningDialog : GuiPageContent
	{
		private Action<bool> onConfirmed;
		
		public readonly Bindable<WarningType> DialogWarningType = new Bindable<WarningType>();
		public readonly Bindable<bool> ShowActivationWarning = new Bindable<bool>();
		public readonly Bindable<bool> DontShowMeAgain = new Bindable<bool>();
		public readonly Bindable<DateTime> ShieldActivationTime = new Bindable<DateTime>();
		public readonly Bindable<TimeSpan> ShieldDuration = new Bindable<TimeSpan>();

		public override void OnShow(GuiPageParameters parameters)
		{
			ShieldWarningDialogParameters shieldParams = parameters as ShieldWarningDialogParameters;
			if (shieldParams != null)
			{
				DialogWarningType.Value = shieldParams.WarningType;
				ShieldActivationTime.Value = shieldParams.StartDate.ToLocalTime();
				ShowActivationWarning.Value = false;
				onConfirmed = shieldParams.Callback;

				Resources activationType = shieldParams.ShieldType;
				// Stays at zero unless the shield resource yields a Duration effect below.
				ShieldDuration.Value = new TimeSpan(0);

				ResourceEffectDefinition effectDef = null; 
				GameDefinitions.ResourceEffects.TryGetValue(activationType, out effectDef);

				if (effectDef != null && GameDefinitions.Resources[activationType].Class == ResourceClasses.Shield)
				{
					// One unit of the shield resource is unboxed. Only a Duration first entry sets
					// the length; for example, an Amount of 3600 gives one hour.
					ResourceAmount[] effects = ResourceEffectDefinition.Unbox(activationType, 1);

					if ((effects.Length > 0) && effects[0].Type == Resources.Duration)
					{
						ShieldDuration.Value = TimeSpan.FromSeconds(effects[0].Amount);
					}
				}

			}
		}

		public void Confirm()
		{
			// The page closes first, then the callback gets the don't-show-again choice. Cancel
			// closes the page without calling the callback.
			CloseDialog();
			if (onConfirmed != null)
			{
				onConfirmed(DontShowMeAgain.Value);
			}
		}

		public void ToggleDontShowMeAgain()
		{
			DontShowMeAgain.Value = !DontShowMeAgain.Value;
		}

		public void Cancel()
		{
			CloseDialog();
		}

		private void Update()
		{
			if (DialogWarningType.Value == WarningType.Activate)
			{
				TimeSpan delayUntilActivation = TimeSpan.FromSeconds(GameDefinitions.GlobalSettingAsInt(GlobalSettings.EntrenchmentPreparationDurationSeconds));
				// The start time is converted back to UTC so it can be compared with server time.
				// With a 600-second preparation period, the warning shows once fewer than 10
				// minutes remain before the start, and also after the start.
				ShowActivationWarning.Value = ShieldActivationTime.Value.ToUniversalTime() - delayUntilActivation < ServerTime.CurrentTime;
			}
		}

		private void CloseDialog()
		{
			DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_shield_warning);
		}

		public enum WarningType
		{
			Activate,
			Clear,
			Cancel
		}
	}
}
