/*
 * Backs out of the crafting menus on click. If the crafting page is open, it steps back once; if
 * that leaves the crafting main menu open, it steps back again.
 */
using UnityEngine;

namespace Lorsalio.UI
{
	[AddComponentMenu("Lorsalio UI/Navigation/Close All Crafting Menus (Button Handler)")]
	public class CloseAllCraftingMenusButtonHandler : ButtonHandler
	{
		#region Overrides

		protected override void OnClick()
		{
			if (MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_crafting)
			{
				MenuSystem.Instance.MoveToPreviousPage();
			}

			if (MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_crafting_main_menu)
			{
				MenuSystem.Instance.MoveToPreviousPage();
			}
		}

		#endregion
	}
}
