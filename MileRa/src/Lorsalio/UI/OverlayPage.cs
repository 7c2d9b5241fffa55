namespace Lorsalio.UI
{
	/// <summary>
	/// Pages that function as screen overlays - think alert boxes, mouse-over tooltips
	/// </summary>
	public class OverlayPage : GuiPage
	{

	}
}
