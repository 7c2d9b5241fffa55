/*
 * Turns the building entity bound to the view into four bindable ark values: whether it is docked,
 * whether it can deploy, whether it is repairing, and when redeploy becomes possible. Non-dock
 * entities and docks with no base record get false and the epoch time.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

namespace MileRa {
	public class DockSimpleView : AdditionalBuildingInfoView {
		public readonly Bindable<bool> ArkDocked = new Bindable<bool>();
		public readonly Bindable<bool> CanDeployArk = new Bindable<bool>();
		public readonly Bindable<System.DateTime> ArkCompleteRepairEndTime = new Bindable<System.DateTime>();
		public readonly Bindable<bool> IsArkRepairing = new Bindable<bool>();

		public override void Refresh ()
		{
			base.Refresh ();

			var entity = Item;

			// A missing entity or definition resets all four bindings, including IsArkRepairing,
			// before returning.
			if (entity == null || entity.Definition == null)
			{
				CanDeployArk.Value = false;
				ArkCompleteRepairEndTime.Value = TimeUtils.Epoch;
				ArkDocked.Value = false;

				IsArkRepairing.Value = false;
				return;
			}

			var foundArk = false;
			if (Item.Type == Entities.Dock)
			{
				var baseDetails = MonoSingleton<BaseState>.Instance.GetBaseFromEntity(Item.ID);
				if (baseDetails != null)
				{
					CanDeployArk.Value = baseDetails.CanDeploy();
					ArkCompleteRepairEndTime.Value = baseDetails.RedeployTime();
					ArkDocked.Value = baseDetails.ArkState == ArkStates.Docked;

					foundArk = true;
				}
			}

			if (!foundArk)
			{
				CanDeployArk.Value = false;
				ArkCompleteRepairEndTime.Value = TimeUtils.Epoch;
				ArkDocked.Value = false;
			}

			// Docked but not deployable counts as repairing, so docked with CanDeploy false gives
			// true.
			IsArkRepairing.Value = ArkDocked.Value && !CanDeployArk.Value;
		}
	}
}
