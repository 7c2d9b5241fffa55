/*
 * Button handler that closes the current dialog page on click, passing GuiPageIdentifier.None.
 */
using UnityEngine;

namespace Lorsalio.UI
{
	[AddComponentMenu("Lorsalio UI/Navigation/Close Current Dialog Page (Button Handler)")]
	public class CloseCurrentDialogPageButtonHandler : ButtonHandler
	{
		#region Overrides

		protected override void OnClick()
		{
			DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.None);
		}

		#endregion
	}
}
