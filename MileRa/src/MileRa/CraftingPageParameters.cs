/*
 * Holds the slot, recipe and materials passed to a crafting page.
 */
using Lorsalio.UI;
using Enum = System.Enum;

namespace MileRa
{
	public class CraftingPageParameters : GuiPageParameters
	{
		public EquipmentSlots		Slot;
		public ResourceInventoryInfo	Recipe;
		public ResourceInventoryInfo[]	Materials;
	}
}
