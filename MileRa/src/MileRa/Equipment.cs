using EquipmentMessage = Lorsalio.Server.HeroEquipment;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
	/// <summary>
	/// A hero equipment item.
	/// Constructed and returned from the server when commanders roll equipment,
	/// otherwise created as a fake item on each client for highlighting things
	/// that the hero may inherit.
	/// </summary>
	public class Equipment : NetworkItem
	{
		public string Id { get; private set; }
		public ulong ExpiryTime { get; private set; }
		public EquipmentSlots Slot { get; private set; }
		public int Level { get; private set; }
		public Resources Type { get; private set; }
		public List<float> StatDeltas { get; private set; }
		public bool IsFake { get; private set; }

		private static readonly List<float> emptyStatDeltas = new List<float>();

		public Equipment(EquipmentMessage equipment)
		{
			// Id is set only here; Refresh replaces every other server field but never the ID.
			Id = equipment.equipmentId;
			Refresh(equipment);
		}

		public Equipment(Resources type, int level = 1)
		{
			Type = type;
			Level = level;
			// All fake items share one static empty list, so it must never be modified through
			// this property.
			StatDeltas = emptyStatDeltas;
			IsFake = true;
		}

		public void Refresh(EquipmentMessage equipment)
		{
			ExpiryTime = (ulong)equipment.expiryTime;
			Level = equipment.level;
			Type = (Resources)equipment.type;
			// Slot comes from the definitions table, so an unknown Type fails on this lookup.
			Slot = GameDefinitions.HeroEquipment[Type].Slot;
			// The message's list is kept as is, not copied.
			StatDeltas = equipment.statDeltas;
		}
	}
}
