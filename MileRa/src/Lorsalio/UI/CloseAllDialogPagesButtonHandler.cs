/*
 * Button handler that closes all dialog pages on click, using the same false argument as
 * CloseAllDialogPages.
 */
using Lorsalio;
using UnityEngine;

namespace Lorsalio.UI
{
	[AddComponentMenu("Lorsalio UI/Navigation/Close All Dialog Pages (Button Handler)")]
	public class CloseAllDialogPagesButtonHandler : ButtonHandler
	{
		#region Overrides

		protected override void OnClick()
		{
			DialogSystem.Instance.CloseAllPages(false);
		}

		#endregion
	}
}
