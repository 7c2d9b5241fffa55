/*
 * Wraps a server equipped-equipment record and exposes its id and slot definition. Both give
 * empty-string and null results while no record is set.
 */
using Lorsalio.Server;

namespace MileRa
{
	public class EquippedHeroEquipment
	{
		Lorsalio.Server.EquippedHeroEquipment heroEquipmentDefinition;

		public EquippedHeroEquipment(Lorsalio.Server.EquippedHeroEquipment heroEquipmentDefinition)
		{
			Set(heroEquipmentDefinition);
		}

		public void Set(Lorsalio.Server.EquippedHeroEquipment heroEquipmentDefinition)
		{
			this.heroEquipmentDefinition = heroEquipmentDefinition;
		}

		public string Id
		{
			get
			{
				return heroEquipmentDefinition != null ? heroEquipmentDefinition.equipmentId : string.Empty;
			}
		}

		public EquipmentSlotDefinition Slot
		{
			get
			{
				// Looks up the slot definition on every read by casting the record's slot number
				// to EquipmentSlots.
				return heroEquipmentDefinition != null ? GameDefinitions.EquipmentSlots[(EquipmentSlots)heroEquipmentDefinition.slot] : null;
			}
		}
	}
}
