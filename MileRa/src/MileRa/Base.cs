/*
 * Client-side model of a base on the map, such as a city, ark, tower or objective. It is built
 * from a full server record, from an entity definition alone, or from a tile summary, and it can
 * be converted back to a server record. Every constructor takes Definition from scaffoldingType
 * when that is set and otherwise from Type, and derives InitialBuildTimeSeconds from that
 * definition's upgrades. Limits for troops, hitpoints, recovery and ark speed combine level
 * definitions with global settings. Troop counting, entity lookup and ark naming read shared
 * singleton state for squads, card inventory, entities and bases.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Lorsalio.Localisation;
using Lorsalio.Utils;
using Lorsalio;

namespace MileRa
{
	public class Base
	{
		/// <summary>
		/// While a scaffolding type is set this is the scaffolding's definition, otherwise the
		/// definition of Type; it supplies upgrades, map buildings and the field recovery settings.
		/// </summary>
		public EntityDefinition Definition;
		public string ServerId, PlayerId;
		public Vector2 Location;
		public Entities Type;
		public Entities scaffoldingType;
		public List<string> OwnedSquadIds;
		public int MaximumAllowableSquads;
		/// <summary>
		/// MaxHitpoints is the server's maximum and is used by GetMaxHitpoints only for types that
		/// UseBaseHitPoints accepts; other non-ark types use FieldHPBoost as their ceiling.
		/// </summary>
		public int UpgradeLevel, SubType, Hitpoints, MaxHitpoints, FieldHPBoost;
		public Lorsalio.Server.Task Task;
		public string EntityId;
		public int InitialBuildTimeSeconds; //Used to calculate when the scafolding reaches 50%.
		/// <summary>
		/// The moment Hitpoints was last set; GetEstimatedHitpoints projects recovery forward from
		/// here.
		/// </summary>
		public DateTime LastHitpointUpdate;
		/// <summary>
		/// Start of the redeploy cooldown for a docked ark; see RedeployTime.
		/// </summary>
		public DateTime UnroutedTime;
		public Privacy PrivacyType;
		/// <summary>
		/// Computed from PlayerId against the local player when a constructor runs, and not
		/// recalculated later.
		/// </summary>
		public TileStates Relationship;
		public MonsterTypes RaceRestriction;

		// ArkThings
		string name;
		/// <summary>
		/// Raw ark state, read through ArkState, which turns Invalid into Landed.
		/// </summary>
		ArkStates arkState;

		/// <summary>
		/// Copies a full server record; squad IDs go into a fresh list, so later edits to
		/// OwnedSquadIds leave the server record's list alone.
		/// </summary>
		public Base(Lorsalio.Server.Base serverBase)
		{
			ServerId = serverBase.baseId;
			Location = new Vector2(serverBase.location.x, serverBase.location.y);
			Type = (Entities)serverBase.baseType;
			SubType = serverBase.subType;
			// A scaffoldingType of 0 (the field left unset) means no scaffolding, so it is mapped
			// to Entities.None, which is not 0.
			scaffoldingType = serverBase.scaffoldingType == 0 ? Entities.None : (Entities)serverBase.scaffoldingType;
			UpgradeLevel = serverBase.upgradeLevel;
			Hitpoints = serverBase.hitPoints;
			MaxHitpoints = serverBase.maxHitPoints;
			LastHitpointUpdate = TimeUtils.FromUnixTime(serverBase.lastHitPointUpdate);
			UnroutedTime = TimeUtils.FromUnixTime(serverBase.unroutedTime);
			FieldHPBoost = serverBase.fieldHPBoost;
			OwnedSquadIds = new List<string>();
			PrivacyType = (Privacy)serverBase.privacyType;
			for (int i = 0; i < serverBase.squadIds.Count; i++)
				OwnedSquadIds.Add(serverBase.squadIds[i]);
			MaximumAllowableSquads = serverBase.maximumAllowableSquads;
			// Scaffolding takes precedence, so a base under construction reports the scaffold's
			// upgrades, recovery and map buildings rather than those of its finished type.
			Definition = scaffoldingType != Entities.None ? GameDefinitions.Entities[scaffoldingType] : GameDefinitions.Entities[Type];
			Task = serverBase.task;
			ArkState = (ArkStates)serverBase.state;
			EntityId = serverBase.entityId;
			name = serverBase.name;
			PlayerId = serverBase.playerId;
			Relationship = Tile.CalculateTileRelationshipToLocal(PlayerId);
            // When the definition or its upgrades are missing, InitialBuildTimeSeconds stays 0 and
            // an error is logged instead of an exception being thrown.
            if (Definition != null && Definition.Upgrades != null)
            {
                int upgradeCount = Definition.Upgrades.Count;
                // Uses the duration of upgrade index 1 when at least two upgrades exist, else
                // index 0, else 0; for example, upgrades of 0s and 600s give 600.
                InitialBuildTimeSeconds = upgradeCount > 1 ? Definition.Upgrades[1].DurationSeconds : upgradeCount > 0 ? Definition.Upgrades[0].DurationSeconds : 0;
            }
            else
            {
                HLOutput.LogError($"Missing definition or upgrades for base {Type.ToString()}");
            }
			RaceRestriction = (MonsterTypes)serverBase.raceRestriction;
		}

		// ArkThings
		public Base(EntityDefinition entityDef)
		{
			Definition = entityDef;
			ServerId = null;
			Location = Vector2.zero;
			Type = entityDef.Type;
			SubType = 0;
			UpgradeLevel = 0;
			Hitpoints = -1;
			MaxHitpoints = 0;
			LastHitpointUpdate = ServerTime.CurrentTime;
			FieldHPBoost = Definition.FieldHPBoost;
			OwnedSquadIds = new List<string>();
			Task = null;
			ArkState = ArkStates.Landed;
			EntityId = null;
			name = StringTable.GetString(entityDef.Labels[LabelTypes.Name]);
			int upgradeCount = Definition.Upgrades.Count;
			InitialBuildTimeSeconds = upgradeCount > 1 ? Definition.Upgrades[1].DurationSeconds : upgradeCount > 0 ? Definition.Upgrades[0].DurationSeconds : 0;
			PrivacyType = Privacy.Kingdom;
			PlayerId = null;
			Relationship = Tile.CalculateTileRelationshipToLocal(PlayerId);
			RaceRestriction = MonsterTypes.None;
		}

		/// <summary>
		/// Builds a base from the lighter tile summary at a given position; a null tileBase gives a
		/// base of type None with zero hitpoints and Kingdom privacy.
		/// </summary>
		public Base(Lorsalio.Server.BaseTileData tileBase, Vector2 location)
		{
			if (tileBase != null)
			{
				ServerId = tileBase.baseId;
				Type = (Entities)tileBase.baseType;
				SubType = tileBase.baseSubType;
				UpgradeLevel = tileBase.baseLevel;
				Hitpoints = tileBase.baseHitPoints;
				MaxHitpoints = tileBase.maxBaseHitPoints;
				PrivacyType = (Privacy)tileBase.privacyType;
			}
			else
			{
				ServerId = null;
				Type = Entities.None;
				SubType = 0;
				UpgradeLevel = 0;
				Hitpoints = 0;
				MaxHitpoints = 0;
				PrivacyType = Privacy.Kingdom;	// Just mark it as maximum privacy
			}
			Location = location;
			// Tile data carries no scaffolding, so Definition below always resolves from Type.
			scaffoldingType = Entities.None;
			LastHitpointUpdate = ServerTime.CurrentTime;
			// Looked up by Type, which is Entities.None when tileBase is null, so that key is read
			// from GameDefinitions.Entities too.
			FieldHPBoost = GameDefinitions.Entities[Type].FieldHPBoost;
			OwnedSquadIds = new List<string>();
			Definition = scaffoldingType != Entities.None ? GameDefinitions.Entities[scaffoldingType] : GameDefinitions.Entities[Type];
			Task = null;
			ArkState = ArkStates.Landed;
			EntityId = null;
			name = StringTable.GetString(Definition.Labels[LabelTypes.Name]);
			PlayerId = tileBase != null ? tileBase.playerId : null;
			Relationship = Tile.CalculateTileRelationshipToLocal(PlayerId);
            if (Definition != null && Definition.Upgrades != null)
            {
                int upgradeCount = Definition.Upgrades.Count;
                InitialBuildTimeSeconds = upgradeCount > 1 ? Definition.Upgrades[1].DurationSeconds : upgradeCount > 0 ? Definition.Upgrades[0].DurationSeconds : 0;
            }
            else
            {
                HLOutput.LogError($"Missing definition or upgrades for base {Type.ToString()}");
            }
			RaceRestriction = tileBase != null ? (MonsterTypes)tileBase.raceRestriction : MonsterTypes.None;

		}

		public bool IsArk { get { return Type == Entities.Ark; } }
		public bool IsCity { get { return Type == Entities.City; } }
		public bool IsDebrisTower { get { return Type == Entities.DebrisTower; } }
		public bool IsDarkShrine { get { return Type == Entities.DarkShrine; } }
		//ArkThings
		public ArkStates ArkState
		{
			get
			{
				// Make sure invalid/null states are coerced to landed (so we can legally load this into squads, for instance)
				if (arkState == ArkStates.Invalid)
					return ArkStates.Landed;
				return arkState;
			}
			set { arkState = value; }
		}

		/// <summary>
		/// An ark that is moving and has a task reports a position interpolated by time between the
		/// task's start and end; every other base reports its stored Location.
		/// </summary>
		public Vector2 LiveLocation
		{
			get
			{
				if (IsArk && IsMoving() && Task != null)
					return SquadMovement.GetLiveLocation(Task.startLocation, Task.endLocation, Task.startTime, Task.endTime);
				else
					return Location;
			}
		}

		/// <summary>
		/// Location is truncated to integer coordinates, so 12.7 is sent as 12, and the ArkState
		/// property is written, so an Invalid state goes out as Landed.
		/// </summary>
		public Lorsalio.Server.Base ToServerData()
		{
			var serverBase = new Lorsalio.Server.Base();
			serverBase.baseId = ServerId;
			serverBase.location = new Lorsalio.Server.Coord() { x = (int)Location.x, y = (int)Location.y };
			serverBase.baseType = (int)Type;
			serverBase.upgradeLevel = UpgradeLevel;
			serverBase.hitPoints = Hitpoints;
			serverBase.maxHitPoints = MaxHitpoints;
			serverBase.fieldHPBoost = FieldHPBoost;
			serverBase.task = Task;
			serverBase.state = (int)ArkState;
			serverBase.name = name;
			serverBase.entityId = EntityId;
			serverBase.raceRestriction = (int)RaceRestriction;
			for (int i = 0; i < OwnedSquadIds.Count; i++)
				serverBase.squadIds.Add(OwnedSquadIds[i]);
			return serverBase;
		}

		/// <summary>
		/// Searches the shared entity list for a matching ID on every access, so the result is not
		/// cached.
		/// </summary>
		public Entity LinkedEntity
		{
			get { return MonoSingleton<EntityState>.Instance.Entities.Find(e => e.ID == EntityId); }
		}

		/// <summary>
		/// Total troops across owned squads; the count of troops in production is discarded.
		/// </summary>
		public int GetTroopCount()
		{
			return GetTroopCountWithProduction(out int troopsInProduction);
		}

		/// <summary>
		/// Looks each owned ID up in the shared squad state and skips any that come back null; the
		/// out value sums each squad's troops in production separately from the returned count.
		/// </summary>
		public int GetTroopCountWithProduction(out int troopsInProduction)
		{
			int troopCount = 0;
			troopsInProduction = 0;
			for (int j = 0; j < OwnedSquadIds.Count; j++)
			{
				var squad = MonoSingleton<SquadState>.Instance.Squads[OwnedSquadIds[j]];
				if (squad != null)
				{
					troopCount += squad.GetTroopCountWithProduction(out int troopsProduced);
					troopsInProduction += troopsProduced;
				}
			}
			return troopCount;
		}

		/// <summary>
		/// For an ark, the base setting plus the level bonus is raised by a percent setting, so 100
		/// plus 20 with 10 percent gives 120 + 12 = 132 after rounding; cities use a flat setting,
		/// and every other type holds 0.
		/// </summary>
		public int GetMaxTroops()
		{
			if (IsArk)
			{
				float newMax = GameDefinitions.GlobalSettingAsInt(GlobalSettings.ArkMaxMonsters);
				newMax += GameDefinitions.ArkLevelDefinitions[UpgradeLevel].MaxTroopsBonus;
				newMax += newMax * GameDefinitions.GlobalSettingAsInt(GlobalSettings.ArkMaxMonstersPercent) * 0.01f;
				return Mathf.RoundToInt(newMax);
			}
			else if (IsCity)
				return GameDefinitions.GlobalSettingAsInt(GlobalSettings.MaxTroopsPerBase);
			else
				return 0;
		}

		/// <summary>
		/// For an ark, the setting plus the level bonus is raised by a percent, so 1000 + 200 at 5
		/// percent gives 1260; types that UseBaseHitPoints accepts return the server's
		/// MaxHitpoints, and the rest return FieldHPBoost.
		/// </summary>
		public int GetMaxHitpoints()
		{
			if (IsArk)
			{
				ArkLevelDefinition levelDef = GameDefinitions.ArkLevelDefinitions[UpgradeLevel];
				float newMax = GameDefinitions.GlobalSettingAsInt(GlobalSettings.ArkMaxHP) + levelDef.MaxHitPointsBonus;
				newMax += newMax * GameDefinitions.GlobalSettingAsFloat(GlobalSettings.ArkMaxHPPercent) * 0.01f;
				return Mathf.RoundToInt(newMax);
			}
			else if (UseBaseHitPoints(Type, SubType))
				return MaxHitpoints;
			else
				return FieldHPBoost;
		}

		/// <summary>
		/// The result is a per-hour fraction times GetMaxHitpoints. Arks scale the setting by their
		/// current state's multiplier and then by the repair bonus percent. Other bases recover
		/// only with a positive field rate and when not using base hitpoints. Each level adds
		/// FieldHPRecoveryLevelMultipler to a factor of 1, so a rate of 0.1 at level 2 with 0.5 per
		/// level against a max of 500 gives 0.1 × 2 × 500 = 100.
		/// </summary>
		public float GetHitpointRecoveryPerHour()
		{
			if (IsArk)
			{
				float rate = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.ArkHPRecoveryPerHour) * GameDefinitions.ArkStateDefinitions[ArkState].HitPointRecoveryMultiplier;
				rate += rate * GameDefinitions.GlobalSettingAsFloat(GlobalSettings.ArkRepairSpeedBonus) * 0.01f;
				return rate * GetMaxHitpoints();
			}
			else if (Definition.FieldHPRecoveryPerHour > 0 && !UseBaseHitPoints(Type, SubType))
			{
				float levelMultiplier = 1 + UpgradeLevel * Definition.FieldHPRecoveryLevelMultipler;
				float rate = Definition.FieldHPRecoveryPerHour * levelMultiplier;
				return rate * GetMaxHitpoints();
			}
			else
				return 0;
		}

		public float GetEstimatedHitpoints()
		{
			// Take into account that only client includes field hp recovery, server does not, so make it estimated value
			float recovery = (float)(ServerTime.CurrentTime - LastHitpointUpdate).TotalHours * GetHitpointRecoveryPerHour();
			// For example, 50 HP after 2 hours at 30 per hour with a max of 100 gives min(110,
			// 100) = 100.
			return Mathf.Min(Hitpoints + recovery, GetMaxHitpoints());
		}

		/// <summary>
		/// Travel speed setting times the level's multiplier, then raised by the speed bonus
		/// percent; for example, 10 × 1.5 = 15, and 20 percent more gives 18.
		/// </summary>
		public float GetArkSpeed()
		{
			ArkLevelDefinition levelDef = GameDefinitions.ArkLevelDefinitions[UpgradeLevel];
			float speed = GameDefinitions.GlobalSettingAsInt(GlobalSettings.ArkTravelSpeed);
			speed *= levelDef.SpeedMultiplier;
			speed += speed * GameDefinitions.GlobalSettingAsFloat(GlobalSettings.ArkSpeedBonus) * 0.01f;
			return speed;
		}

		/// <summary>
		/// An ark with a stored name returns it directly. Otherwise the label comes from the
		/// scaffold or type definition, and the map building label for the current level replaces
		/// it when one exists. When there is more than one ark, each ark also gets a suffix from
		/// its place among all arks sorted by creation date.
		/// </summary>
		public string GetName()
		{
			if (IsArk && !string.IsNullOrEmpty(name))
				return name;

			// don't fall back to base for the definition when we have a scaffold
			EntityDefinition entityDef = GameDefinitions.Entities[(int) scaffoldingType != 0 && scaffoldingType != Entities.None ? scaffoldingType : Type];
			string entityName = StringTable.GetString(entityDef.Labels[LabelTypes.Name]);

			// Map buildings come from Definition, which already reflects any scaffolding.
			if (Definition.MapBuildings.ContainsKey(UpgradeLevel))
			{
				EntityDefinition.MapBuilding mapBuilding = Definition.MapBuildings[UpgradeLevel];
				// Called with the upgrade level and SubType before Labels is read.
				mapBuilding.overrideWithSquadImagesAndLabels(UpgradeLevel, SubType);
				if (mapBuilding.Labels.ContainsKey(LabelTypes.Name))
					entityName = StringTable.GetString(mapBuilding.Labels[LabelTypes.Name]);
			}

			if (IsArk)
			{
				//append a numeral as they can't have player set names yet.
				var arks = BaseState.Instance.GetBases(b => b.IsArk);
				if (arks.Count > 1)
				{
						arks.Sort((x, y) => BaseState.CreationDateSort(x, y));

					// IndexOf is 0-based, so the oldest of three arks gets " 1"; an ark missing
					// from the list would get " 0".
					entityName += " " + (arks.IndexOf(this) +1);
				}
			}
			return entityName;
		}

		public bool CanHoldSquads()
		{
			return CanHoldSquads(Type);
		}

		/// <summary>
		/// Only a city or a docked ark can transfer squads.
		/// </summary>
		public bool CanTransferSquads()
		{
			return Type == Entities.City || (Type == Entities.Ark && ArkState == ArkStates.Docked);
		}

		/// <summary>
		/// Works out the squad list after swapping removedSquad for newSquad and compares the
		/// resulting troops, including those in production, with GetMaxTroops. Only the first
		/// matching ID is removed, and the check is inclusive, so a total equal to the maximum
		/// still fits.
		/// </summary>
		public bool CanFitSquad(Squad newSquad, Squad removedSquad)
		{
			var squadIds = new List<string>();
			squadIds.AddRange(OwnedSquadIds);
			squadIds.Add(newSquad.SquadId);
			squadIds.Remove(removedSquad.SquadId);

			int troopCount = 0;
			for (int i = 0; i < squadIds.Count; i++)
			{
				var squadId = squadIds[i];
				// As in GetTroopCountWithProduction, a squad ID that is not loaded is skipped.
				var squad = MonoSingleton<SquadState>.Instance.Squads[squadId];
				if (squad == null)
					continue;
				var squadCards = squad.SquadCards;
				foreach (var squadCardPair in squadCards)
				{
					// Each card is resolved against the real monster inventory; a card that is
					// absent or null adds nothing.
					var cards = MonoSingleton<CardInventoryState>.Instance.GetMonsters(CardInventoryState.Group.Real);
					if (cards.TryGetValue(squadCardPair.Value, out var monsterCard) && monsterCard != null)
					{
						// Sum troops and troops being produced by the same monster
						troopCount += (int)monsterCard.Stats[Stats.TroopCount] + (int)monsterCard.Stats[Stats.TroopsInProduction];
					}
				}
			}
			return troopCount <= GetMaxTroops();
		}

		/// <summary>
		/// Only an ark that is docked or landed and past its redeploy time can deploy; a landed ark
		/// gets DateTime.MinValue from RedeployTime, so the time check always passes for it.
		/// </summary>
		public bool CanDeploy()
		{
			if (Type != Entities.Ark)
				return false;
			if (RedeployTime() > ServerTime.CurrentTime)
				return false;
			return !IsWorking();
		}

		/// <summary>
		/// An ark works in every state except Docked and Landed, and Invalid counts as Landed
		/// through the property; non-arks never work.
		/// </summary>
		public bool IsWorking()
		{
			return IsArk && ArkState != ArkStates.Docked && ArkState != ArkStates.Landed;
		}

		/// <summary>
		/// Preparing counts as working but not moving, so LiveLocation keeps such an ark at its
		/// stored Location.
		/// </summary>
		public bool IsMoving()
		{
			return (IsWorking() && ArkState != ArkStates.Preparing);
		}

		/// <summary>
		/// Only a docked ark has a cooldown, which is UnroutedTime plus the level's redeploy delay;
		/// everything else returns DateTime.MinValue, which is always in the past.
		/// </summary>
		public DateTime RedeployTime()
		{
			if (Type != Entities.Ark || ArkState != ArkStates.Docked)
				return DateTime.MinValue;

			ArkLevelDefinition levelDef = GameDefinitions.ArkLevelDefinitions[UpgradeLevel];
			return UnroutedTime + levelDef.RedeployTime;
		}

		/// <summary>
		/// An ark can be upgraded only while docked; any other base can always be upgraded.
		/// </summary>
		public bool ValidToUpgrade()
		{
			if (IsArk)
				return ArkState == ArkStates.Docked;
			else
				return true;
		}

		/// <summary>
		/// True for bases owned by the local player, excluding debris towers, dark shrines and
		/// arks.
		/// </summary>
		public bool IsPlayerMapBase()
		{
			return PlayerId == PlayerState.me.PlayerId && !IsDebrisTower && !IsDarkShrine && !IsArk;
		}

		// static methods...
		public static bool IsValidForEntrenchment(Entities type)
		{
			return type == Entities.City || type == Entities.ResourceBase || type == Entities.FrontierBase || type == Entities.DefenceBase || type == Entities.Catapult;
		}

		public static bool CanHoldSquads(Entities type)
		{
			return type == Entities.Ark || type == Entities.City;
		}

		public static bool CanShowRangeIndicator(Entities type)
		{
			return type == Entities.FrontierBase || type == Entities.City;
		}

		public static bool CanShowSubjugationEffect(Entities type)
		{
			return type == Entities.City;
		}

		public static bool IsVirtualObjective(Entities type)
		{
			return type == Entities.Ruin || type == Entities.RaidBoss || type == Entities.Horde || type == Entities.DarkShrine;
		}
		/// <summary>
		/// Accepts the same set of types as IsVirtualObjective.
		/// </summary>
		public static bool CanShowUnlinkedLandBorder(Entities type)
		{
			return IsVirtualObjective(type);
		}

		/// <summary>
		/// Types whose maximum comes from the server's MaxHitpoints rather than FieldHPBoost; a
		/// monument qualifies only with the guardian full-HP subtype value.
		/// </summary>
		public static bool UseBaseHitPoints(Entities type, int subType = 0)
		{
			return type == Entities.Ruin || type == Entities.RaidBoss || type == Entities.Horde || type == Entities.Ark || 
				(type == Entities.Monument && subType == GameDefinitions.BaseSubTypeValues[BaseSubTypes.MonumentGuardianFullHP]);
		}

		public static bool IsNonTowerObjective(Entities type)
		{
			// Same four types as IsVirtualObjective, listed in a different order.
			return type == Entities.DarkShrine || type == Entities.RaidBoss || type == Entities.Ruin || type == Entities.Horde;
		}

		public static bool IsTowerObjective(Entities type)
		{
			return type == Entities.Tower || type == Entities.DebrisTower;
		}

		public static bool ShowObjectiveNamePlates(Entities type)
		{
			return type == Entities.Tower || type == Entities.DebrisTower || type == Entities.DarkShrine ||
				type == Entities.RaidBoss || type == Entities.Ruin || type == Entities.Horde;
		}

		public static bool ShowLandOwnerNamePlates(Entities type)
		{
			return type == Entities.Monument || type == Entities.City;
		}

		public static bool IsValidToBuildMonumentOver(Entities type)
		{
			// Includes None, so an empty tile is accepted as well.
			return type == Entities.Ruin || type == Entities.RaidBoss || type == Entities.Horde || type == Entities.DarkShrine || type == Entities.None;
		}

		public static bool IsValidArkDestination(Entities type)
		{
			// An ark may travel to an empty tile or to a city.
			return type == Entities.None || type == Entities.City;
		}

		public static bool ShowObjectiveLevel(Entities type)
		{
			return type == Entities.Ruin || type == Entities.RaidBoss || type == Entities.Horde || type == Entities.DarkShrine || type == Entities.Tower;
		}
	}
}
