/*
 * Holds the client copy of the player's entities, rebuilt from server entity-state messages. Each
 * received entity replaces any matching stored one. Level-zero entities with no upgrades that are
 * deletable or in the research tree are reported as destroyed, and the per-category upgrade queues
 * are rebuilt. Request methods send upgrade, speedup, removal, oversight and help messages, mark
 * the entity busy and dirty, and notify listeners at once. The acknowledgement clears the busy
 * state, and on failure it drops the dirty mark and notifies again. Helpers count entities, check
 * prerequisites and price instant skips.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Server;
using Lorsalio.Utils;
using UnityEngine;
using MessageUpdateEntityState = Lorsalio.Server.UpdateEntityState;

namespace MileRa
{
    public class EntityState : ServerStateBase<EntityState>
    {
        [HideInInspector]
		public List<Entity> Entities = new List<Entity>();
        [HideInInspector]
        public DictionaryWithDefault<string, Entity> EntitiesById = new DictionaryWithDefault<string, Entity>();
        [HideInInspector]
        public DictionaryWithDefault<Entities, Entity> EntitiesByType = new DictionaryWithDefault<Entities, Entity>(EnumComparers.EntitiesComparer);
        [HideInInspector]
		public Dictionary<EntityCategories, List<EntityUpgrade>> UpgradeQueues = new Dictionary<EntityCategories, List<EntityUpgrade>>(EnumComparers.EntityCategoriesComparer);

        /// <summary>
        /// Entities with a request in flight. An entity's mark goes away when the server sends its
        /// new state or when its request fails.
        /// </summary>
        private List<Entity> entitiesMarkedDirty = new List<Entity>();
        /// <summary>
        /// Categories are only ever added here, so once marked, a category is not rechecked.
        /// </summary>
        private HashSet<ResearchCategories> researchMaxedOut = new HashSet<ResearchCategories>();

		/// <summary>
		/// Listener lists invoked in order by NotifyEntitiesUpdated and NotifyEntitiesDestroyed.
		/// The 200 is only an initial capacity.
		/// </summary>
		public static List<Action<List<Entity>>> EntitiesUpdated = new List<Action<List<Entity>>>(200);
		public static List<Action<List<Entity>>> EntitiesDestroyed = new List<Action<List<Entity>>>(200);

        protected override void Awake()
        {
            base.Awake();

			// Subscribing to a static event means updates arrive regardless of whether the
			// component is enabled.
			GameServer4X._onUpdateEntityState += OnReceivedEntityState;
        }

		protected override void ResetState()
		{
			UpgradeQueues.Clear();
            Entities.Clear();
			entitiesMarkedDirty.Clear();
			EntitiesById.Clear();
			EntitiesByType.Clear();
		}

        /// <summary>
        /// Rebuilds a multicast delegate without the handlers listed in toRemove, then empties
        /// toRemove. It returns del unchanged when nothing is queued. Delegate.Combine of an empty
        /// array gives null, so removing every handler yields null.
        /// </summary>
        private Action<List<Entity>> RemoveInvocationList(Action<List<Entity>> del, List<Action<List<Entity>>> toRemove)
        {
            if (toRemove.Count == 0) { return del; }
            var invocationList = del.GetInvocationList();
            var filteredList = new List<Delegate>(invocationList.Length);
            for (var i = 0; i < invocationList.Length; ++i)
			{
                var current = invocationList[i];
                // Contains uses delegate equality, so a handler matches by target and method, not
                // only by reference.
                if (!toRemove.Contains(current as Action<List<Entity>>))
				{
                    filteredList.Add(current);
				}
			}
            toRemove.Clear();
            return Delegate.Combine(filteredList.ToArray()) as Action<List<Entity>>;
        }

		public void OnReceivedEntityState(MessageUpdateEntityState updateEntityState)
		{
			List<Entity> entitiesUpdated = new List<Entity>();
			List<Entity> entitiesDestroyed = new List<Entity>();
            
			for (int i = 0; i < updateEntityState.entities.Count; i++)
			{
				var updatedEntity = updateEntityState.entities[i];
				// Each incoming entity is wrapped in a new Entity. Any stored copy of the same
				// entity, and its dirty mark, is dropped before deciding whether it survives.
				var received = new Entity(updatedEntity);

                entitiesMarkedDirty.RemoveAll(e => e.IsSameEntity(received));
                Entities.RemoveAll(e => e.IsSameEntity(received));

				/* detect items that are no longer used */
				if (received.Level == 0 && received.Upgrades.Count == 0 && received.Definition != null && (received.Definition.CanDelete || received.Definition.Category == EntityCategories.ResearchTree))
				{
					// A level-zero entity with no pending upgrades whose definition is deletable
					// or in the research tree counts as destroyed. It is reported to listeners and
					// its lookup entries are nulled. Since it was already removed from Entities,
					// it is not re-added.
					entitiesDestroyed.Add(received);
					EntitiesById[updatedEntity.id] = null;
					EntitiesByType[(Entities)updatedEntity.type] = null;
					continue;
				}

				// An entity whose type has no definition is removed from Entities above but not
				// re-added, and its lookup entries keep their old values.
				if (received.Definition != null)
				{
					entitiesUpdated.Add(received);
					EntitiesById[updatedEntity.id] = received;
					EntitiesByType[(Entities)updatedEntity.type] = received;
				}
			}

			// Survivors are appended at the end, so the order of Entities shifts with every
			// update.
			Entities.AddRange(entitiesUpdated);

			// Queues are rebuilt across all stored entities, not just those in this message. For
			// example, a category with two upgrading entities gets the non-excluded upgrades of
			// both, sorted by EntityUpgrade's own ordering.
			UpgradeQueues.Clear();
			for (int c = 0; c < EnumCache.EntityCategoriesValues.Length; c++)
			{
				var category = EnumCache.EntityCategoriesValues[c];
				var orderList = new List<EntityUpgrade>();
				for (int v = 0; v < Entities.Count; v++)
				{
					var entity = Entities[v];
					if (entity.Definition.Category == category && entity.Upgrades.Count > 0)
					{
						for(int u = 0; u < entity.Upgrades.Count; u++)
						{
							var upgrade = entity.Upgrades[u];
                            if (!upgrade.ExcludeFromQueue)
                                orderList.Add(upgrade);
						}
					}
				}
				orderList.Sort();
				UpgradeQueues[category] = orderList;
			}

			// Destroyed listeners run before updated listeners, and both run after the queues are
			// rebuilt. The research check runs last.
			NotifyEntitiesDestroyed(entitiesDestroyed);
			NotifyEntitiesUpdated(entitiesUpdated);
            RefreshResearchMaxedOut();
		}

        public void RefreshResearchMaxedOut()
        {
            for (int i = 0; i < EnumCache.ResearchCategoriesValues.Length; i++)
            {
                RefreshResearchCategoryMaxedOut(EnumCache.ResearchCategoriesValues[i]);
            }
        }

        /// <summary>
        /// A category is marked only when at least one of its research-tree definitions has an
        /// owned entity and every such definition is owned at MaxLevel. The loop stops at the first
        /// missing or below-max research. For example, researches at 5/5 and 3/5 leave the category
        /// unmarked.
        /// </summary>
        void RefreshResearchCategoryMaxedOut(ResearchCategories category)
        {
            if (IsResearchMaxedOut(category))
                return;

            var hasResearches = false;
            var anyNotMaxed = true;
            foreach (var researchDef in GameDefinitions.Entities)
            {
                var researchEntityDef = researchDef.Value;
                if (researchEntityDef.ResearchCategory == category && researchEntityDef.Category == EntityCategories.ResearchTree)
                {
                    var research = EntitiesByType[researchEntityDef.Type];
                    hasResearches = hasResearches || research != null;
                    if (research == null || research.Level < research.MaxLevel)
                    {
                        anyNotMaxed = false;
                        break;
                    }
                }
            }

            if (anyNotMaxed && hasResearches)
            {
                researchMaxedOut.Add(category);
            }
        }

		public bool IsResearchMaxedOut(ResearchCategories category)
		{
            return researchMaxedOut.Contains(category);
		}

        /// <summary>
        /// Returns the head of the sorted queue, or null when the category has no queue or an empty
        /// one.
        /// </summary>
        public EntityUpgrade CurrentUpgrade(EntityCategories category)
        {
            var searchList = UpgradeQueues.TryGetWithDefault(category, null);
            return searchList != null && searchList.Count > 0 ? searchList[0] : null;
        }

        public void RequestEntityState(Lorsalio.Server.UpdatePlayerData playerData = null)
        {
            GameServer4X.Send(new RequestEntityState());
        }

		/// <summary>
		/// A fake entity is sent with an empty id alongside its type, level and location.
		/// </summary>
		public void RequestEntityUpgrade(Entity entity, bool instant = false)
		{
			var message = new RequestEntityUpgrade()
			{
				id = entity.IsFake ? string.Empty : entity.ID,
				type = (int)entity.Type,
                level = entity.Level,
                instant = instant
			};
            for (int i = 0; i < entity.Location.Count; i++)
            {
                message.location.Add((int)entity.Location[i]);
            }

			// AddEntityUpdate runs after Send, so listeners see the entity as busy and dirty until
			// the acknowledgement arrives.
			GameServer4X.Send(message, FailureHandler(entity));

            AddEntityUpdate(entity);
		}

        public void RequestEntitySpeedup(EntityUpgrade upgrade, Speedup speedup, int amount, Lorsalio.Websocket.AckHandler callback = null)
        {
            // The owning entity is found by searching for the upgrade. If no entity holds it,
            // nothing is sent.
            var entity = Entities.Find(e => e.Upgrades.Contains(upgrade));
            if (entity == null)
                return;
            
            // In the combined handler the busy state is cleared before the caller's callback runs.
            // A null callback leaves only the entity handler.
            GameServer4X.Send(new RequestEntitySpeedup()
            {
                id = entity.ID,
                speedupType = (int)speedup.Type,
                amount = amount
            }, FailureHandler(entity) + callback);

            AddEntityUpdate(entity);
        }

        public void RequestEntityRemoval(Entity entity, bool instant = false)
        {
            GameServer4X.Send(new RequestEntityRemoval()
            {
                id = entity.ID,
				instant = instant
            }, FailureHandler(entity));

            AddEntityUpdate(entity);
        }

        public void RequestEntityOversight(Entity entity)
        {
            GameServer4X.Send(new RequestEntityOversight()
            {
                entity = entity.ToMessage(),
            }, FailureHandler(entity));

            AddEntityUpdate(entity);
        }

        public void RequestEntityHelp(Entity entity)
        {
            GameServer4X.Send(new RequestAllianceHelpRequest()
            {
                entity = entity.ToMessage(),
            }, FailureHandler(entity));

            AddEntityUpdate(entity);
        }

        /// <summary>
        /// Picks the first oversight-capable entity that has no oversight or whose oversight has
        /// ended, and otherwise falls back to the first such entity. Does nothing if the player
        /// owns none.
        /// </summary>
        public static void JumpToOversightBuilding()
        {
            var oversightEntities = MonoSingleton<EntityState>.Instance.Entities.FindAll(e => e.Definition.CanOversight);
            if (oversightEntities.Count > 0)
            {
                var entity = oversightEntities.Find(e => e.Oversight == null || e.Oversight.EndTime < ServerTime.CurrentTime) ?? oversightEntities[0];
                entity.JumpTo();
            }
        }

        /// <summary>
        /// Marks the entity and each of its upgrades busy, records the entity as dirty, and
        /// notifies listeners with a one-item list.
        /// </summary>
        void AddEntityUpdate(Entity entity)
        {
            entity.NetworkBusy.Value = true;

            foreach (var upgrade in entity.Upgrades)
            {
                upgrade.NetworkBusy.Value = entity.NetworkBusy;
            }

            entitiesMarkedDirty.Add(entity);
            var entityList = new List<Entity>();
            entityList.Add(entity);
            NotifyEntitiesUpdated(entityList);
        }

        /// <summary>
        /// The returned handler runs for every acknowledgement, not only failures, and passes the
        /// status to RemoveEntityUpdate.
        /// </summary>
        Lorsalio.Websocket.AckHandler FailureHandler(Entity entity)
        {
            return (int messageId, int status) =>
            { 
                RemoveEntityUpdate(entity, status); 
            };
        }

        /// <summary>
        /// Busy is cleared on any status. On success the dirty mark stays until the server's entity
        /// update drops it. On failure the mark is removed and listeners are notified again.
        /// </summary>
        void RemoveEntityUpdate(Entity entity, int status)
        {
            entity.NetworkBusy.Value = false;

            foreach (var upgrade in entity.Upgrades)
            {
                upgrade.NetworkBusy.Value = entity.NetworkBusy;
            }

            if (status != Lorsalio.Websocket.Ack.STATUS_SUCCESS)
            {
                entitiesMarkedDirty.Remove(entity);
                var entityList = new List<Entity>();
                entityList.Add(entity);
                NotifyEntitiesUpdated(entityList);
            }
        }

		public bool PrerequisitesMet(EntityDefinition.Upgrade upgradeDefinition, bool allowShortfallCovering, bool onlyCheckNonResources)
		{
			if (upgradeDefinition == null)
			{
				HLOutput.LogError("Upgrade definition data not specified.");
				return false;
			}

            return PrerequisitesMet(upgradeDefinition.Prerequisites, allowShortfallCovering, onlyCheckNonResources);
		}

        /// <summary>
        /// Returns true when there is no player or no list. Resource prerequisites are skipped when
        /// onlyCheckNonResources is set. Otherwise they pass if the player holds at least Count, or
        /// if shortfall covering is allowed and the prerequisite permits it. Every other type is
        /// treated as an entity-level requirement.
        /// </summary>
        public bool PrerequisitesMet(List<Prerequisite> prerequisites, bool allowShortfallCovering, bool onlyCheckNonResources)
        {
            if (PlayerState.me == null || prerequisites == null)
            {
                return true;
            }
                
            for (int i = 0; i < prerequisites.Count; i++)
            {
                var prereq = prerequisites[i];
                if (prereq == null)
                    continue;

                if (!onlyCheckNonResources && prereq.PrerequisiteType == PrerequisiteTypes.ResourceAmount)
                {
                    var amount = PlayerState.me.GetResourceCurrentAmount(prereq.ResourceType);
                    var coversSufficiently = allowShortfallCovering && prereq.CanCoverShortfall;
                    var hasEnoughWithoutShortfall = amount >= prereq.Count;
                    if (!coversSufficiently && !hasEnoughWithoutShortfall)
                        return false;
                }
                else
                {
                    // Unknown entity types, and levels with no upgrade definition, are skipped and
                    // so count as met.
                    var entityDefinition = GameDefinitions.Entities[prereq.EntityType];
                    if (entityDefinition == null)
                        continue;
                    
                    if (entityDefinition.Upgrades[prereq.Level] == null)
                        continue;
                    
                    var count = EntitiesAtLevel(prereq.EntityType, prereq.Level);
                    // Level 0 means the entity must not be owned: any owned entity of that type
                    // fails. Otherwise at least Count entities must be at that level or higher.
                    // For example, Count 2 at Level 3 passes with entities at levels 3 and 5.
                    if (prereq.Level == 0)
                    {
                        if (count > 0)
                            return false;
                    }
                    else
                    {
                        if (count < prereq.Count)
                            return false;
                    }
                }
            }

            return true;
        }

		/// <summary>
		/// For an instant purchase, only the main skip cost is compared with the player's balance
		/// of that currency, and a null cost counts as affordable. Otherwise every prerequisite,
		/// resources included, must be met with no shortfall covering.
		/// </summary>
		public bool CanAfford(EntityDefinition.Upgrade upgradeDefinition, bool instant)
		{
			if (PlayerState.me == null || upgradeDefinition == null)
			{
				return false;
			}

		    if (instant) {
                var skipCost = MainSkipCost(upgradeDefinition);
                if (skipCost != null) {
                    var amount = PlayerState.me.GetResourceCurrentAmount(skipCost.Type);
                    return amount >= skipCost.Amount;
                }
                else {
                    return true;
                }
            }

            return PrerequisitesMet(upgradeDefinition, false, false);
		}

        /// <summary>
        /// Counts entities at or above the given level. The overloads below add a type or tag
        /// filter.
        /// </summary>
        public int EntitiesAtLevel(int level)
        {
            var amount = 0;

            for (int i = 0; i < Entities.Count; i++)
            {
                var currentEntity = Entities[i];
                if (currentEntity.Level >= level)
                {
                    amount++;
                }
            }

            return amount;
        }

        public int EntitiesAtLevel(Entities type, int level)
		{
			var amount = 0;

			for (int i = 0; i < Entities.Count; i++)
			{
				var currentEntity = Entities[i];
				if (currentEntity.Type == type && currentEntity.Level >= level)
				{
					amount++;
				}
			}

			return amount;
		}

        public int EntitiesAtLevel(EntityTags tag, int level)
        {
            var amount = 0;

            for (int i = 0; i < Entities.Count; i++)
            {
                var currentEntity = Entities[i];
                if (currentEntity.Definition.Tag == tag && currentEntity.Level >= level)
                {
                    amount++;
                }
            }

            return amount;
        }

        /// <summary>
        /// Returns 0 when no entity matches.
        /// </summary>
        public int HighestEntityLevel()
        {
            var level = 0;

            for (int i = 0; i < Entities.Count; i++)
            {
                var currentEntity = Entities[i];
                level = Mathf.Max(currentEntity.Level, level);
            }

            return level;
        }

        public int HighestEntityLevel(Entities type)
        {
            var level = 0;

            for (int i = 0; i < Entities.Count; i++)
            {
                var currentEntity = Entities[i];
                if (currentEntity.Type == type)
                {
                    level = Mathf.Max(currentEntity.Level, level);
                }
            }

            return level;
        }

        public int HighestEntityLevel(EntityTags tag)
        {
            var level = 0;

            for (int i = 0; i < Entities.Count; i++)
            {
                var currentEntity = Entities[i];
                if (currentEntity.Definition.Tag == tag)
                {
                    level = Mathf.Max(currentEntity.Level, level);
                }
            }

            return level;
        }

        /// <summary>
        /// Compares with IsSameEntity, so a different Entity object for the same entity still
        /// reports dirty.
        /// </summary>
        public bool IsDirty(Entity entity)
        {
            return entitiesMarkedDirty.Exists(e => e.IsSameEntity(entity));
        }

        /// <summary>
        /// Counts entities in the category whose CurrentUpgrade is set.
        /// </summary>
        public int EntitiesUpgrading(EntityCategories category)
        {
            var count = 0;
            
            for (int i = 0; i < Entities.Count; i++)
            {
                var entity = Entities[i];
                if (entity.Definition.Category == category && entity.CurrentUpgrade != null)
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Prices finishing an upgrade instantly. The duration is converted to premium currency
        /// after the category's free speedup time. Each resource prerequisite is converted to its
        /// premium currency. Unless the global setting makes instant upgrades ignore resources,
        /// only the shortfall is charged: needing 500 while holding 300 converts 200. Costs in the
        /// same currency are summed into one entry per currency.
        /// </summary>
        public ResourceAmount[] SkipCost(EntityDefinition.Upgrade upgradeDefinition) {
            if (PlayerState.me == null || upgradeDefinition == null)
            {
                // With no player or no definition, a single zero-gold entry is returned.
                return new ResourceAmount[] { ResourceAmount.ZeroGold };
            }
				
            var category = GameDefinitions.Entities[upgradeDefinition.EntityType].Category;
            var finalCost = new Dictionary<Resources, ResourceAmount>();
            var timeCost = ResourceDefinition.ConvertToPremiumCurrency(GameDefinitions.Resources[Resources.Duration], upgradeDefinition.DurationSeconds, (float)EntityUpgrade.GetEntityFreeSpeedupTime(category));
            finalCost[timeCost.Type] = timeCost;

            for (int i = 0; i < upgradeDefinition.Prerequisites.Count; i++)
            {
                var prereq = upgradeDefinition.Prerequisites[i];
                if (prereq.PrerequisiteType == PrerequisiteTypes.ResourceAmount)
                {
                    float amount = prereq.Count;
                    if (!GameDefinitions.GlobalSettingAsBool(GlobalSettings.EntityInstantIgnoresResources)) {
                        amount = (float)Math.Max(0, amount - PlayerState.me.GetResourceCurrentAmountAsDouble(prereq.ResourceType, 0));
                    }
                    var premiumCost = ResourceDefinition.ConvertToPremiumCurrency(GameDefinitions.Resources[prereq.ResourceType], amount);
                    if (!finalCost.ContainsKey(premiumCost.Type))
                    {
                        finalCost[premiumCost.Type] = ResourceAmount.Zero(premiumCost.Type);
                    }
                    finalCost[premiumCost.Type].AddAmount(premiumCost.Amount);
                }
            }

            var result = new ResourceAmount[finalCost.Values.Count];
            finalCost.Values.CopyTo(result, 0);

            // Dictionary enumeration order is not guaranteed, so the duration-cost currency is
            // swapped into slot 0 if it landed elsewhere.
            if (result.Length > 0 && result[0].Type != timeCost.Type)
            {
                for (int i = 1; i < result.Length; i++)
                {
                    var resource = result[i];
                    if (resource.Type == timeCost.Type)
                    {
                        result[i] = result[0];
                        result[0] = resource;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns a single premium amount: the duration cost plus the premium conversion of
        /// resource shortfalls, counting only resources that have a premium currency. Every
        /// conversion is expected to share the duration cost's currency, as the assertion below
        /// checks.
        /// </summary>
        public ResourceAmount MainSkipCost(EntityDefinition.Upgrade upgradeDefinition) {
            if (PlayerState.me == null || upgradeDefinition == null)
            {
                return ResourceAmount.ZeroGold;
            }
				
            var category = GameDefinitions.Entities[upgradeDefinition.EntityType].Category;
            var timeCost = ResourceDefinition.ConvertToPremiumCurrency(GameDefinitions.Resources[Resources.Duration], upgradeDefinition.DurationSeconds, (float)EntityUpgrade.GetEntityFreeSpeedupTime(category));

            for (int i = 0; i < upgradeDefinition.Prerequisites.Count; i++)
            {
                var prereq = upgradeDefinition.Prerequisites[i];
                if (prereq.PrerequisiteType == PrerequisiteTypes.ResourceAmount)
                {
                    float amount = prereq.Count;
                    if (!GameDefinitions.GlobalSettingAsBool(GlobalSettings.EntityInstantIgnoresResources)) {
                        amount = (float)Math.Max(0, amount - PlayerState.me.GetResourceCurrentAmountAsDouble(prereq.ResourceType, 0));
                    }
                    var costResource = GameDefinitions.Resources[prereq.ResourceType];
                    if (costResource.PremiumCurrency != Resources.Nothing)
                    {
                        var premiumCost = ResourceDefinition.ConvertToPremiumCurrency(costResource, amount);
                        HLAssert.True(timeCost.Type == premiumCost.Type, "Upgrade has multiple premium cost currencies (unsupported).");
                        // Adds into timeCost itself, which is the value returned.
                        timeCost.AddAmount(premiumCost.Amount);
                    }
                }
            }

            return timeCost;
        }

        public void ResetHeroResearch(Lorsalio.Websocket.AckHandler callback = null)
        {
            GameServer4X.Send(new RequestResetHeroResearch(), callback);
        }

		/// <summary>
		/// Every listener receives the same list instance, in list order.
		/// </summary>
		private void NotifyEntitiesUpdated(List<Entity> entities)
        {
            for (int i = 0; i < EntitiesUpdated.Count; i++)
            {
                EntitiesUpdated[i](entities);
            }
        }

        private void NotifyEntitiesDestroyed(List<Entity> entities)
        {
            for (int i = 0; i < EntitiesDestroyed.Count; i++)
            {
                EntitiesDestroyed[i](entities);
            }
        }
	}
}
