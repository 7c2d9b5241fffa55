/*
 * Builds an equipment list as a side effect of filtering. IncludeItem adds one entry per matching
 * equipment piece itself and returns false, so the base list never adds the raw inventory item.
 */
using System;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa {
	public class EquipmentResourceInventoryListView : ResourceInventoryListView {
		public Action<ResourceInventoryInfo> _itemAdded = (a) => { };

		public EquipmentSlotDefinition SlotRestrictionDef { set { SlotRestriction = value == null ? 0 : value.Type; } }

		bool restrictToSlot;

		EquipmentSlots slot;
		public EquipmentSlots SlotRestriction {
			set {
				// Slot 0 means no restriction; only a changed slot reloads the list.
				restrictToSlot = value != 0;
				if (slot != value) {
					slot = value;
					ReloadSameItems();
				}
			}
		}

		public override bool IncludeItem(ResourceInventoryInfo item) {
			// && binds before ||, so this rejects a restricted view with slot 0 or any item that
			// fails the shared check.
			if (restrictToSlot && slot == 0 || !SharedShouldInclude(item)) return false;

			var eq = EquipmentState.Instance.GetEquipmentByResourceType(item.Type, item.Level);
			if (eq.Count > 0) {
				foreach (var i in eq) {
					if (i != null) {
						// Each added entry is also passed to _itemAdded.
						if (!restrictToSlot || i.Slot == slot) {
							var info = new ResourceInventoryInfo(i);
							items.Add(info);
							_itemAdded?.Invoke(info);
						}
					}
				}
			}

			return false;
		}
	}
}
