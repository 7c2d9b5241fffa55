using Lorsalio.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using EntityMessage = Lorsalio.Server.Entity;
using EntityOversightMessage = Lorsalio.Server.EntityOversight;
using SpeedupMessage = Lorsalio.Server.Speedup;
using DateExtensions = Lorsalio.Utils.TimeUtils;

namespace MileRa
{
	/// <summary>
	/// An entity in the game.
	/// </summary>
	public class Entity : NetworkItem
	{
		#region Network data fields
		/// <summary>The type of entity.</summary>
		public readonly Entities Type;
		/// <summary>The level of the entity.</summary>
		public readonly int Level;
		/// <summary>The unique ID of this entity.</summary>
		public readonly string ID;
		/// <summary>The squad type of an enemy unit attack.</summary>
		public readonly NpcBespokeSquadTypes SquadType;
		/// <summary>The interception timers of this entity.</summary>
		public readonly Lorsalio.Server.InterceptionTimers InterceptionTimers;
		/// <summary>The tiles occupied by this entity.</summary>
		public readonly List<CityTiles> Location;
		/// <summary>A list of upgrades queued for this entity.</summary>
		public readonly List<EntityUpgrade> Upgrades;
		/// <summary>The last data/hour the entity was cleared.</summary>
		public readonly DateTime LastClearTime;
		/// <summary>Is the troop training building closed?</summary>
		public readonly bool Closed;
		/// <summary>The data for this entity's oversight mode.</summary>
		public readonly EntityOversight Oversight;
		#endregion

		/// <summary>Is this a dummy entity?  This is different to whether the entity has an ID, as a dummy entity 
		/// can be sent to the server to instruct for an upgrade, with details filled in by the server.</summary>
		public readonly bool IsFake;

		private List<EntityDefinition.Upgrade> upgradeDefinitions;

		/// <summary>
		/// Creates a new entity.
		/// </summary>
		/// <param name="entityData">The entity data.</param>
		public Entity(EntityMessage entityData)
		{
			// Fields are copied straight from the message; Type and SquadType are plain int casts,
			// so an unknown server value becomes an undefined enum member rather than an error.
			Type = (Entities)entityData.type;
			Level = entityData.level;
			ID = entityData.id;
			SquadType = (NpcBespokeSquadTypes)entityData.squadType;
			InterceptionTimers = entityData.interceptionTimers;

			Location = new List<CityTiles>();
			foreach(int tile in entityData.location)
			{
				Location.Add((CityTiles)tile);
			}
			
			Upgrades = new List<EntityUpgrade>();
			foreach(var upgradeData in entityData.upgrades)
			{
				Upgrades.Add(new EntityUpgrade(upgradeData, this));
			}
			// Sorting by StartTime (see EntityUpgrade.CompareTo) puts the earliest-starting
			// upgrade first, which is what CurrentUpgrade reads as Upgrades[0].
			Upgrades.Sort();

			// FromUnixTime converts the server's Unix timestamp, so a zero from the server gives
			// the epoch rather than "never".
			LastClearTime = entityData.lastClearTime.FromUnixTime();
			Closed = entityData.closed;

			// Must run after ID is set: for skill categories it looks up the owning monster by
			// this entity's ID.
			CalculateUpgradeDefinitions();

			Oversight = null;
			if (entityData.oversight != null)
			{
				Oversight = new EntityOversight(entityData.oversight, this);
			}

			// Entities built from server data are always real; only the type/level constructors
			// set IsFake.
			IsFake = false;
		}

		/// <summary>
		/// Creates a fake entity with the specified type and level.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <param name="level">The level.</param>
		public Entity(Entities type, int level = 0)
		{
			// A fake entity still gets a non-empty ID, so HasRealID checks IsFake as well as the
			// ID.
			this.ID = GameServer4X.GetFakeObjectID();
			this.Type = type;
			this.Level = level;
			this.Upgrades = new List<EntityUpgrade>();
			this.Location = new List<CityTiles>();
			this.Closed = false;
			this.Oversight = null;
			IsFake = true;

			// Definition indexes GameDefinitions.Entities by Type; a null result is logged and
			// leaves an empty upgrade list, so MaxLevel becomes -1.
			if(Definition == null)
			{
				HLOutput.LogError($"Missing entity definition {type}");
				this.upgradeDefinitions = new List<EntityDefinition.Upgrade>();
			}
			else
			{
				this.upgradeDefinitions = new List<EntityDefinition.Upgrade>(Definition.Upgrades.Values);
			}
		}

		/// <summary>
		/// Creates an single-tile fake entity with the specified type and level.
		/// </summary>
		/// <param name="type">The type.</param>
		/// <param name="level">The level.</param>
		/// <param name="location">The ID of the map tile it is located on.</param>
		public Entity(Entities type, CityTiles location, int level = 0)
			: this(type, level)
		{
			this.Location.Add(location);
		}

		/// <summary>
		/// Gets whether this instance has an ID from the server.
		/// </summary>
		public bool HasRealID
		{
			get
			{
				// Both conditions matter because fake entities carry a generated ID.
				return !IsFake && !string.IsNullOrEmpty(ID);
			}
		}

		/// <summary>
		/// Gets whether this instance is locked.
		/// </summary>
		public bool IsLocked
		{
			get
			{
				// Locked only for StartLocked definitions: a non-deletable one still at level 0,
				// or a deletable one at level 1 whose max level is 1 (two upgrade definitions).
				return 
					Definition.StartLocked &&
					(
						(Level == 0 && !Definition.CanDelete) ||
						(Level == 1 && Level == MaxLevel && Definition.CanDelete)
					);
			}
		}

		/// <summary>
		/// Gets whether this instance is hero research.
		/// </summary>
		public bool IsHeroResearch
		{
			get
			{
				return GameDefinitions.ResearchCategories[Definition.ResearchCategory].HeroResearch;
			}
		}

		/// <summary>
		/// Gets the current upgrade.
		/// </summary>
		public EntityUpgrade CurrentUpgrade
		{
			get
			{
				return Upgrades.Count > 0 ? Upgrades[0] : null;
			}
		}

		/// <summary>
		/// Gets the entity definition.
		/// </summary>
		public EntityDefinition Definition
		{
			get
			{
				return GameDefinitions.Entities[Type];
			}
		}

		/// <summary>
		/// Gets the maximum level for this instance.
		/// </summary>
		public int MaxLevel
		{
			get
			{
				// Upgrade definitions include level 0, so a list of 4 gives MaxLevel 3.
				return UpgradeDefinitions.Count - 1;
			}
		}

		/// <summary>
		/// Gets the next upgrade level for this instance.
		/// </summary>
		public int NextLevel
		{
			get
			{
				// Clamped, so at max level NextLevel equals Level; e.g. Level 3, MaxLevel 3 gives
				// 3.
				return Math.Min(this.Level + 1, this.MaxLevel);
			}
		}

		/// <summary>
		/// Gets the types of upgrade definitions available on this instance.
		/// </summary>
		public List<EntityDefinition.Upgrade> UpgradeDefinitions
		{
			get
			{
				// Skill categories can leave upgradeDefinitions null when the owning monster was
				// not found, so this retries on each access until it resolves.
				if(this.upgradeDefinitions == null)
				{
					this.CalculateUpgradeDefinitions();
				}
				return this.upgradeDefinitions;
			}
			
		}

		/// <summary>
		/// Gets the current level definition.
		/// </summary>
		public EntityDefinition.Upgrade CurrentLevelDefinition
		{
			get
			{
				// Returns null rather than throwing when Level is beyond the known definitions.
				return this.Level < UpgradeDefinitions.Count ? this.UpgradeDefinitions[this.Level] : null;
			}
		}

		/// <summary>
		/// Gets the next level definition.
		/// </summary>
		public EntityDefinition.Upgrade NextLevelDefinition
		{
			get
			{
				return this.Level < this.MaxLevel ? this.UpgradeDefinitions[this.Level + 1] : null;
			}
		}

		/// <summary>
		/// Gets the demolish definition.
		/// </summary>
		public EntityDefinition.Upgrade DemolishDefinition
		{
			get
			{
				// Index 0 holds the demolish definition; it is only offered when at least one real
				// level exists.
				return this.MaxLevel > 0 ? this.UpgradeDefinitions[0] : null;
			}
		}

		/// <summary>
		/// Converts this instance to its network message form.
		/// </summary>
		/// <returns></returns>
		public EntityMessage ToMessage()
		{
			// Oversight, Closed, squad type and timers are not written back; only ID, type, level,
			// upgrades and tiles are sent.
			EntityMessage message = new EntityMessage()
			{
				id = this.ID,
				type = (int)this.Type,
				level = this.Level
			};
			foreach(var upgrade in this.Upgrades)
			{
				message.upgrades.Add(upgrade.ToMessage());
			}
			foreach (var tile in this.Location)
			{
				message.location.Add((int)tile);
			}
			return message;
		}

		/// <summary>
		/// Returns whether this instance represents the same entity as the other instance.
		/// </summary>
		/// <param name="other">The instance to compare against.</param>
		/// <returns></returns>
		public bool IsSameEntity(Entity other)
		{
			// Real IDs are decisive only when both sides have one; otherwise matching falls back
			// to category and type.
			if (this.HasRealID && other.HasRealID)
			{
				return this.ID == other.ID;
			}

			// Because IDs are unique, categories - things like castles or the tech tree - can only contain one valid item.
			// i.e. if we are dealing with tech tree inventories, if they have the same category then they are the same entity.
			if (this.Definition.Category != other.Definition.Category)
			{
				return false;
			}

			if(this.Definition.Category == EntityCategories.ResearchTree)
			{
				return this.Type == other.Type;
			}

			if(this.Definition.Category == EntityCategories.City)
			{
				return this.Type == other.Type && this.Level == other.Level;
			}

			// Entities in other categories are never matched without real IDs on both sides.
			return false;
		}

		/// <summary>
		/// Is this entity a dependency (is a child of) a provided entity? (i.e. the provided entity should be deleted first)
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool isDependencyOf(Entity other)
		{
			// An entity with no tiles cannot be a dependency of anything.
			if (this.Location.Count == 0)
			{
				return false;
			}

			// Skip checking the first element because the parent tile is where the entity lives, shared by it AND its parent (other)
			for (int i = 1, len = other.Location.Count; i < len; i++)
			{
				if (other.Location[i] == this.Location[0])
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Move the player to this entity in the game, if appropriate.
		/// </summary>
		public void JumpTo()
		{
			if (this.Definition.Category == EntityCategories.City)
			{
				Lorsalio.UI.MenuSystem.Instance.MoveToPage(new Lorsalio.UI.GuiPageData(Lorsalio.UI.GuiPageIdentifier.s_menu_city_map));
				// The coroutine is hosted on EntityState because this class is not a
				// MonoBehaviour; Location must hold at least one tile here.
				EntityState.Instance.StartCoroutine(this.FocusOnCityLocation(Location[0]));
			}
			else if(this.Definition.Category == EntityCategories.ResearchTree)
			{
				Lorsalio.UI.DialogSystem.Instance.EnqueuePage(new Lorsalio.UI.GuiPageData(Lorsalio.UI.GuiPageIdentifier.s_dialog_research_detail, new ResearchDetailParameters()
				{
					entity = this
				}));
			}
		}

		private IEnumerator FocusOnCityLocation(CityTiles location)
		{
			// Waits one frame at a time until the city map view exists after the page change; this
			// has no timeout.
			while (CityMapView.Instance == null)
			{
				yield return null;
			}

			CityTile tile = CityMapView.Instance.FindTile(location);
			if(tile != null)
			{
				var param = new CityBuildingInfoDialogParameters()
				{
					m_tile = tile
				};
				Lorsalio.UI.OverlaySystem.Instance.ShowPage(new Lorsalio.UI.GuiPageData(Lorsalio.UI.GuiPageIdentifier.s_overlay_city_context_menu, param));
                tile.OnSelected(true);
			}
		}

		/// <summary>
		/// Calculates the upgrade definitions.  This is called on construction
		/// and when we get new information on this entity.
		/// </summary>
		private void CalculateUpgradeDefinitions()
		{
			// Skills are different.  Their definitions are assigned when the player gets their inventory.
			if(Definition.Category == EntityCategories.MonsterSkill)
			{
				// Skills take their levels from the monster's race and rarity, so they cannot be
				// built until the card inventory is loaded.
				var monster = MonoSingleton<CardInventoryState>.Instance.FindMonsterWithSkill(ID);
				if(monster != null)
				{
					// If we can find the skill, use the definitions for the troop attached to it.
					var rarity = monster.CardRarity;
					var type = monster.Race;
					this.upgradeDefinitions = GameDefinitions.TroopProductionCosts[type].GenerateUpgradeDefinitions(this.Definition.Type, rarity);
				}
			}
			else if(Definition.Category == EntityCategories.MonsterSkillSlot)
			{
				var monster = MonoSingleton<CardInventoryState>.Instance.FindMonsterWithSkill(ID);
				if (monster != null)
				{
					this.upgradeDefinitions = new List<EntityDefinition.Upgrade>();
					// Skill slots always have exactly two levels, 0 and 1, so MaxLevel is 1.
					for (int i = 0; i < 2; i++)
					{
						var upgrade = new EntityDefinition.Upgrade();
						upgrade.EntityType = Definition.Type;
						upgrade.Level = i;
						upgradeDefinitions.Add(upgrade);
					}
				}
			}
			else
			{
				// Copies the values of the definition's upgrade table, so the list order follows
				// its Values enumeration.
				this.upgradeDefinitions = new List<EntityDefinition.Upgrade>(Definition.Upgrades.Values);
			}
		}
	}

	/// <summary>
	/// Defines a class of entity.
	/// </summary>
	public class EntityClass : NetworkItem
	{
		public readonly EntityClasses Class;

		/// <summary>
		/// Instantiates the entity class object.
		/// </summary>
		/// <param name="entityClass"></param>
		public EntityClass(EntityClasses entityClass)
		{
			this.Class = entityClass;
		}
	}

	/// <summary>
	/// Defines an entity in the oversight state.  This means that it is set to closed from receiving any further upgrades,
	/// and can put in the oversight level if specific definitions allow.
	/// </summary>
	public class EntityOversight
	{
		public readonly DateTime EndTime;
		public readonly DateTime CooldownEndTime;
		public readonly Entity Parent;

		/// <summary>
		/// Creates the oversight object.
		/// </summary>
		/// <param name="oversight"></param>
		/// <param name="parent"></param>
		public EntityOversight(EntityOversightMessage oversight, Entity parent)
		{
			// Both times are Unix timestamps from the server, converted the same way as the
			// entity's times.
			this.EndTime = oversight.endTime.FromUnixTime();
			this.CooldownEndTime = oversight.cooldownEndTime.FromUnixTime();
			this.Parent = parent;
		}
	}

	/// <summary>
	/// An upgrade on an entity.
	/// </summary>
	public class EntityUpgrade : NetworkItem, IComparable<EntityUpgrade>
	{
		#region Network data fields
		/// <summary>The level this is upgrading to.</summary>
		public readonly int Level;
		/// <summary>The time the upgrade will begin.</summary>
		public readonly DateTime StartTime;
		/// <summary>The time the upgrade will end.</summary>
		public readonly DateTime EndTime;
		/// <summary>Should this upgrade be ignored when checking if more upgrades may be queued?</summary>
		public readonly bool ExcludeFromQueue;
		/// <summary>The unique ID of this upgrade.</summary>
		public readonly string ID;
		/// <summary>The entity this upgrade is for.</summary>
		public readonly Entity Parent;
		#endregion

		public EntityUpgrade(Lorsalio.Server.EntityUpgrade upgradeData, Entity parent)
		{
			StartTime = upgradeData.startTime.FromUnixTime();
			EndTime = upgradeData.endTime.FromUnixTime();
			Level = upgradeData.level;
			ExcludeFromQueue = upgradeData.excludeFromQueue;
			ID = upgradeData.id;
			Parent = parent;
		}

		/// <summary>
		/// Gets the upgrade definition.
		/// </summary>
		public EntityDefinition.Upgrade Definition
		{
			get
			{
				// Looks up by this upgrade's target level; that level must be a key in the type's
				// upgrade table or the indexer fails.
				return GameDefinitions.Entities[this.Parent.Type].Upgrades[this.Level];
			}
		}

		/// <summary>
		/// Gets the prerequisites for this upgrade.
		/// </summary>
		public List<Prerequisite> Prerequisites
		{
			get
			{
				return Definition.Prerequisites;
			}
		}

		/// <summary>
		/// Converts the upgrade to a server message.
		/// </summary>
		/// <returns></returns>
		public Lorsalio.Server.EntityUpgrade ToMessage()
		{
			// The upgrade ID is not included in the outgoing message.
			return new Lorsalio.Server.EntityUpgrade()
			{
				startTime = StartTime.ToUnixTime(),
				endTime = EndTime.ToUnixTime(),
				excludeFromQueue = ExcludeFromQueue,
				level = Level
			};
		}

		public int CompareTo(EntityUpgrade other)
		{
			if(other == null)
			{
				// A null compares as smaller, so it sorts before any real upgrade.
				return 1;
			}
			return StartTime.CompareTo(other.StartTime);
		}

		/// <summary>
		/// Can this upgrade be instantly completed?
		/// </summary>
		/// <returns></returns>
		public bool CanInstantComplete()
		{
			EntityCategories cat = GameDefinitions.Entities[Parent.Type].Category;
			int freeSpeedTime = GetEntityFreeSpeedupTime(cat);
			// Truncated to whole seconds; an upgrade past its end time gives a negative value and
			// is not instantly completable.
			int timeLeft = (int)(EndTime - ServerTime.CurrentTime).TotalSeconds;
			// E.g. a free time of 300 s with 120 s left allows instant completion; with 400 s left
			// it does not.
			return timeLeft >= 0 && timeLeft <= freeSpeedTime;
		}

		public bool CanBeHelped()
		{
			bool canHelp = false;
			// With no local player this always returns false.
			if(PlayerState.me != null)
			{
				bool hasAlliance = PlayerState.me.Alliance != null;
				bool notFree = !CanInstantComplete();
				// Help is tracked per entity ID, not per upgrade ID.
				bool notHelped = !PlayerState.me.HelpedEntities.Contains(Parent.ID);
				canHelp = hasAlliance && notFree && notHelped;
			}
			return canHelp;
		}

		/// <summary>
		/// Retrieve the number of seconds time needed to complete an upgrade without speedups.
		/// </summary>
		/// <param name="entityCategory">The Category of entity being represented when looking for a speed up.</param>
		public static int GetEntityFreeSpeedupTime(EntityCategories entityCategory)
		{
			// Entity free time is the default; research and both skill categories use their own
			// settings.
			GlobalSettings cat = GlobalSettings.EntityFreeCompletionTime;
			switch (entityCategory)
			{
				case EntityCategories.ResearchTree:
					cat = GlobalSettings.ResearchFreeCompletionTime;
					break;
				case EntityCategories.MonsterSkillSlot:
				case EntityCategories.MonsterSkill:
					cat = GlobalSettings.SkillFreeCompletionTime;
					break;
			}
			return GameDefinitions.GlobalSettingAsInt(cat);
		}
	}

	/// <summary>
	/// Holds data for a 'speedup' - something that can shorten the build/upgrade time of something in the game.
	/// </summary>
	public class Speedup
	{
		/// <summary>Type of speedup</summary>
		public readonly Resources Type;

		public Speedup(SpeedupMessage speedupData)
		{
			Type = (Resources)speedupData.type;
		}

		public Speedup(Resources type)
		{
			this.Type = type;
		}

		/// <summary>
		/// Converts this instance to its network message form.
		/// </summary>
		/// <returns></returns>
		public SpeedupMessage ToMessage()
		{
			SpeedupMessage message = new SpeedupMessage()
			{
				type = (int)this.Type
			};

			return message;
		}
	}
    
	/// <summary>
	/// A definition of the type of speedup to use and how much time it will save.
	/// </summary>
	public class VipTimeExtension
	{
		/// <summary>
		/// Type names the speedup resource; Amount is the time it saves.
		/// </summary>
		public readonly Resources Type;
		public readonly int Amount;

		public VipTimeExtension(Resources type, int amount)
		{
			this.Type = type;
			this.Amount = amount;
		}

		/// <summary>
		/// Converts this instance to its network message form.
		/// </summary>
		/// <returns></returns>
		public Lorsalio.Server.VipTimeExtension ToMessage()
		{
			Lorsalio.Server.VipTimeExtension message = new Lorsalio.Server.VipTimeExtension()
			{
				type = (int)this.Type,
				amount = this.Amount
			};

			return message;
		}
	}

	/// <summary>
	/// A definition of the type of VIP Xp booster to use and how much VIP Xp it will give
	/// </summary>
	public class VipXpIncrease
	{
		public readonly Resources Type;
		public readonly int Amount;

		public VipXpIncrease(Resources type, int amount)
		{
			this.Type = type;
			this.Amount = amount;
		}

		/// <summary>
		/// Converts this instance to its network message form.
		/// </summary>
		/// <returns></returns>
		public Lorsalio.Server.VipXpIncrease ToMessage()
		{
			Lorsalio.Server.VipXpIncrease message = new Lorsalio.Server.VipXpIncrease()
			{
				type = (int)this.Type,
				amount = this.Amount
			};

			return message;
		}
	}
}
