/*
 * Tracks the hero's equipment items by id and the item equipped in each slot, fed by two server
 * pushes while the component is enabled. An equipment update adds, refreshes or removes items,
 * then re-derives the equipped slots from the player's own equipment list before raising
 * _onUpdateEquipmentState. An equipped-state update rewrites only the slots it lists and raises
 * _onUpdateEquippedState. The query helpers return shared collections that the next call clears
 * and refills.
 */
using System;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Server;
using Lorsalio.Utils;
using UnityEngine;
using GameEquipmentState = Lorsalio.Server.UpdateEquipmentState;

namespace MileRa
{
    public class EquipmentState : ServerStateBase<EquipmentState>
    {
        public static event Action _onUpdateEquipmentState = () => { };
        public static event Action _onUpdateEquippedState = () => { };
        public DictionaryWithDefault<string, Equipment> HeroEquipment = new DictionaryWithDefault<string, Equipment>();
        /// <summary>
        /// An empty slot maps to null, and the code indexes it without a presence check, so absent
        /// slots also read as null.
        /// </summary>
        private DictionaryWithDefault<EquipmentSlots, ResourceInventoryInfo> equippedEquipment  = new DictionaryWithDefault<EquipmentSlots, ResourceInventoryInfo>();
        /// <summary>
        /// Reused result buffers. GetEquippedEquipmentBySlot and GetEquipmentByResourceType clear
        /// and refill them, so a caller holding an earlier result sees it change.
        /// </summary>
        private Dictionary<EquipmentSlots, Equipment> equipmentBySlot = new Dictionary<EquipmentSlots, Equipment>();
        private List<Equipment> equipmentByResourceTypeCache = new List<Equipment>();

        void OnEnable()
        {
            GameServer4X._onUpdateEquipmentState += OnEquipmentStateUpdated;
            GameServer4X._onUpdateEquippedState += OnEquippedStateUpdated;
        }

        void OnDisable()
        {
            GameServer4X._onUpdateEquippedState -= OnEquippedStateUpdated;
            GameServer4X._onUpdateEquipmentState -= OnEquipmentStateUpdated;
        }

        protected override void ResetState()
        {
            HeroEquipment.Clear();
            equippedEquipment.Clear();
            // Only the equipment event is raised on reset, not the equipped event.
            _onUpdateEquipmentState();
        }

        public IEnumerator<KeyValuePair<string, Equipment>> GetEquipmentEnumerator()
        {
            return HeroEquipment.GetEnumerator();
        }
        
        public IEnumerator<KeyValuePair<EquipmentSlots, ResourceInventoryInfo>> GetEquippedEquipmentEnumerator()
        {
            return equippedEquipment.GetEnumerator();
        }

        /// <summary>
        /// False for an empty slot. Otherwise compares the equipped item's object id.
        /// </summary>
        public bool IsEquipped(EquipmentSlots slot, string equipmentObjectId)
        {
            return equippedEquipment[slot] != null ? equippedEquipment[slot].EquipmentObjectId == equipmentObjectId : false;
        }

        /// <summary>
        /// The callback is invoked only on success, while Status returns to Idle on every
        /// acknowledgement.
        /// </summary>
        public void ModifyEquipment(Lorsalio.Server.ModifyEquipment request, Action<int> callback = null)
        {
            Status = GameServer4X.Status.Requesting;
            GameServer4X.Send(request, (int messageId, int status) =>
            {
                if (status == Lorsalio.Websocket.Ack.STATUS_SUCCESS)
                {
                    if (callback != null)
                    {
                        callback(status);
                    }
                }

                Status = GameServer4X.Status.Idle;
            });
        }

		public Dictionary<EquipmentSlots,Equipment> GetEquippedEquipmentBySlot()
		{
			equipmentBySlot.Clear();
			foreach(var kvp in equippedEquipment)
			{
				// Empty slots stay in the result as null entries.
				equipmentBySlot[kvp.Key] = kvp.Value != null ? HeroEquipment[kvp.Value.EquipmentObjectId] : null;
			}
			return equipmentBySlot;
		}

		public Equipment GetEquipmentById(string equipmentId)
		{
			if (string.IsNullOrEmpty(equipmentId))
			{
				return null;
			}

			Equipment equipment = null;
			HeroEquipment.TryGetValue(equipmentId, out equipment);
			return equipment;
		}

		/// <summary>
		/// A level of 0 means any level. Otherwise only items at exactly that level are returned.
		/// </summary>
		public List<Equipment> GetEquipmentByResourceType(Resources resource, int level = 0)
		{
			equipmentByResourceTypeCache.Clear();

			var enumerator = HeroEquipment.GetEnumerator();
			while (enumerator.MoveNext())
			{
				if (enumerator.Current.Value != null)
				{
					if (enumerator.Current.Value.Type == resource)
					{
						if(level != 0)
						{
							if (enumerator.Current.Value.Level != level)
							{
								continue;
							}
						}
						equipmentByResourceTypeCache.Add(enumerator.Current.Value);
					}
				}
			}

			return equipmentByResourceTypeCache;
		}

        /// <summary>
        /// Builds a new Equipment from type and level without adding it to HeroEquipment.
        /// </summary>
        public Equipment GetFakeEquipment(Resources resource, int level = 1)
        {
            return new Equipment(resource, level);
        }

        public void OnEquipmentStateUpdated(GameEquipmentState updated)
        {
            for (int i = 0; i < updated.equipmentAdded.Count; i++)
            {
                var updatedEquipment = updated.equipmentAdded[i];

                // Known ids are refreshed in place, and new ids get a new Equipment.
                var equipment = HeroEquipment[updatedEquipment.equipmentId];
                if (equipment != null)
                {
                    equipment.Refresh(updatedEquipment);
                    equipment.NetworkUpdateReceived();
                }
                else
                {
                    HeroEquipment[updatedEquipment.equipmentId] = new Equipment(updatedEquipment);
                }
            }

            for (int i = 0; i < updated.equipmentRemoved.Count; i++)
            {
                HeroEquipment.Remove(updated.equipmentRemoved[i]);
            }

            // Slot data is re-derived after the items change, because each slot entry is built
            // from the item currently in HeroEquipment.
            UpdateEquippedEquipmentFromPlayer();

            _onUpdateEquipmentState();
        }

        public void OnEquippedStateUpdated(UpdateEquippedState updated)
        {
            for (int i = 0; i < updated.equippedItems.Count; i++)
            {
                var updatedEquippedItem = updated.equippedItems[i];
                var equipmentId = updatedEquippedItem.equipmentId;
                var slot = (EquipmentSlots)updatedEquippedItem.slot;

                UpdateEquippedEquipment(equipmentId, slot);
            }

            _onUpdateEquippedState();
        }

        /// <summary>
        /// A slot whose id is not in HeroEquipment is set to null. It stays empty until a later
        /// equipment update re-derives it from the player's list.
        /// </summary>
        void UpdateEquippedEquipment(string equipmentId, EquipmentSlots slot)
        {
            Equipment equipment = null;
            HeroEquipment.TryGetValue(equipmentId, out equipment);

            if (equipment != null)
            {
                equippedEquipment[slot] = new ResourceInventoryInfo(equipment);
            }
            else
            {
                equippedEquipment[slot] = null;
            }
        }

        /// <summary>
        /// Walks the player's equipped items and updates each listed slot. Slots the player no
        /// longer lists keep their old entries.
        /// </summary>
        void UpdateEquippedEquipmentFromPlayer()
        {
            var equippedEquipment = PlayerState.me.GetEquipmentEnumerator();
            while(equippedEquipment.MoveNext())
            {
                var updatedEquippedItem = equippedEquipment.Current;
                var equipmentId = updatedEquippedItem.Id;
                var slot = updatedEquippedItem.Slot.Type;

                UpdateEquippedEquipment(equipmentId, slot);
            }
        }
    }
}
