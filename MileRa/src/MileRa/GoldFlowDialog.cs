/*
 * Backs the cannot-afford page. It keeps the costs and two callbacks, and labels the dialog with
 * the name of the first cost's resource. It then either passes the costs and the purchase callback
 * to StoreBundleState or runs the cancel callback. Both actions close the page first.
 */
using System;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Localisation;
using MileRa;

namespace MileRa
{
	[Serializable]
	public class GoldFlowDialogParameters : GuiPageParameters
	{

		public ResourceAmount[] Costs;
		
		public Action<bool,bool> Callback;
		public Action CancelCallback;

		/// <summary>
		/// The single-cost form wraps the cost in a one-element array.
		/// </summary>
		public GoldFlowDialogParameters(ResourceAmount cost, Action<bool, bool> callback, Action cancelCallback) : this(new ResourceAmount[] { cost }, callback, cancelCallback) { }

		public GoldFlowDialogParameters(ResourceAmount[] costs, Action<bool, bool> callback, Action cancelCallback)
		{
			Costs = costs;
			Callback = callback;
			CancelCallback = cancelCallback;
		}
	}

	public class GoldFlowDialog : GuiPageContent
	{
		public readonly Bindable<Resources> ResourceType = new Bindable<Resources>();
		public readonly Bindable<string> ResourceLabel = new Bindable<string>();
		
		private ResourceAmount[] resourceCosts;
		private Action<bool,bool> onBoughtGoldCallback;
		private Action onCancelGoldCallback;
		
		public override void OnShow(GuiPageParameters parameters)
		{
			var generalInfoDialogParameters = parameters as GoldFlowDialogParameters;
			if (generalInfoDialogParameters != null)
			{
				resourceCosts = generalInfoDialogParameters.Costs;
				onBoughtGoldCallback = generalInfoDialogParameters.Callback;
				onCancelGoldCallback = generalInfoDialogParameters.CancelCallback;
				
				// Only the first cost picks the displayed resource; with an empty array the
				// previous ResourceType stays.
				if (resourceCosts.Length > 0)
				{
					ResourceType.Value = resourceCosts[0].Type;
				}
			}
			
			Refresh();
		}

		private void Refresh()
		{
			// Resource types missing from GameDefinitions leave the previous label in place.
			if (GameDefinitions.Resources.ContainsKey(ResourceType.Value))
			{
				ResourceLabel.Value = StringTable.GetString(GameDefinitions.Resources[ResourceType.Value].Label[LabelTypes.Name]);
			}
		}

		public void CloseDialog()
		{
			DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_cannot_afford);
		}

		public void GoToStore()
		{
			CloseDialog();
			// The page is closed before the transaction starts; the stored callback is handed on
			// to the store, not called here.
			MonoSingleton<StoreBundleState>.Instance.ProcessTransaction(resourceCosts, onBoughtGoldCallback);
		}

		public void CancelGoldBuy()
		{
			CloseDialog();
			// The cancel callback is optional.
			if (onCancelGoldCallback != null)
			{
				onCancelGoldCallback();
			}
		}
	}
}
