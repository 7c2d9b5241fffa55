using System.Collections.Generic;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
	/// <summary>
	/// Parameters for an instance of StorePurchaseResultDialog.
	/// </summary>
	public class StorePurchaseResultDialogParameters : GuiPageParameters
	{
		/// <summary>
		/// Reference to store bundle meta-data received from the server.
		/// </summary>
		public StoreBundlePurchaseResult purchaseResult;

		/// <summary>
		/// Display resources gained outside of a store transactions.
		/// </summary>
		public List<ResourceAmount> directResources;

		/// <summary>
		/// Instatiates a StorePurchaseResultDialogParameters with the data from a successful transaction.
		/// </summary>
		/// <param name="purchaseResult">This is the metadata received from the server.</param>
		public StorePurchaseResultDialogParameters(StoreBundlePurchaseResult purchaseResult)
		{
			this.purchaseResult = purchaseResult;
		}

		/// <summary>
		/// Instantiates a StorePurchaseResultDialog with the given resources that weren't gained through a transaction.
		/// </summary>
		/// <param name="resources">List of resources to display.</param>
		public StorePurchaseResultDialogParameters(List<ResourceAmount> resources)
		{
			directResources = resources;
		}
	}

	/// <summary>
	/// Displays the resources gained from a store purchase or faucet resources.
	/// </summary>
	public class StorePurchaseResultDialog : GuiPageContent
	{
		/// <summary>
		/// True if purchase results are not from a store transaction, false otherwise.
		/// </summary>
		public readonly Bindable<bool> NoPurchase = new Bindable<bool>();

		/// <summary>
		/// List of resources obtained in this transaction.
		/// </summary>
		public readonly Bindable<List<ResourceAmount>> ResourcesGained = new Bindable<List<ResourceAmount>>();

		private StorePurchaseResultDialogParameters pageParameters;

		private StoreBundlePurchaseResult purchaseResult;

		public override void OnShow(GuiPageParameters parameters)
		{
			pageParameters = parameters as StorePurchaseResultDialogParameters;

			if (pageParameters != null)
			{
				if (pageParameters.purchaseResult != null)
				{
					purchaseResult = pageParameters.purchaseResult;

					// Server resource entries are turned into the client ResourceAmount type for
					// binding.
					List<ResourceAmount> resources = new List<ResourceAmount>(purchaseResult.resources.Count);

					foreach (Lorsalio.Server.ResourceAmount resource in purchaseResult.resources)
					{
						resources.Add(new ResourceAmount(resource));
					}

					ResourcesGained.Value = resources;
					NoPurchase.Value = false;
				}
				else
				{
					// Copies the list so later changes to the caller's list do not alter what is
					// shown; directResources must be non-null on this path.
					ResourcesGained.Value = new List<ResourceAmount>(pageParameters.directResources);
					NoPurchase.Value = true;
				}
			}
		}

		public override void OnHide(GuiPageParameters parameters)
		{
			// Cleared on hide so a later show does not keep the previous results.
			ResourcesGained.Value = null;
		}
	}
}
