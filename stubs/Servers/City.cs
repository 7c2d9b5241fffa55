// Stands in for the game server's answers about the city: entities (buildings and research), monster production, items, the hero and the player profile, commanders, prison, shields.
using System;
using System.Collections.Generic;
using System.Linq;
using Lorsalio.Server;

namespace MileRa.StandIn
{
    public partial class GameSession
    {
        // The enum values the answers name: CRCUtils.GenerateInt of the member name.
        const int DurationResource = -1080827021;      // Resources.Duration
        const int InstantCompleteResource = -859342089; // Resources.InstantComplete
        const int HeroRenameTokenResource = 2085343698; // Resources.HeroRenameToken
        const int CardStatsResetResource = 1637310621;  // Resources.CardStatsReset
        const int TroopCountStat = 183596194;           // Stats.TroopCount
        const int TroopsInProductionStat = 652830113;   // Stats.TroopsInProduction
        const int StatPointsStat = 902126947;           // Stats.StatPoints
        const int CommanderCard = -101779030;           // CardTypes.Commander
        const int HiredCommander = 616941770;           // CommanderStates.Hired
        const int FreeHero = -2075864189;               // HeroStates.Free
        const int CapturedHero = 1912258862;            // HeroStates.Captured
        const int SacrificedHero = 58485948;            // HeroStates.Sacrificed
        const int EmergencyEntrenchment = -1646202867;  // EntrenchmentTypes.Emergency
        const int DailyEntrenchment = -2043242971;      // EntrenchmentTypes.Daily
        const int HolidayEntrenchment = 471905233;      // EntrenchmentTypes.Holiday
        const int PreparationPhase = -1962096669;       // EntrenchmentPhaseTypes.Preparation
        const int PreparationSecondsSetting = -701727654; // GlobalSettings.EntrenchmentPreparationDurationSeconds
        const int DefaultAvatar = 602145082;            // HeroAvatars.Default
        const int UnknownAvatar = 1838982690;           // HeroAvatars.Unknown
        const int ChangeHeroAvatarItem = -2099460821;   // StoreItems.ChangeHeroAvatar
        const int ResurrectHeroItem = -802650116;       // StoreItems.ResurrectHero

        // Now() and Me() (the account's own player) are Map.cs's, Definitions() Alliance.cs's.

        /// <summary>
        /// Answers the request when it is one of this group's; false leaves it to the others.
        /// </summary>
        bool City(int messageId, object data)
        {
            switch (data)
            {
                case RequestEntityUpgrade request: UpgradeEntity(request); return true;
                case RequestEntitySpeedup request: SpeedupEntity(request); return true;
                case RequestEntityCancelUpgrade request: CancelEntityUpgrade(request); return true;
                case ProduceMonsters request: ProduceMonsters(request); return true;
                case SpeedupMonsterProduction request: SpeedupMonsterProduction(request); return true;
                case CancelMonsterProduction request: CancelMonsterProduction(request); return true;
                case RequestConsumeResources request: ConsumeResources(request); return true;
                case SpendStatPoints request: SpendStatPoints(request); return true;
                case ResetStatPoints request: ResetStatPoints(request); return true;
                case HireCommander request: HireCommander(request); return true;
                case ReleaseCommander request: ReleaseCommander(request); return true;
                case RequestSelectAvatar request: SelectAvatar(request); return true;
                case RequestRenameHero request: RenameHero(request); return true;
                case RequestRenameBase request: RenameBase(request); return true;
                case RequestCaptureHero request: ChangeCaptive(request.playerId, CapturedHero, true); return true;
                case RequestReleaseHero request: ChangeCaptive(request.playerId, FreeHero, false); return true;
                case RequestSacrificeHero request: ChangeCaptive(request.playerId, SacrificedHero, false); return true;
                case RequestResurrectHero request: ResurrectHero(); return true;
                case RequestShameHero request: ShameHero(request); return true;
                case RequestEmergencyEntrench request: Entrench(EmergencyEntrenchment, Now(), 0); return true;
                case RequestScheduledDailyEntrenchment request: Entrench(DailyEntrenchment, request.startTime, 0); return true;
                case RequestScheduledHolidayShield request: Entrench(HolidayEntrenchment, request.startTime, request.resourceType); return true;
                case RequestCancelEntrenchment request: CancelEntrenchment(EmergencyEntrenchment, DailyEntrenchment); return true;
                case RequestCancelHolidayShield request: CancelEntrenchment(HolidayEntrenchment); return true;
            }
            return false;
        }

        string NewCityId(string kind)
        {
            return kind + "-" + Guid.NewGuid().ToString("N");
        }

        static AckStatusException Refused(string why)
        {
            return new AckStatusException((int)StatusCode.InvalidRequest, why);
        }

        // Entities: buildings and research

        Entity FindEntity(string id)
        {
            Entity entity = State<UpdateEntityState>().entities.Find(e => e.id == id);
            if (entity == null)
            {
                throw Refused("No entity " + id);
            }
            return entity;
        }

        EntityUpgradeDefinition UpgradeDefinition(int type, int level)
        {
            EntityDefinition definition = Definitions().entities.Find(d => d.type == type);
            EntityUpgradeDefinition upgrade = definition == null ? null : definition.upgrades.Find(u => u.level == level);
            if (upgrade == null)
            {
                throw Refused("No level " + level + " of entity " + type);
            }
            return upgrade;
        }

        /// <summary>
        /// The entity (a new one when the request names none) goes up one level after the last one
        /// it holds or has queued: in progress for the level's duration, its cost spent; an
        /// instant upgrade is done at once.
        /// </summary>
        void UpgradeEntity(RequestEntityUpgrade request)
        {
            Entity entity = string.IsNullOrEmpty(request.id) ? null : FindEntity(request.id);
            int level = (entity == null ? 0 : Math.Max(entity.level, entity.upgrades.Select(u => u.level).DefaultIfEmpty(0).Max())) + 1;
            EntityUpgradeDefinition upgrade = UpgradeDefinition(request.type, level);
            Spend(upgrade.cost);

            if (entity == null)
            {
                entity = new Entity { id = NewCityId("entity"), type = request.type, level = 0 };
                entity.location.AddRange(request.location);
                State<UpdateEntityState>().entities.Add(entity);
            }
            if (request.instant)
            {
                entity.level = level;
            }
            else
            {
                long now = Now(), end = now + upgrade.duration * 1000L;
                var job = new Lorsalio.Server.EntityUpgrade { id = NewCityId("upgrade"), level = level, startTime = now, endTime = end };
                entity.upgrades.Add(job);
                EndAt(end, session => session.EndUpgrade(entity, job, end));
            }
            Send(new UpdateEntityState { entities = { entity } });
        }

        /// <summary>
        /// The job's end (ms) moved forward by the speedup items: each item's time (ItemSeconds)
        /// times the amount, the items spent; the instant completion (no item) ends it now. It
        /// ends no earlier than now.
        /// </summary>
        long SpedUpEnd(long endTime, int speedupType, long amount)
        {
            if (speedupType == InstantCompleteResource)
            {
                return Now();
            }
            Spend(new[] { new ResourceAmount { type = speedupType, amount = amount } });
            return Math.Max(Now(), endTime - ItemSeconds(speedupType) * amount * 1000L);
        }

        /// <summary>
        /// The item's time: the Duration (seconds) its resource effect in the data file gives, 0
        /// when it gives none.
        /// </summary>
        long ItemSeconds(int type)
        {
            ResourceEffectDefinition item = Definitions().resourceEffects.Find(e => e.type == type);
            int duration = item == null ? -1 : item.resourceType.IndexOf(DurationResource);
            return duration >= 0 && duration < item.amount.Count ? item.amount[duration] : 0;
        }

        /// <summary>
        /// Ends the job at its end time (ms), at once when that has passed: under the game state's
        /// lock, on the account's open game session, which gets what the end sends (on this one when
        /// none is open: the state changes, and the next login sends it).
        /// </summary>
        void EndAt(long endTime, Action<GameSession> end)
        {
            long wait = endTime - Now();
            if (wait <= 0)
            {
                end(this);
                return;
            }
            Account owner = account;
            System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(wait)).ContinueWith(_ =>
            {
                lock (Servers.GameState)
                {
                    end(Servers.GameSessions.FindLast(s => s.Account == owner) ?? this);
                }
            });
        }

        /// <summary>
        /// A speedup moves the end of the entity's current upgrade forward (SpedUpEnd); an upgrade
        /// that ends by now is done.
        /// </summary>
        void SpeedupEntity(RequestEntitySpeedup request)
        {
            Entity entity = FindEntity(request.id);
            if (entity.upgrades.Count == 0)
            {
                throw Refused("Nothing to speed up");
            }
            Lorsalio.Server.EntityUpgrade upgrade = entity.upgrades[0];
            long end = upgrade.endTime = SpedUpEnd(upgrade.endTime, request.speedupType, request.amount);
            if (end > Now())
            {
                Send(new UpdateEntityState { entities = { entity } });
            }
            EndAt(end, session => session.EndUpgrade(entity, upgrade, end));
        }

        /// <summary>
        /// The upgrade ends: the entity holds its level and the upgrade is gone. One cancelled, or
        /// moved to another end since, is left as it is.
        /// </summary>
        void EndUpgrade(Entity entity, Lorsalio.Server.EntityUpgrade upgrade, long endTime)
        {
            if (upgrade.endTime == endTime && entity.upgrades.Remove(upgrade))
            {
                entity.level = upgrade.level;
                Send(new UpdateEntityState { entities = { entity } });
            }
        }

        /// <summary>
        /// The entity's upgrades are dropped and their costs returned; a new building that is
        /// cancelled is gone.
        /// </summary>
        void CancelEntityUpgrade(RequestEntityCancelUpgrade request)
        {
            Entity entity = FindEntity(request.entityId);
            if (entity.upgrades.Count == 0)
            {
                throw Refused("Nothing to cancel");
            }
            ChangeResources(entity.upgrades.SelectMany(u => UpgradeDefinition(entity.type, u.level).cost).ToList(), 1);
            entity.upgrades.Clear();
            if (entity.level == 0)
            {
                State<UpdateEntityState>().entities.Remove(entity);
            }
            Send(new UpdateEntityState { entities = { entity } });
        }

        // Cards: monster production, stat points, commanders

        Card FindCard(string id)
        {
            Card card = State<UpdateInventoryState>().cardsAdded.Find(c => c.id == id);
            if (card == null)
            {
                throw Refused("No card " + id);
            }
            return card;
        }

        static Stat CardStat(Card card, int type, float start)
        {
            Stat stat = card.stats.Find(s => s.type == type);
            if (stat == null)
            {
                stat = new Stat { type = type, value = start };
                card.stats.Add(stat);
            }
            return stat;
        }

        /// <summary>
        /// The race's production cost of the data file, per monster; its Duration is seconds.
        /// </summary>
        List<ResourceAmount> ProductionCost(Card card, long count)
        {
            MonsterDefinition monster = Definitions().monsters.Find(m => m.uniqueId == card.cardId);
            TroopProductionCost costs = monster == null ? null : Definitions().troopProductionCosts.Find(c => c.race == monster.type);
            if (costs == null)
            {
                throw Refused("No production cost for card " + card.id);
            }
            return costs.cost.Select(c => new ResourceAmount { type = c.type, amount = c.amount * count }).ToList();
        }

        /// <summary>
        /// The monsters are in production for their duration, their cost spent.
        /// </summary>
        void ProduceMonsters(ProduceMonsters request)
        {
            Card card = FindCard(request.id);
            List<ResourceAmount> cost = ProductionCost(card, request.count);
            Spend(cost.Where(c => c.type != DurationResource));

            long now = Now();
            card.productionStartTime = now;
            long end = card.productionEndTime = now + cost.Where(c => c.type == DurationResource).Sum(c => c.amount) * 1000L;
            CardStat(card, TroopsInProductionStat, 0).value = request.count;
            Send(new UpdateInventoryState { cardsAdded = { card } });
            EndAt(end, session => session.EndProduction(card, end));
        }

        /// <summary>
        /// A speedup moves the production's end forward (SpedUpEnd); a production that ends by now
        /// is done: the monsters join the card's troops.
        /// </summary>
        void SpeedupMonsterProduction(SpeedupMonsterProduction request)
        {
            Card card = FindCard(request.id);
            Stat producing = CardStat(card, TroopsInProductionStat, 0);
            if (producing.value <= 0)
            {
                throw Refused("Nothing in production");
            }
            long end = card.productionEndTime = SpedUpEnd(card.productionEndTime, request.speedup == null ? InstantCompleteResource : request.speedup.type, request.amount);
            if (end > Now())
            {
                Send(new UpdateInventoryState { cardsAdded = { card } });
            }
            EndAt(end, session => session.EndProduction(card, end));
        }

        /// <summary>
        /// The production ends: the monsters join the card's troops. One cancelled, or moved to
        /// another end since, is left as it is.
        /// </summary>
        void EndProduction(Card card, long endTime)
        {
            Stat producing = CardStat(card, TroopsInProductionStat, 0);
            if (card.productionEndTime == endTime && producing.value > 0)
            {
                CardStat(card, TroopCountStat, 0).value += producing.value;
                producing.value = 0;
                Send(new UpdateInventoryState { cardsAdded = { card } });
            }
        }

        /// <summary>
        /// The production stops and its cost is returned.
        /// </summary>
        void CancelMonsterProduction(CancelMonsterProduction request)
        {
            Card card = FindCard(request.id);
            Stat producing = CardStat(card, TroopsInProductionStat, 0);
            if (producing.value <= 0)
            {
                throw Refused("Nothing in production");
            }
            ChangeResources(ProductionCost(card, (long)producing.value).Where(c => c.type != DurationResource).ToList(), 1);
            producing.value = 0;
            card.productionEndTime = Now();
            Send(new UpdateInventoryState { cardsAdded = { card } });
        }

        /// <summary>
        /// The points move from the card's unspent stat points to the stats named.
        /// </summary>
        void SpendStatPoints(SpendStatPoints request)
        {
            Card card = FindCard(request.cardId);
            MonsterDefinition monster = Definitions().monsters.Find(m => m.uniqueId == card.cardId);
            Stat unspent = CardStat(card, StatPointsStat, 0);
            if (request.stats.Sum(s => s.value) > unspent.value)
            {
                throw Refused("Not enough stat points");
            }
            foreach (Stat spent in request.stats)
            {
                Stat start = monster == null ? null : monster.stat.Find(s => s.type == spent.type);
                CardStat(card, spent.type, start == null ? 0 : start.value).value += spent.value;
                unspent.value -= spent.value;
            }
            Send(new UpdateInventoryState { cardsAdded = { card } });
        }

        /// <summary>
        /// The reset spends its cost, a CardStatsReset token or, when premium, the token's premium
        /// price from its definition; the stats the card's points went into return to its
        /// monster's, and the points to its unspent ones.
        /// </summary>
        void ResetStatPoints(ResetStatPoints request)
        {
            Card card = FindCard(request.cardId);
            Lorsalio.Server.ResourceDefinition token = Definitions().resources.Find(r => r.type == CardStatsResetResource);
            if (request.spendPremium && token == null)
            {
                throw Refused("No premium price of a stat reset");
            }
            Spend(new[] { request.spendPremium ? new ResourceAmount { type = token.premiumCurrency, amount = (long)Math.Round(Math.Pow(token.premiumCostMultiplier, token.premiumCostExponent)) } : new ResourceAmount { type = CardStatsResetResource, amount = 1 } });
            MonsterDefinition monster = Definitions().monsters.Find(m => m.uniqueId == card.cardId);
            Stat unspent = CardStat(card, StatPointsStat, 0);
            foreach (Stat start in monster == null ? new List<Stat>() : monster.stat)
            {
                Stat raised = card.stats.Find(s => s.type == start.type);
                if (raised != null && raised.value > start.value && start.type != TroopCountStat)
                {
                    unspent.value += raised.value - start.value;
                    raised.value = start.value;
                }
            }
            Send(new UpdateInventoryState { cardsAdded = { card } });
        }

        /// <summary>
        /// The commander comes into the inventory, hired.
        /// </summary>
        void HireCommander(HireCommander request)
        {
            if (!Definitions().commanders.Exists(c => c.uniqueId == request.cardId))
            {
                throw Refused("No commander " + request.cardId);
            }
            UpdateInventoryState inventory = State<UpdateInventoryState>();
            Card card = inventory.cardsAdded.Find(c => c.cardType == CommanderCard && c.cardId == request.cardId);
            if (card == null)
            {
                card = new Card { id = NewCityId("card"), cardId = request.cardId, cardType = CommanderCard };
                inventory.cardsAdded.Add(card);
            }
            card.commanderState = HiredCommander;
            Send(new UpdateInventoryState { cardsAdded = { card } });
        }

        /// <summary>
        /// The commander leaves the inventory.
        /// </summary>
        void ReleaseCommander(ReleaseCommander request)
        {
            UpdateInventoryState inventory = State<UpdateInventoryState>();
            Card card = inventory.cardsAdded.Find(c => c.cardType == CommanderCard && c.cardId == request.cardId);
            if (card == null)
            {
                throw Refused("No commander " + request.cardId + " hired");
            }
            inventory.cardsAdded.Remove(card);
            Send(new UpdateInventoryState { cardsRemoved = { card.id } });
        }

        // Items

        /// <summary>
        /// The items are spent and their contents (the data file's resource effects) gained.
        /// </summary>
        void ConsumeResources(RequestConsumeResources request)
        {
            if (!CanAfford(request.resources))
            {
                throw Refused("Not enough items");
            }
            var gained = new List<ResourceAmount>();
            foreach (ResourceAmount item in request.resources)
            {
                ResourceEffectDefinition effect = Definitions().resourceEffects.Find(e => e.type == item.type);
                for (int i = 0; effect != null && i < effect.resourceType.Count; i++)
                {
                    gained.Add(new ResourceAmount { type = effect.resourceType[i], amount = (i < effect.amount.Count ? effect.amount[i] : 0) * item.amount });
                }
            }
            ChangeResources(gained.Concat(request.resources.Select(r => new ResourceAmount { type = r.type, amount = -r.amount })).ToList(), 1);
            var result = new ConsumeResourcesResult();
            result.resources.AddRange(gained);
            Send(result);
        }

        // The hero and the player

        IEnumerable<Player> Players()
        {
            return account.State.OfType<UpdatePlayerData>().SelectMany(m => m.players);
        }

        Player FindPlayer(string playerId)
        {
            Player player = Players().FirstOrDefault(p => p.playerId == playerId);
            if (player == null || player.heroInfo == null)
            {
                throw Refused("No hero of player " + playerId);
            }
            return player;
        }

        void SendPlayers(params Player[] players)
        {
            var update = new UpdatePlayerData();
            update.players.AddRange(players);
            Send(update);
        }

        /// <summary>
        /// Spends the store item's cost, in its currency.
        /// </summary>
        void SpendStoreItem(int type)
        {
            StoreItem item = Definitions().storeItems.Find(i => i.type == type);
            if (item == null)
            {
                throw Refused("No store item " + type);
            }
            Spend(new[] { new ResourceAmount { type = item.currency, amount = item.cost } });
        }

        /// <summary>
        /// Changing an avatar chosen before costs the ChangeHeroAvatar store item.
        /// </summary>
        void SelectAvatar(RequestSelectAvatar request)
        {
            Player me = Me();
            if (me.heroInfo.heroAvatar != 0 && me.heroInfo.heroAvatar != DefaultAvatar && me.heroInfo.heroAvatar != UnknownAvatar)
            {
                SpendStoreItem(ChangeHeroAvatarItem);
            }
            me.heroInfo.heroAvatar = request.avatarId;
            SendPlayers(me);
        }

        /// <summary>
        /// A name chosen before costs a rename token.
        /// </summary>
        void RenameHero(RequestRenameHero request)
        {
            Player me = Me();
            if (me.hasChosenName)
            {
                Spend(new[] { new ResourceAmount { type = HeroRenameTokenResource, amount = 1 } });
            }
            me.name = request.newName;
            me.hasChosenName = true;
            SendPlayers(me);
        }

        void RenameBase(RequestRenameBase request)
        {
            Base named = account.State.OfType<UpdateBaseStates>().SelectMany(m => m.bases).FirstOrDefault(b => b.baseId == request.baseId && b.playerId == account.PlayerId);
            if (named == null)
            {
                throw Refused("No base " + request.baseId);
            }
            named.name = request.name;
            Send(new UpdateBaseStates { bases = { named } });
        }

        /// <summary>
        /// The player's subject's hero goes into the player's prison (captured) or leaves it
        /// (released, sacrificed).
        /// </summary>
        void ChangeCaptive(string playerId, int heroState, bool capture)
        {
            Player me = Me();
            Player subject = FindPlayer(playerId);
            if (!me.heroInfo.subjects.Contains(playerId) || me.heroInfo.captives.Contains(playerId) == capture)
            {
                throw Refused("Player " + playerId + " is not a subject " + (capture ? "out of" : "in") + " the prison");
            }
            if (capture)
            {
                me.heroInfo.captives.Add(playerId);
            }
            else
            {
                me.heroInfo.captives.Remove(playerId);
            }
            subject.heroInfo.heroState = heroState;
            subject.heroInfo.lastStateChange = Now();
            subject.heroInfo.sacrificer = heroState == SacrificedHero ? me.playerId : subject.heroInfo.sacrificer;
            SendPlayers(me, subject);
        }

        /// <summary>
        /// The player's own hero is free again, for the ResurrectHero store item's cost.
        /// </summary>
        void ResurrectHero()
        {
            Player me = Me();
            SpendStoreItem(ResurrectHeroItem);
            me.heroInfo.heroState = FreeHero;
            me.heroInfo.lastStateChange = Now();
            SendPlayers(me);
        }

        /// <summary>
        /// A captive's hero is shown under the name given.
        /// </summary>
        void ShameHero(RequestShameHero request)
        {
            Player captive = FindPlayer(request.playerId);
            if (!Me().heroInfo.captives.Contains(request.playerId))
            {
                throw Refused("Player " + request.playerId + " is no captive");
            }
            captive.overrideName = request.newName;
            captive.lastShameTime = Now();
            SendPlayers(captive);
        }

        /// <summary>
        /// The entrenchment (or shield, which spends one of its items and lasts the item's time) is
        /// set to start at the time given, replacing one of its kind; an emergency one starts now,
        /// in preparation for the data file's preparation time.
        /// </summary>
        void Entrench(int type, long startTime, int resourceType)
        {
            Player me = Me();
            if (resourceType != 0)
            {
                Spend(new[] { new ResourceAmount { type = resourceType, amount = 1 } });
            }
            me.entrenchments.RemoveAll(e => e.type == type);
            var entrenchment = new Entrenchment { type = type, startTime = startTime, resourceType = resourceType, resourceDuration = ItemSeconds(resourceType) * 1000L };
            if (type == EmergencyEntrenchment)
            {
                Settings preparation = Definitions().globalSettings.Find(s => s.type == PreparationSecondsSetting);
                entrenchment.phase = new EntrenchmentPhase { type = PreparationPhase, endTime = startTime + (preparation == null ? 0 : long.Parse(preparation.value)) * 1000L };
            }
            me.entrenchments.Add(entrenchment);
            SendPlayers(me);
        }

        void CancelEntrenchment(params int[] types)
        {
            Player me = Me();
            if (me.entrenchments.RemoveAll(e => types.Contains(e.type)) == 0)
            {
                throw Refused("No entrenchment to cancel");
            }
            SendPlayers(me);
        }
    }
}
