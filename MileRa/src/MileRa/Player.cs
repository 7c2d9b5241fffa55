/*
 * Builds a client-side model of one player from server records and answers game queries about that
 * player. SetDefinition copies a server player record into the properties. It runs at construction
 * and again on every later update. Fields guarded by limitedData keep their previous values when a
 * reduced record arrives. SetPlayerResources rebuilds the resource dictionary and the list of
 * ticking entries, which TickResourcesByOneSecond then advances. All entrenchment queries go
 * through GetEntrenchment, which sees entrenchments only for the local player or an ally. Stats
 * are cached per type, and GetStatList requests stale ones while tracking requests still in
 * flight.
 */
using static Lorsalio.Grid;
using Lorsalio.Server;
using Lorsalio.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
	/// <summary>
	/// Client model for one player, refreshed in place by SetDefinition so that holders of the
	/// object keep seeing current data.
	/// </summary>
	public class Player : NetworkItem
	{
		/// <summary>
		/// Groups server entrenchment types into two display categories; entrenchmentDisplayMapping
		/// defines which types belong to each.
		/// </summary>
		public enum EntrenchmentDisplayTypes
		{
			Entrenchment,
			Shield
		}

		/// <summary>
		/// Set once in the constructor; compared with PlayerState.me to decide ownership and sent
		/// as the target of bio and stat requests.
		/// </summary>
		public readonly string PlayerId;

		/// <summary>
		/// Filled from serverPlayer.equipment whenever a full record arrives and exposed through
		/// GetEquipmentEnumerator.
		/// </summary>
		private List<EquippedHeroEquipment> equippedEquipment;
		/// <summary>
		/// Entries are created the first time a type appears and later updated in place through
		/// Set, so references to an entry stay current.
		/// </summary>
		private Dictionary<Resources, ResourceInventoryInfo> resources;
		/// <summary>
		/// Holds the same ResourceInventoryInfo objects as the dictionary, so ticking them changes
		/// the values that the getters read.
		/// </summary>
		private List<ResourceInventoryInfo> tickingResources = new List<ResourceInventoryInfo>();

		private string playerName;        // The name returned by the server
		private string overrideName;      // Overrides the name returned by the server when set

		/// <summary>
		/// Created lazily by UpdateStats, GetStat or GetStatList, whichever runs first.
		/// </summary>
		private Dictionary<Stats, PlayerStat> cachedPlayerStats;
		/// <summary>
		/// Stat types sent to the server whose acknowledgement has not arrived yet; they are
		/// excluded from new requests.
		/// </summary>
		private List<Stats> currentlyRequestingStats;

		/// <summary>
		/// Entries are only ever added, so a tutorial marked complete stays complete across later
		/// updates.
		/// </summary>
		private HashSet<FTUETypes> ftueTypesCompleted;
		/// <summary>
		/// Assigned only from full records; read directly only when this player is the local
		/// player.
		/// </summary>
		private List<Lorsalio.Server.Entrenchment> entrenchments;

		/// <summary>
		/// Lists are searched in order and the first match wins, so an Emergency entrenchment is
		/// preferred over a Daily one for the Entrenchment category.
		/// </summary>
		private readonly Dictionary<EntrenchmentDisplayTypes, List<EntrenchmentTypes>> entrenchmentDisplayMapping = new Dictionary<EntrenchmentDisplayTypes, List<EntrenchmentTypes>>
		{
			{
				EntrenchmentDisplayTypes.Entrenchment,
				new List<EntrenchmentTypes>
				{
					EntrenchmentTypes.Emergency,
					EntrenchmentTypes.Daily
				}
			},

			{
				EntrenchmentDisplayTypes.Shield,
				new List<EntrenchmentTypes>
				{
					EntrenchmentTypes.Holiday
				}
			}
		};

		#region Events

		/// <summary>
		/// This is raised whenever the player updates with new data from the server.
		/// </summary>
		public event Action OnUpdated = delegate { };

		#endregion

		#region Initialization

		/// <summary>
		/// The collections are created before SetDefinition because it adds to them; the
		/// constructor therefore also raises OnUpdated once.
		/// </summary>
		public Player(Lorsalio.Server.Player serverPlayer)
		{
			resources = new Dictionary<Resources, ResourceInventoryInfo>(EnumComparers.ResourcesComparer);
			ftueTypesCompleted = new HashSet<FTUETypes>();
			PlayerId = serverPlayer.playerId;
			equippedEquipment = new List<EquippedHeroEquipment>();
			SetDefinition(serverPlayer);
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// A null or empty override falls back to the server name.
		/// </summary>
		public string Name => string.IsNullOrEmpty(overrideName) ? playerName : overrideName;
		public string OriginalName => playerName;

		public string AllianceId { get; set; }
		public Subjugator Subjugator { get; private set; }
		public List<Vassal> Vassals { get; private set; }
		public bool Teleporting { get; private set; }
		public PlayerTeleport TeleportingInfo { get; private set; }
		public HeroInfo HeroInfo { get; private set; }
		public List<BaseCaptureTask> BaseCaptureTimers { get; private set; }
		public List<string> HelpedEntities { get; private set; }
		public DateTime LastHelpRequestCheckTime { get; private set; }
		public DateTime LastAllianceRequestCheckTime { get; private set; }
		public DateTime LastAllianceJoinTime { get; private set; }
		public VipState VipState { get; private set; }
		public CraftingState CraftingState { get; private set; }
		public bool IsVip { get; private set; }
		public int VipLevel { get; private set; }
		public int Power { get; private set; }
		public Vector2 CityLocation { get; private set; }
		public DateTime LastShameTime { get; private set; }
		public bool HasChosenName { get; private set; }
		public Lorsalio.Grid.Region MapBounds { get; private set; }
		public List<Vector2> MapTargets { get; private set; }
		public List<ActiveBuff> ActiveBuffs { get; private set; }
		public int HordeLevelCompleted { get; private set; }
		public bool IsUnderNewPlayerProtection { get; private set; }
		public string Bio { get; private set; }
		public bool HasBio { get; private set; }
		public bool BioLoaded { get; private set; }
		public TimeSpan TimezoneOffset { get; private set; }
		public FTUEPhaseTypes FTUEPhase { get; private set; }

		/// <summary>
		/// Looked up from the AllianceState singleton on every access, so it reflects the alliance
		/// data most recently stored there.
		/// </summary>
		public AllianceData Alliance => AllianceState.Instance.GetAlliance(AllianceId);

		#endregion

		#region Public Methods

		/// <summary>
		/// Some fields are always overwritten; others only when limitedData is false. It ends by
		/// marking the network update and raising OnUpdated, after all fields are set.
		/// </summary>
		public void SetDefinition(Lorsalio.Server.Player serverPlayer)
		{
			// When no bounds are sent, the previous MapBounds is kept.
			if (serverPlayer.mapBounds != null)
			{
				Lorsalio.Server.Region serverRegion = serverPlayer.mapBounds;
				MapBounds = new Lorsalio.Grid.Region(
					serverRegion.xMin,
					serverRegion.xMax,
					serverRegion.yMin,
					serverRegion.yMax
				);
			}
			
			playerName = serverPlayer.name;
			overrideName = serverPlayer.overrideName;
			// A missing teleport record means not teleporting.
			Teleporting = serverPlayer.teleporting == null ? false : serverPlayer.teleporting.teleporting;

			// A subjugator record with an empty id counts as having no subjugator.
			if (serverPlayer.subjugator != null && !String.IsNullOrEmpty(serverPlayer.subjugator.subjugatorId))
			{
				Subjugator = new Subjugator(serverPlayer.subjugator);
			}
			else
			{
				Subjugator = null;
			}

			Vassals = serverPlayer.vassals;

			// A limited record leaves every field in this block at its previous value.
			if (!serverPlayer.limitedData)
			{
				FTUEPhase = (FTUEPhaseTypes)serverPlayer.ftuePhaseType;
				BaseCaptureTimers = serverPlayer.baseCaptureTimers;
				HelpedEntities = serverPlayer.helpedEntities;
				LastHelpRequestCheckTime = TimeUtils.FromUnixTime(serverPlayer.lastHelpRequestCheckTime);
				LastAllianceRequestCheckTime = TimeUtils.FromUnixTime(serverPlayer.lastAllianceRequestCheckTime);
				LastAllianceJoinTime = TimeUtils.FromUnixTime(serverPlayer.lastAllianceJoinTime);
				entrenchments = serverPlayer.entrenchments;

				// The HashSet ignores types already recorded.
				for (int i = 0; i < serverPlayer.ftueTypesCompleted.Count; i++)
				{
					ftueTypesCompleted.Add((FTUETypes)serverPlayer.ftueTypesCompleted[i]);
				}

				// The existing list is reused; when highlights are absent, the previous targets
				// remain.
				if (serverPlayer.mapTargetHighlights != null)
				{
					if (MapTargets == null)
					{
						MapTargets = new List<Vector2>();
					}
					else
					{
						MapTargets.Clear();
					}

					for (int i = 0; i < serverPlayer.mapTargetHighlights.Count; i++)
					{
						MapTargets.Add(new Vector2((float)serverPlayer.mapTargetHighlights[i].x, (float)serverPlayer.mapTargetHighlights[i].y));
					}
				}

				TeleportingInfo = serverPlayer.teleporting;

				// After a full update, ActiveBuffs is never null.
				if (serverPlayer.activeBuffs != null)
				{
					ActiveBuffs = serverPlayer.activeBuffs;
				}
				else
				{
					ActiveBuffs = new List<ActiveBuff>();
				}

				if (serverPlayer.equipment != null)
				{
					foreach (Lorsalio.Server.EquippedHeroEquipment equippedTalent in serverPlayer.equipment)
					{
						equippedEquipment.Add(new EquippedHeroEquipment(equippedTalent));
					}
				}
			}

			// A missing alliance record leaves AllianceId unchanged rather than clearing it.
			if (serverPlayer.alliance != null)
			{
				AllianceId = serverPlayer.alliance.allianceId;
				AllianceState.Instance.UpdateAlliance(serverPlayer.alliance);
			}

			if (serverPlayer.vipState != null)
			{
				// SetVipState sets IsVip and VipLevel from the state object, but the two
				// assignments below then overwrite them with the record's own fields.
				SetVipState(serverPlayer.vipState);
			}

			if (serverPlayer.craftingState != null)
			{
				SetCraftingState(serverPlayer.craftingState);
			}

			IsVip = serverPlayer.isVip;
			VipLevel = serverPlayer.vipLevel;
			HeroInfo = new HeroInfo(serverPlayer.heroInfo, this);
			Power = serverPlayer.power;
			CityLocation = new Vector2((float)serverPlayer.cityLocation.x, (float)serverPlayer.cityLocation.y);
			LastShameTime = TimeUtils.FromUnixTime(serverPlayer.lastShameTime);
			HasChosenName = serverPlayer.hasChosenName;
			IsUnderNewPlayerProtection = serverPlayer.underNewPlayerProtection;

			// The completed horde level only rises. For example, a stored value of 5 and a server
			// value of 3 keeps 5.
			if (serverPlayer.hordeLevel >= HordeLevelCompleted)
			{
				HordeLevelCompleted = serverPlayer.hordeLevel;
			}

			HasBio = serverPlayer.hasBio;
			// A null bio keeps the one already loaded. BioLoaded is true only when there is
			// non-empty text.
			Bio = serverPlayer.bio ?? Bio;
			BioLoaded = !String.IsNullOrEmpty(Bio);
			// For example, -300 minutes becomes an offset of minus five hours.
			TimezoneOffset = TimeSpan.FromMinutes(serverPlayer.timezoneOffsetMinutes);

			NetworkUpdateReceived();
			OnUpdated();
		}

		/// <summary>
		/// An empty or null bio sets HasBio to false, so RequestBio will not ask for it again.
		/// </summary>
		public void SetBio(string bio)
		{
			Bio = bio;
			HasBio = !String.IsNullOrEmpty(Bio);
			BioLoaded = !String.IsNullOrEmpty(Bio);

			NetworkUpdateReceived();
			OnUpdated();
		}

		/// <summary>
		/// Sends a request only when the server reports that a bio exists and no text is loaded
		/// yet.
		/// </summary>
		public void RequestBio()
		{
			if (!BioLoaded && HasBio)
			{
				GameServer4X.Send(new Lorsalio.Server.RequestBio { playerId = PlayerId });
			}
		}

		/// <summary>
		/// Types missing from the message keep their dictionary entries, but they stop ticking
		/// because the list is cleared first.
		/// </summary>
		public void SetPlayerResources(UpdatePlayerResources playerResources)
		{
			tickingResources.Clear();
			for (int i = 0; i < playerResources.resources.Count; i++)
			{
				Resources type = (Resources)playerResources.resources[i].type;

				if (!resources.ContainsKey(type))
				{
					resources[type] = new ResourceInventoryInfo(playerResources.resources[i]);
				}
				else
				{
					resources[type].Set(playerResources.resources[i]);
				}

				// A resource with no definition is stored but never ticks.
				ResourceDefinition resource = GameDefinitions.Resources[type];
				if (resource != null && resource.Tick)
				{
					tickingResources.Add(resources[type]);
				}
			}

			NetworkUpdateReceived();
			OnUpdated();
		}

		/// <summary>
		/// A missing type returns 0. The stored amount is truncated to int. levelOrHigher picks the
		/// method that counts higher levels too.
		/// </summary>
		public int GetResourceCurrentAmount(Resources resourceType, int level = 0, bool levelOrHigher = false)
		{
			ResourceInventoryInfo resInfo = null;
			resources.TryGetValue(resourceType, out resInfo);

			if (resInfo != null)
			{
				if (levelOrHigher)
				{
					return (int)resInfo.GetAmountAtLevelOrHigher(level);
				}
				else
				{
					return (int)resInfo.GetAmountAtLevel(level);
				}
			}

			return 0;
		}

		// Gets a ResourceInventoryInfo for this resource,
		// with only one level set and a nonzero Amount.
		// Levels are looped through until desired level + 1 exceeds MaxDefinedLevel, if levelOrHigher is true.
		// Returns null if no amount could be found.
		public ResourceInventoryInfo GetNonZeroResourceAtLevel(Resources resourceType, int level = 0, bool levelOrHigher = false)
		{
			ResourceInventoryInfo resInfo = null;
			resources.TryGetValue(resourceType, out resInfo);

			if (resInfo != null)
			{
				// With level 2 and MaxDefinedLevel 4, only level 2 is checked when levelOrHigher
				// is false; otherwise levels 2, 3 and 4 are checked in turn. A level above the
				// maximum returns null.
				for (int i = level, l = resInfo.MaxDefinedLevel; i <= l; i++)
				{
					if (resInfo.GetAmountAtLevel(i) > 0)
					{
						return new ResourceInventoryInfo(resInfo, i);
					}
					else if(!levelOrHigher)
					{
						return null;
					}
				}
			}
			
			return null;
		}


		/// <summary>
		/// Reads the exact level only and keeps fractional amounts.
		/// </summary>
		public double GetResourceCurrentAmountAsDouble(Resources resourceType, int level = 0)
		{
			ResourceInventoryInfo resInfo = null;
			resources.TryGetValue(resourceType, out resInfo);

			if (resInfo != null)
			{
				return resInfo.GetAmountAtLevel(level);
			}

			return 0;
		}

		/// <summary>
		/// The enumerator runs over the live dictionary, so SetPlayerResources adding a new type
		/// during enumeration makes the next MoveNext throw.
		/// </summary>
		public Dictionary<Resources, ResourceInventoryInfo>.Enumerator GetResourcesEnumerator()
		{
			return resources.GetEnumerator();
		}

		/// <summary>
		/// Sums the amounts of all loot-pack resources, truncating each entry to int before adding
		/// it.
		/// </summary>
		public int GetNumberOfUnopenedChests()
		{
			int count = 0;

			using (var enumerator = resources.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					var kvp = enumerator.Current;
					var resInfo = kvp.Value;
					var resDef = GameDefinitions.Resources[resInfo.Type];

					if (resDef != null && resDef.Class == ResourceClasses.LootPack && resInfo.CurrentAmount > 0.0)
					{
						count += (int)resInfo.CurrentAmount;
					}
				}
			}

			return count;
		}

		public int GetNumberOfViewableInventoryItems()
		{
			int count = 0;

			using (var enumerator = resources.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					var kvp = enumerator.Current;
					var resInfo = kvp.Value;
					// ContainsKey guards the indexer, so resources without a definition are
					// skipped.
					if (GameDefinitions.Resources.ContainsKey(resInfo.Type) &&
						GameDefinitions.Resources[resInfo.Type].Flag[FlagTypes.ShowInInventory])
					{
						count += (int)resInfo.CurrentAmount;
					}
				}
			}

			return count;
		}

		/// <summary>
		/// A null argument replaces nothing once a state exists. On the very first call, a VipState
		/// is built even from a null argument.
		/// </summary>
		public void SetVipState(Lorsalio.Server.VipState serverVipState)
		{
			if (serverVipState != null || VipState == null)
			{
				VipState = new VipState(serverVipState);
				IsVip = VipState.IsVip;
				VipLevel = VipState.XpLevel;
			}
		}

		/// <summary>
		/// A null argument is ignored, and an existing CraftingState is updated in place so that
		/// references to it stay valid.
		/// </summary>
		public void SetCraftingState(Lorsalio.Server.CraftingState serverCraftingState)
		{
			if (serverCraftingState == null)
			{
				return;
			}

			if (CraftingState == null)
			{
				CraftingState = new CraftingState(serverCraftingState);
			}
			else
			{
				CraftingState.Update(serverCraftingState);
			}
		}

		public bool HasCompletedTutorial(FTUETypes ftueType)
		{
			return ftueTypesCompleted.Contains(ftueType);
		}

		public bool IsVassal(Vassal vassal)
		{
			// Matches by vassalId, not by reference.
			return Vassals.Exists((Vassal v) => { return v.vassalId.Equals(vassal.vassalId); });
		}

		public bool IsAllianceLord()
		{
			// True only when the loaded alliance has a leader whose id equals this player's id.
			return Alliance != null && Alliance.Leader != null && Alliance.Leader.playerId == PlayerId;
		}

		public bool IsEntrenched()
		{
			return IsEntrenchmentPhaseActive(EntrenchmentDisplayTypes.Entrenchment, EntrenchmentPhaseTypes.Active);
		}

		public bool IsShielded()
		{
			return IsEntrenchmentPhaseActive(EntrenchmentDisplayTypes.Shield, EntrenchmentPhaseTypes.Active);
		}

		/// <summary>
		/// Only the entrenchment's current phase is stored, so this is true only if that phase has
		/// the requested type.
		/// </summary>
		public bool IsEntrenchmentPhaseActive(EntrenchmentDisplayTypes entrenchmentDisplayType, EntrenchmentPhaseTypes entrenchmentPhaseType)
		{
			return GetEntrenchmentPhase(entrenchmentDisplayType, entrenchmentPhaseType) != null;
		}

		public bool IsEntrenchmentScheduled(EntrenchmentDisplayTypes entrenchmentDisplayType)
		{
			// TimeUtils.Epoch is the value returned when no scheduled entrenchment is found.
			return GetEntrenchmentScheduledLocalTime(entrenchmentDisplayType) != TimeUtils.Epoch;
		}

		public EntrenchmentPhaseTypes GetCurrentEntrenchmentPhaseType(EntrenchmentDisplayTypes entrenchmentDisplayType)
		{
			Lorsalio.Server.Entrenchment entrenchment = GetEntrenchment(entrenchmentDisplayType);
			// With no entrenchment or phase, this falls back to
			// EntrenchmentPhaseTypes.None.
			return (EntrenchmentPhaseTypes)(entrenchment != null && entrenchment.phase != null ? entrenchment.phase.type : (int)EntrenchmentPhaseTypes.None);
		}

		public DateTime GetCurrentEntrenchmentPhaseEndTime(EntrenchmentDisplayTypes entrenchmentDisplayType)
		{
			// With no entrenchment, the requested phase is None and no phase is found, so the
			// result is FromUnixTime(0).
			return GetEntrenchmentPhaseEndTime(entrenchmentDisplayType, GetCurrentEntrenchmentPhaseType(entrenchmentDisplayType));
		}

		public DateTime GetEntrenchmentPhaseEndTime(EntrenchmentDisplayTypes entrenchmentDisplayType, EntrenchmentPhaseTypes entrenchmentPhaseType)
		{
			Lorsalio.Server.EntrenchmentPhase entrenchmentPhase = GetEntrenchmentPhase(entrenchmentDisplayType, entrenchmentPhaseType);
			return TimeUtils.FromUnixTime(entrenchmentPhase != null ? entrenchmentPhase.endTime : 0);
		}

		public DateTime GetEntrenchmentScheduledLocalTime(EntrenchmentDisplayTypes entrenchmentDisplayType)
		{
			// Passes startTimeRequired, so candidates whose startTime is 0 are skipped where
			// another type in the mapping matches.
			Lorsalio.Server.Entrenchment entrenchment = GetEntrenchment(entrenchmentDisplayType, true);
			return entrenchment != null ? TimeUtils.FromUnixTime(entrenchment.startTime).ToLocalTime() : TimeUtils.Epoch;
		}

		public TimeSpan GetEntrenchmentResourceDuration(EntrenchmentDisplayTypes entrenchmentDisplayType)
		{
			Lorsalio.Server.Entrenchment entrenchment = GetEntrenchment(entrenchmentDisplayType);
			// The server value is read as milliseconds.
			return TimeSpan.FromMilliseconds(entrenchment != null ? entrenchment.resourceDuration : 0);
		}

		public int GetEntrenchmentResourceSpriteCRC(EntrenchmentDisplayTypes entrenchmentDisplayType)
		{
			// Stays 0 when there is no entrenchment, its resource is Nothing, or the resource has
			// no definition.
			int spriteCRC = 0;
			Lorsalio.Server.Entrenchment entrenchment = GetEntrenchment(entrenchmentDisplayType);

			if (entrenchment != null && entrenchment.resourceType != (int)Resources.Nothing)
			{
				Resources resourceType = (Resources)entrenchment.resourceType;
				MileRa.ResourceDefinition resourceDefinition = GameDefinitions.Resources[resourceType];
				if (resourceDefinition != null)
				{
					spriteCRC = resourceDefinition.Images[ImageTypes.Icon];
				}
			}
			return spriteCRC;
		}

		// If the PlayerState.me is not this player, then this method returns 0
		public float GetOwnTradeEfficiency()
		{
			// Trade bonuses are computed only for the local player.
			if (PlayerState.me != this)
			{
				return 0;
			}

			// The setting is a percentage, so 20 becomes 0.2.
			return GameDefinitions.GlobalSettingAsFloat(GlobalSettings.ResourceTradeRateBonus) / 100.0f;
		}

		// If the PlayerState.me is not this player, or the alliance is not populated, then this method returns 0
		public float GetAllianceTradeEfficiency()
		{
			// A null member list is treated as alliance data that is not loaded yet.
			if (PlayerState.me != this || Alliance == null || Alliance.AllianceDefinition.members == null)
			{
				return 0;
			}

			return Alliance.TradeEfficiencyBonus;
		}

		// If the PlayerState.me is not this player, then this method returns 0
		public float GetTotalTradeEfficiency()
		{
			if (PlayerState.me != this)
			{
				return 0;
			}

			float efficiency = GetOwnTradeEfficiency();
			// The alliance bonus applies only to the part not covered by the player's own bonus.
			// For example, own 0.2 and alliance 0.25 give 0.2 + 0.8 × 0.25 = 0.4.
			return efficiency + (1.0f - efficiency) * GetAllianceTradeEfficiency();
		}

		public BaseCaptureTask GetBaseCaptureTask(string baseId)
		{
			BaseCaptureTask result = BaseCaptureTimers.Find((BaseCaptureTask timer) => { return timer.baseId == baseId; });

			//If alliance house, grab the lowest timer so that it shows the furthest attack timer
			if (Alliance != null)
			{
				BaseCaptureTask allyTimer = Alliance.AllianceDefinition.baseCaptureTimers.Find((BaseCaptureTask timer) => { return timer.baseId == baseId; });
				if (allyTimer != null)
				{
					// The alliance timer replaces the player's own timer only when it ends
					// strictly earlier, so on a tie the own timer is kept.
					if (result == null || allyTimer.endTime < result.endTime)
					{
						result = allyTimer;
					}
				}
			}

			return result;
		}

		public void TickResourcesByOneSecond()
		{
			// Each call advances every ticking resource by one Tick; the caller sets the pace.
			for(int i = 0; i < tickingResources.Count; i++)
			{
				tickingResources[i].Tick();
			}
		}
		/// <summary>
		/// Deducts costs locally without raising OnUpdated. A cost for a type that is not in the
		/// dictionary makes the indexer throw.
		/// </summary>
		public void ProcessTransaction(IDictionary<Resources, int> resourceCosts)
		{
			foreach(KeyValuePair<Resources,int> values in resourceCosts)
			{
				Resources resource = values.Key;
				int cost = values.Value;
				ResourceInventoryInfo resourceInfo = resources[resource];
				resourceInfo.CurrentAmount -= cost;
				// For example, 30 held minus a cost of 50 leaves 0.
				if (resourceInfo.CurrentAmount < 0)
				{
					resourceInfo.CurrentAmount = 0; //Just to be safe.
				}
			}
		}

		/// <summary>
		/// Each incoming stat replaces the cached one of its type and is stamped with the current
		/// server time, which makes it fresh.
		/// </summary>
		public void UpdateStats(List<Lorsalio.Server.PlayerStat> stats)
		{
			cachedPlayerStats = cachedPlayerStats ?? new Dictionary<Stats, PlayerStat>(EnumComparers.StatsComparer);

			for (int i = 0; i < stats.Count; i++)
			{
				PlayerStat stat = new PlayerStat(stats[i]);
				cachedPlayerStats[stat.StatType] = stat;
				Debug.Log($"Received stat {stat.StatType}:{stat.Value}");
			}
		}

		/// <summary>
		/// Returns the requested stat, creating an empty one if required.
		/// </summary>
		/// <returns>The stat.</returns>
		/// <param name="statType">Stat type.</param>
		public PlayerStat GetStat(Stats statType)
		{
			cachedPlayerStats = cachedPlayerStats ?? new Dictionary<Stats, PlayerStat>(EnumComparers.StatsComparer);

			// A placeholder has LastUpdated set to DateTime.MinValue, so it is always stale and
			// GetStatList will request it.
			if (!cachedPlayerStats.ContainsKey(statType))
			{
				cachedPlayerStats[statType] = new PlayerStat(statType);
			}

			return cachedPlayerStats[statType];
        }

        /// <summary>
        /// The returned list holds copies of the PlayerStat structs, so a later UpdateStats does
        /// not change them; the caller must call again to see new values.
        /// </summary>
        public List<PlayerStat> GetStatList( bool requestStats )
        {
            cachedPlayerStats = cachedPlayerStats ?? new Dictionary<Stats, PlayerStat>( EnumComparers.StatsComparer );
            List<PlayerStat> stats = new List<PlayerStat>();

            // The privacy level decides both which stats are listed and which may be requested.
            Privacy privacy = GetPrivacyLevel( this );

            foreach ( StatDefinition def in GameDefinitions.PlayerStats.Values )
            {
                Stats statType = def.StatType;
                if ( !def.CanView( privacy ) )
                {
                    continue;
                }

                // GetStat adds placeholders to the cache, so the request loop below also covers
                // every viewable stat not yet received.
                PlayerStat stat = GetStat( statType );
                stats.Add( stat );
            }

            if ( requestStats )
            {
                currentlyRequestingStats = currentlyRequestingStats ?? new List<Stats>();

                // List of stats that we are going to request from the server. May be empty.
                List<Stats> statsToRequest = null;

                foreach ( Stats statType in cachedPlayerStats.Keys )
                {
                    // The definition may be null, in which case the stat is never requested.
                    StatDefinition def = GameDefinitions.PlayerStats[statType];

                    if ( currentlyRequestingStats.Contains( statType ) )
                    {
                        //Already requesting. Do nothing.
                        continue;
                    }

                    if ( def != null && def.CanRequestFor( privacy ) )
                    {
                        if ( cachedPlayerStats[statType].IsStale )
                        {
                            statsToRequest = statsToRequest ?? new List<Stats>();
                            statsToRequest.Add( statType );
                            // The stat is marked as pending before the send, so a second call
                            // before the acknowledgement does not request it again.
                            currentlyRequestingStats.Add( statType );
                        }
                    }
                }

                if ( statsToRequest != null && statsToRequest.Count > 0 )
                {
                    RequestPlayerStats request = new RequestPlayerStats();
                    request.playerId = PlayerId;
                    for ( int i = 0; i < statsToRequest.Count; i++ )
                    {
                        request.statTypes.Add( (int)( statsToRequest[i] ) );
                    }

                    Debug.Log( $"Requesting {request.statTypes.Count} stats" );

                    // The callback clears the pending marks whatever the status. A failed stat
                    // stays stale and is requested again on the next call.
                    GameServer4X.Send( request, ( ( int messageId, int status ) =>
                    {
                        if ( status != (int)Lorsalio.Websocket.AckStatus.Success )
                        {
                            Debug.LogWarning( "Stat request failed with error code " + (ErrorTypes)status );
                            // Carry on regardless; something probably failed on that particular stat request and it will carry on with the next request
                        }

                        // Tidy up the requests
                        for ( int i = 0; i < statsToRequest.Count; i++ )
                        {
                            currentlyRequestingStats.Remove( statsToRequest[i] );
                        }
                    } ) );
                }
            }

            return stats;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Two players who both lack an alliance would have equal empty ids, so the IsNullOrEmpty
        /// check keeps them out of the Alliance level.
        /// </summary>
        private Privacy GetPrivacyLevel(Player player)
		{
			if (player.PlayerId == PlayerState.me.PlayerId)
			{
				return Privacy.Player;
			}
			else if (!String.IsNullOrEmpty(player.AllianceId) && player.AllianceId == PlayerState.me.AllianceId)
			{
				return Privacy.Alliance;
			}
			else
			{
				return Privacy.Kingdom;
			}
		}

		/// <summary>
		/// Returns the player's own list, an ally's list as stored in the alliance member record,
		/// or null for anyone else, which makes all entrenchment queries report nothing.
		/// </summary>
		private List<Lorsalio.Server.Entrenchment> GetEntrenchmentsVisibleToLocalPlayer()
		{
			List<Lorsalio.Server.Entrenchment> entrenchments = null;
			bool hasMe = PlayerState.me != null;
			bool isOwnHomeBase = hasMe && PlayerState.me.PlayerId == PlayerId;
			bool isAllyHomeBase = hasMe && AllianceId == PlayerState.me.AllianceId && Alliance != null;

			if (isOwnHomeBase)
			{
				entrenchments = this.entrenchments;
			}
			else if (isAllyHomeBase)
			{
				AllianceMemberDefinition member = Alliance.GetMember(this.PlayerId);
				if (member != null)
				{
					entrenchments = member.player.entrenchments;
				}
			}

			return entrenchments;
		}

		private Lorsalio.Server.EntrenchmentPhase GetEntrenchmentPhase(EntrenchmentDisplayTypes entrenchmentDisplayType, EntrenchmentPhaseTypes entrenchmentPhaseType)
		{
			Lorsalio.Server.Entrenchment entrenchment = GetEntrenchment(entrenchmentDisplayType);
			// Returns a phase only when its type matches the requested one; otherwise it returns
			// null.
			return entrenchment != null &&
					entrenchment.phase != null &&
					entrenchment.phase.type == (int)entrenchmentPhaseType ?
				entrenchment.phase : null;
		}

		private Lorsalio.Server.Entrenchment GetEntrenchment(EntrenchmentDisplayTypes entrenchmentDisplayType, bool startTimeRequired = false)
		{
			Lorsalio.Server.Entrenchment entrenchment = null;
			List<Lorsalio.Server.Entrenchment> entrenchments = GetEntrenchmentsVisibleToLocalPlayer();

			if (entrenchments != null)
			{
				// Each type in the mapping is searched in list order.
				foreach (EntrenchmentTypes entrenchmentType in entrenchmentDisplayMapping[entrenchmentDisplayType])
				{
					entrenchment = entrenchments.Find(delegate (Lorsalio.Server.Entrenchment candidate) { return candidate.type == (int)entrenchmentType; });
					// The variable keeps the Find result of the last type tried, so when no
					// candidate passes, the result is the last type's match (possibly one with
					// startTime 0) or null.
					if (entrenchment != null && (!startTimeRequired || entrenchment.startTime != 0))
					{
						break;
					}
				}
			}

			return entrenchment;
		}

		/// <summary>
		/// Enumerates the live list, so it must not be kept across a SetDefinition call that adds
		/// equipment.
		/// </summary>
		public List<EquippedHeroEquipment>.Enumerator GetEquipmentEnumerator()
		{
			return equippedEquipment.GetEnumerator();
		}

		#endregion
	}

	/// <summary>
	/// An immutable snapshot of one stat value, stamped with the time it was received so staleness
	/// can be checked.
	/// </summary>
	public struct PlayerStat
	{
		public readonly Stats StatType;
		public readonly int Value;
		public readonly DateTime LastUpdated;

		public PlayerStat(Lorsalio.Server.PlayerStat serverStat)
		{
			StatType = (Stats)serverStat.statType;
			Value = serverStat.value;
			// Server time is used so that IsStale compares times from the same clock.
			LastUpdated = ServerTime.CurrentTime;
		}

		public PlayerStat(Stats statType)
		{
			StatType = statType;
			Value = 0;
			LastUpdated = DateTime.MinValue;
		}

		/// <summary>
		/// With a 10-minute cache duration, a stat updated at time t becomes stale once server time
		/// passes t plus 10 minutes.
		/// </summary>
		public bool IsStale => LastUpdated + cacheDuration < ServerTime.CurrentTime;

		public StatDefinition Definition => GameDefinitions.PlayerStats[StatType];

		/// <summary>
		/// Read from global settings on every check, so a changed setting takes effect immediately.
		/// </summary>
		private TimeSpan cacheDuration => TimeSpan.FromMinutes(GameDefinitions.GlobalSettingAsInt(GlobalSettings.StatCacheDurationMinutes));
	}

	/// <summary>
	/// Wraps a server report with the label and image tables of its report type.
	/// </summary>
	public class Report
	{
		public Dictionary<LabelTypes, Strings> Labels = new Dictionary<LabelTypes, Strings>();
		public Dictionary<ImageTypes, int> Images = new Dictionary<ImageTypes, int>();

		public Report(Lorsalio.Server.Report report)
		{
			Type = (ReportTypes)report.type;
			TimeStamp = (ulong)report.timeStamp;
			ID = report.reportId;
			Read = report.read;
			// The dictionaries are assigned by reference and replace the empty initializers, so
			// editing them changes the shared report definition.
			Labels = GameDefinitions.Reports[Type].Labels;
			Images = GameDefinitions.Reports[Type].Images;
		}

		public string ID { get; protected set; }
		public ReportTypes Type { get; protected set; }
		public ulong TimeStamp { get; protected set; }
		public bool Read { get; set; }
	}
}
