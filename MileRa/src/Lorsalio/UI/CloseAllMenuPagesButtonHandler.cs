/*
 * Button handler that closes all menu pages on click by calling the menu system.
 */
using UnityEngine;

namespace Lorsalio.UI
{
	[AddComponentMenu("Lorsalio UI/Navigation/Close All Menu Pages (Button Handler)")]
	public class CloseAllMenuPagesButtonHandler : ButtonHandler
	{
		#region Overrides

		protected override void OnClick()
		{
			MenuSystem.Instance.CloseAllPages();
		}

		#endregion
	}
}
