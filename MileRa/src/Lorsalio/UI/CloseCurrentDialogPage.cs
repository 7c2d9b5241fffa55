/*
 * Closes the current dialog page. ClosePageWithCheck does nothing when the dialog system's page
 * count is zero.
 */
using UnityEngine;

namespace Lorsalio.UI
{
	public class CloseCurrentDialogPage : MonoBehaviour
	{
		#region Public Methods

		public void ClosePage()
		{
			DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.None);
		}

		public void ClosePageWithCheck()
		{
			DialogSystem dialogSystem = DialogSystem.Instance;
			if (dialogSystem.PageCount > 0)
			{
				dialogSystem.CloseCurrentPage(GuiPageIdentifier.None);
			}
		}

		#endregion
	}
}
