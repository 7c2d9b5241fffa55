/*
 * Limits the consumable list to resources of the Shield class.
 */
using Lorsalio;

namespace MileRa {
	public class EntrenchmentShieldListView : ConsumableItemListView {
		public override bool IncludeItem(ResourceDefinition item) {
			return item.Class == ResourceClasses.Shield;
		}
	}
}
