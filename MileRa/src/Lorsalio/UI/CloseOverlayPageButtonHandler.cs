/*
 * Button handler that hides the overlay page chosen in the inspector on click. An identifier of
 * zero is skipped, so an unset handler does nothing.
 */
using Lorsalio.Utils;
using UnityEngine;

namespace Lorsalio.UI
{
	[AddComponentMenu("Lorsalio UI/Navigation/Close Overlay Page (Button Handler)")]
	public class CloseOverlayPageButtonHandler : ButtonHandler
	{
		#region Inspector

		[HashEnum(typeof(GuiPageIdentifier))]
		[SerializeField] protected GuiPageIdentifier pageToClose;

		#endregion
		
		#region Overrides
		protected override void OnClick()
		{
			if (pageToClose != 0)
			{
				OverlaySystem.Instance.HidePage(pageToClose);
			}
		}
		#endregion
	}
}
