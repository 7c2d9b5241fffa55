/*
 * Builds a read-only record of an incoming squad movement from its server message, with defaults
 * wherever optional parts are absent. A missing task gives Unix time zero and zero vectors; a
 * missing defending or attacking tile gives None types and level zero.
 */
using System;
using Lorsalio.Utils;
using UnityEngine;

namespace MileRa
{
	/// <summary>
	/// An attack heading towards the player.
	/// </summary>
	public class IncomingAttack : NetworkItem
	{
		public readonly DateTime StartTime;
		public readonly DateTime EndTime;
		public readonly Vector2 StartLocation;
		public readonly Vector2 EndLocation;
		public readonly string AttackerId;
		public readonly string ID;
		public readonly bool Revealed;
		public readonly Commanders FakeCommander;
		public readonly Terrains defenderTerrain;
		public readonly Entities defenderEntityType;
		public readonly int defenderEntityLevel;
		public readonly Terrains attackerTerrain;
		public readonly Entities attackerEntityType;
		public readonly int attackerEntityLevel;

		public IncomingAttack(Lorsalio.Server.SquadMovement attack)
		{
			Lorsalio.Server.Task task = attack.task;
			AttackerId = attack.playerId;
			// With no task both times come from Unix time zero, so StartTime and EndTime are
			// equal.
			StartTime = TimeUtils.FromUnixTime(task == null ? 0L : task.startTime);
			EndTime = TimeUtils.FromUnixTime(task == null ? 0L : task.endTime);
			StartLocation = task == null ? Vector2.zero : new Vector2(task.startLocation.x, task.startLocation.y);
			EndLocation = task == null ? Vector2.zero : new Vector2(task.endLocation.x, task.endLocation.y);
			ID = attack.id;
			Revealed = attack.revealed;

			if (attack.defendingTile != null)
			{
				// A raw terrain or entity code of zero maps explicitly to None; any other value is
				// cast as sent, and the level is copied unchanged.
				defenderTerrain = attack.defendingTile.mapLocationTerrainType != 0 ? (Terrains)attack.defendingTile.mapLocationTerrainType : Terrains.None;
				defenderEntityType = attack.defendingTile.mapLocationEntityType != 0 ? (Entities)attack.defendingTile.mapLocationEntityType : Entities.None;
				defenderEntityLevel = attack.defendingTile.mapLocationEntityLevel;
			}
			else
			{
				defenderTerrain = Terrains.None;
				defenderEntityType = Entities.None;
				defenderEntityLevel = 0;
			}

			if (attack.attackingTile != null)
			{
				attackerTerrain = attack.attackingTile.mapLocationTerrainType != 0 ? (Terrains)attack.attackingTile.mapLocationTerrainType : Terrains.None;
				attackerEntityType = attack.attackingTile.mapLocationEntityType != 0 ? (Entities)attack.attackingTile.mapLocationEntityType : Entities.None;
				attackerEntityLevel = attack.attackingTile.mapLocationEntityLevel;
			}
			else
			{
				attackerTerrain = Terrains.None;
				attackerEntityType = Entities.None;
				attackerEntityLevel = 0;
			}

			// The commander is read from the message only when the attack is revealed; otherwise
			// FakeCommander holds the enum's default, the member with value zero.
			FakeCommander = Revealed ? (Commanders)attack.commander : default(Commanders);
		}
	}
}
