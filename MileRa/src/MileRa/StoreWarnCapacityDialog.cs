/*
 * Forwards the purchase confirmation to the parameters object that the enclosing GUI page carried
 * when this dialog was enabled.
 */
namespace MileRa
{
	using UnityEngine;

	public class StoreWarnCapacityDialog : MonoBehaviour
	{
		StoreWarnCapacityDialogParameters pageParameters;

		void OnEnable()
		{
			pageParameters = (StoreWarnCapacityDialogParameters)GetComponentInParent<Lorsalio.UI.GuiPage>().PageParameters;
		}

		public void ConfirmPurchase()
		{
			pageParameters.ConfirmPurchase();
		}
	}
}
