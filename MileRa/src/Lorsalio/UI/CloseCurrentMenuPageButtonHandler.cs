/*
 * Button handler that steps the menu system back to its previous page on click.
 */
using UnityEngine;

namespace Lorsalio.UI
{
	[AddComponentMenu("Lorsalio UI/Navigation/Close Current Menu Page (Button Handler)")]
	public class CloseCurrentMenuPageButtonHandler : ButtonHandler
	{
		#region Overrides

		protected override void OnClick()
		{
			MenuSystem.Instance.MoveToPreviousPage();
		}
		#endregion
	}
}
