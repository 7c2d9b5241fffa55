using Lorsalio.UI;

namespace MileRa
{
	/// <summary>
	/// Parameters for an instance of StoreWarnCapacityDialog.
	/// </summary>
	public class StoreWarnCapacityDialogParameters : GuiPageParameters
	{
		/// <summary>
		/// Delegate for the function that is called on confirm purchase.
		/// </summary>
		public delegate void SuccessCallback();

		/// <summary>
		/// Event for the success callback.
		/// </summary>
		public event SuccessCallback confirmPurchase;

		/// <summary>
		/// Instatiates a StoreWarnCapacityDialogParameters.
		/// </summary>
		/// <param name="successCallback">Function to call on confirm purchase.</param>
		public StoreWarnCapacityDialogParameters(SuccessCallback successCallback)
		{
			confirmPurchase = successCallback;
		}

		/// <summary>
		/// Invokes the callback given to the constructor; there is no null check, so a null
		/// callback throws here.
		/// </summary>
		public void ConfirmPurchase()
		{
			confirmPurchase();
		}
	}
}
