using Lorsalio.UI.Binding;
using UnityEngine;

namespace Lorsalio.UI
{
	/// <summary>
	/// Runs menu code to update the buttons present in the menu system
	/// </summary>
	public class MenuSystemView : MonoBehaviour
	{
		/// <summary>
		/// The current page in the menu system
		/// </summary>
		public readonly Bindable<GuiPageIdentifier> ActivePage = new Bindable<GuiPageIdentifier>();

		/// <summary>
		/// Called on set up
		/// </summary>
		public void OnEnable()
		{
			// Seeds the value here because OnPageChanged fires only on later changes. OnDisable
			// unsubscribes, so a disabled view receives no updates.
			MenuSystem.Instance.OnPageChanged += MenuSystemChanged;
			ActivePage.Value = MenuSystem.Instance.CurrentlyOpenPage;
		}

		public void OnDisable()
		{
			MenuSystem.Instance.OnPageChanged -= MenuSystemChanged;
		}

		private void MenuSystemChanged(GuiPageIdentifier newPage)
		{
			ActivePage.Value = newPage;
		}
	}
}
