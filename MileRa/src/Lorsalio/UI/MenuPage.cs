using UnityEngine;

namespace Lorsalio.UI
{
	/// <summary>
	/// Pages that function as menu pages
	/// </summary>
	public class MenuPage : GuiPage
	{

	}
}
