// Stands in for the game server's answers about the store, cards, synthesis, crafting, equipment, the auction and VIP.
// The store's bundles are the account's UpdateStoreBundles; a bundle priced in real money (a
// product id) is bought only once a test has marked it paid: there is no billing service. The
// data file's "economy" part holds what no login message carries: the cards of each card pack
// (its deck preview; a draw gives them in order), the skills' activation chances and the
// auctions other sellers have put up.
// The stand-in rolls no dice: a synthesis succeeds only when its chance is certain, and a
// crafting job gives its recipe's first output at the lowest level the recipe level can give.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Lorsalio.Server;

namespace MileRa.StandIn
{
    /// <summary>
    /// The data file's "economy" part.
    /// </summary>
    public class EconomyPart
    {
        public List<SkillChance> SkillChances { get; } = new List<SkillChance>();
        public List<CardBundlePreview> CardPacks { get; } = new List<CardBundlePreview>();
        public List<Listing> Auctions { get; } = new List<Listing>();
    }

    /// <summary>
    /// A skill's activation chance (percent) at each of its levels, the first at level 1.
    /// </summary>
    public class SkillChance
    {
        public int Skill { get; set; }
        public List<int> Chances { get; } = new List<int>();
    }

    /// <summary>
    /// A card put up for auction: its seller, the card, the auction the players see and each
    /// bidder's bid.
    /// </summary>
    public class Listing
    {
        public string Seller { get; set; }
        public Card Card { get; set; }
        public int Reserve { get; set; }
        public Auction Auction { get; set; }
        public Dictionary<string, int> Bids { get; } = new Dictionary<string, int>();
    }

    public partial class GameSession
    {
        const int MonsterCard = -454768879;       // CardTypes.Monster
        const int LevelStat = -1841172132;        // Stats.Level
        const int ChanceStat = 725353309;         // Stats.Chance
        const int PremiumChanceStat = -902794652; // Stats.PremiumChance
        const int SoulsResource = 1103108494;     // Resources.Souls
        const int SilverResource = 542908450;     // Resources.Silver
        const int AuctionResultsPerPage = -2007887871, AuctionBidDurationSeconds = 1765574615;       // GlobalSettings
        const int AcquireChanceStandard = -2113085500, AcquireChancePremium = -1345209265;            // GlobalSettings
        const int FusionNumberRequired = 2107221820;                                                 // GlobalSettings.CraftingMaterialFusionNumberRequired
        const int SynthesisFailedRetry = 2, SynthesisFailedNoRetry = 1;                              // SynthesisResult
        static readonly int[] SynthesisCosts = { -431897160, 685815341, -858879385, 1457068481, -1600555993, -441984221 }; // StoreItems Acquire/Enhance Soft, Premium, Retry

        static readonly HashSet<string> paidBundles = new HashSet<string>();
        static readonly ConditionalWeakTable<StandInServers, EconomyPart> markets = new ConditionalWeakTable<StandInServers, EconomyPart>();
        static readonly ConditionalWeakTable<Account, List<ResourceAmount>> craftingJobs = new ConditionalWeakTable<Account, List<ResourceAmount>>();

        /// <summary>
        /// Marks one purchase of the real-money bundle paid for the player; only tests call this.
        /// </summary>
        public static void MarkPaid(string playerId, int storeBundleId)
        {
            lock (paidBundles) paidBundles.Add(playerId + "/" + storeBundleId);
        }

        static bool TakePayment(string playerId, int storeBundleId)
        {
            lock (paidBundles) return paidBundles.Remove(playerId + "/" + storeBundleId);
        }

        EconomyPart Market
        {
            get
            {
                return markets.GetValue(Servers, servers =>
                {
                    EconomyPart market = servers.Data.Part<EconomyPart>("economy", "", "");
                    foreach (Listing listing in market.Auctions)
                    {
                        listing.Auction = NewAuction(listing.Card, listing.Reserve);
                    }
                    return market;
                });
            }
        }

        /// <summary>
        /// Answers the request when it is one of this group's; false leaves it to the others.
        /// </summary>
        bool Economy(int messageId, object data)
        {
            switch (data)
            {
                case RequestStoreBundlePurchase request: PurchaseBundle(request); return true;
                case RequestResourcePurchase request: PurchaseResource(request); return true;
                case RequestVipTimeExtension request: ExtendVip(request.extension); return true;
                case RequestVipXpIncrease request: IncreaseVipXp(request.increase); return true;
                case RequestVipRewardsCollect request: CollectVipRewards(request.upToLevel); return true;
                case RequestInventory _: Send(Inventory(State<UpdateInventoryState>().cardsAdded, new string[0])); return true;
                case RequestCardBundlePreview request: Send(CardPack(request.storeBundleId)); return true;
                case FavouriteCard request: FindCard(request.inventoryId).favourite = request.addToFavourites; return true;
                case DiscardCards request: DiscardCards(request.inventoryIds); return true;
                case CalculateStartingStats request: Send(StartingStats(FindCard(request.cardId))); return true;
                case Synthesis request: Synthesise(request); return true;
                case StartCrafting request: StartCrafting(request); return true;
                case SpeedupCrafting request: SpeedupCrafting(request); return true;
                case CancelCrafting _: CancelCrafting(); return true;
                case CraftingFuseMaterialsRequest request: FuseMaterials(request); return true;
                case ModifyEquipment request: ModifyEquipment(request); return true;
                case RequestAuctionSearch request: SearchAuctions(request); return true;
                case RequestAuctionAdd request: AddAuction(request); return true;
                case RequestAuctionBid request: Bid(request); return true;
                case RequestAuctionBuyout request: Buyout(request.auctionId); return true;
                case RequestAuctionRemove request: RemoveAuction(request.auctionId); return true;
            }
            return false;
        }

        // The store

        /// <summary>
        /// Spends the cost the request names (one of the bundle's, times the quantity) and gives
        /// the bundle's contents; a real-money bundle needs its payment instead.
        /// </summary>
        void PurchaseBundle(RequestStoreBundlePurchase request)
        {
            StoreBundleDefinition bundle = Bundle(request.storeBundleId);
            var result = new StoreBundlePurchaseResult { storeBundleId = request.storeBundleId, success = true };
            if (!string.IsNullOrEmpty(bundle.productId))
            {
                if (!request.spendHardCurrency || !TakePayment(Account.PlayerId, bundle.storeBundleId))
                {
                    result.success = false;
                    result.failureReason = new OptionallyLocalisedString { content = "The payment for " + bundle.productId + " was not received." };
                    Send(result);
                    return;
                }
            }
            else
            {
                ResourceAmount spend = request.spendResources.FirstOrDefault();
                int index = spend == null ? -1 : bundle.resource.IndexOf(spend.type);
                Refuse(index < 0 || request.quantity < 1, "Not a cost of bundle " + bundle.storeBundleId);
                int price = index < bundle.discountCost.Count ? bundle.discountCost[index] : bundle.resourceCost[index];
                Spend(new[] { new ResourceAmount { type = spend.type, amount = (long)price * request.quantity } });
            }

            var gained = new List<ResourceAmount>();
            var drawn = new List<Card>();
            for (int i = 0; i < bundle.content.Count; i++)
            {
                long count = (long)bundle.quantity[i] * Math.Max(1, request.quantity);
                if (IsResource(bundle.content[i]))
                {
                    gained.Add(new ResourceAmount { type = bundle.content[i], amount = count });
                }
                else
                {
                    // A monster comes itself; a draw pack gives its pack's cards.
                    List<int> cards = Definitions().monsters.Exists(m => m.uniqueId == bundle.content[i]) ? new List<int> { bundle.content[i] } : CardPack(bundle.storeBundleId).cardIds;
                    for (int drawnCard = 0; drawnCard < count && cards.Count > 0; drawnCard++)
                    {
                        drawn.Add(NewCard(cards[drawnCard % cards.Count]));
                    }
                }
            }
            ChangeResources(gained, 1);
            if (drawn.Count > 0)
            {
                State<UpdateInventoryState>().cardsAdded.AddRange(drawn);
                Send(Inventory(drawn, new string[0]));
            }
            result.resources.AddRange(gained);
            result.cardIds.AddRange(drawn.Select(c => c.id));
            Send(result);
        }

        /// <summary>
        /// Buys the resource for its definition's premium price.
        /// </summary>
        void PurchaseResource(RequestResourcePurchase request)
        {
            Lorsalio.Server.ResourceDefinition resource = Definitions().resources.Find(r => r.type == request.resourceType);
            Refuse(resource == null || request.quantity < 1, "No resource " + request.resourceType);
            long price = (long)Math.Round(Math.Pow(request.quantity * resource.premiumCostMultiplier, resource.premiumCostExponent));
            Spend(new[] { new ResourceAmount { type = resource.premiumCurrency, amount = price } });
            ChangeResources(new[] { new ResourceAmount { type = resource.type, amount = request.quantity } }, 1);
        }

        StoreBundleDefinition Bundle(int storeBundleId)
        {
            StoreBundleDefinition bundle = State<UpdateStoreBundles>().storeBundlesUpdated.Find(b => b.storeBundleId == storeBundleId);
            Refuse(bundle == null, "No store bundle " + storeBundleId);
            return bundle;
        }

        bool IsResource(int type)
        {
            return Definitions().resources.Any(r => r.type == type);
        }

        // VIP

        const int VipLevelUpInterstitial = -1645691413; // InterstitialTypes.VIPLevelUp

        void ExtendVip(VipTimeExtension extension)
        {
            Lorsalio.Server.VipState vip = UseVipItems(extension.type, extension.amount, out int seconds);
            vip.startDate = vip.startDate == 0 ? Now() : vip.startDate;
            vip.endDate = Math.Max(Now(), vip.endDate) + seconds * 1000L;
            vip.isVip = true;
            Send(new UpdateVipState { vipState = vip });
        }

        /// <summary>
        /// A level's xp is what it takes to reach the next level; what is left over carries on.
        /// A level gained comes with a VIPLevelUp interstitial from the old level to the new one.
        /// </summary>
        void IncreaseVipXp(VipXpIncrease increase)
        {
            Lorsalio.Server.VipState vip = UseVipItems(increase.type, increase.amount, out int xp);
            int oldLevel = vip.xpLevel;
            vip.xp += xp;
            VipLevelDefinition level;
            while ((level = Definitions().vipLevels.Find(l => l.level == vip.xpLevel)) != null && vip.xp >= level.xp
                && Definitions().vipLevels.Exists(l => l.level == vip.xpLevel + 1))
            {
                vip.xp -= level.xp;
                vip.xpLevel++;
                vip.rewardLevelAvailable = vip.xpLevel;
                vip.isNewLevel = true;
            }
            Send(new UpdateVipState { vipState = vip });
            if (vip.xpLevel > oldLevel)
            {
                var levelUp = new Interstitial { id = "interstitial-vip-" + vip.xpLevel, type = VipLevelUpInterstitial, vipLevelUpData = new VIPLevelUpInterstitialData { newLevel = vip.xpLevel, oldLevel = oldLevel } };
                State<UpdateInterstitialState>().added.Add(levelUp);
                Send(new UpdateInterstitialState { added = { levelUp } });
            }
        }

        void CollectVipRewards(int upToLevel)
        {
            Lorsalio.Server.VipState vip = Vip();
            int upTo = Math.Min(upToLevel, vip.rewardLevelAvailable);
            var rewards = Definitions().vipLevels.Where(l => l.level > vip.rewardLevelCollected && l.level <= upTo).SelectMany(l => l.rewards);
            ChangeResources(rewards.Select(r => new ResourceAmount { type = r.resourceType, amount = r.delta }), 1);
            vip.rewardLevelCollected = Math.Max(vip.rewardLevelCollected, upTo);
            vip.isNewLevel = false;
            Send(new UpdateVipState { vipState = vip });
        }

        /// <summary>
        /// Spends the VIP items; their effect (time in seconds or xp) comes out as the total.
        /// </summary>
        Lorsalio.Server.VipState UseVipItems(int type, int count, out int total)
        {
            ResourceEffectDefinition effect = Definitions().resourceEffects.Find(e => e.type == type);
            Refuse(effect == null || count < 1, "No VIP item " + type);
            Spend(new[] { new ResourceAmount { type = type, amount = count } });
            total = effect.amount[0] * count;
            Lorsalio.Server.VipState vip = Vip();
            vip.isNewLevel = false;
            return vip;
        }

        /// <summary>
        /// The player's VIP state, which its own player data carries.
        /// </summary>
        Lorsalio.Server.VipState Vip()
        {
            return Me().vipState = Me().vipState ?? new Lorsalio.Server.VipState { xpLevel = 1 };
        }

        // Cards and synthesis

        CardBundlePreview CardPack(int storeBundleId)
        {
            CardBundlePreview pack = Market.CardPacks.Find(p => p.storeBundleId == storeBundleId);
            Refuse(pack == null, "No card pack " + storeBundleId);
            return pack;
        }

        static UpdateInventoryState Inventory(IEnumerable<Card> added, IEnumerable<string> removed)
        {
            var update = new UpdateInventoryState();
            update.cardsAdded.AddRange(added);
            update.cardsRemoved.AddRange(removed);
            return update;
        }

        static Card NewCard(int monster)
        {
            return new Card { id = "card-" + Guid.NewGuid().ToString("N").Substring(0, 12), cardId = monster, cardType = MonsterCard, stats = { new Stat { type = LevelStat, value = 1 } } };
        }

        /// <summary>
        /// The cards leave the inventory; each gives its rarity's discard value in souls.
        /// </summary>
        void DiscardCards(IEnumerable<string> inventoryIds)
        {
            List<Card> cards = inventoryIds.Select(FindCard).ToList();
            RemoveCards(cards);
            ChangeResources(new[] { new ResourceAmount { type = SoulsResource, amount = cards.Sum(c => CardRarity(c).discardValue) } }, 1);
        }

        void RemoveCards(List<Card> cards)
        {
            State<UpdateInventoryState>().cardsAdded.RemoveAll(cards.Contains);
            Send(Inventory(new Card[0], cards.Select(c => c.id)));
        }

        Rarity CardRarity(Card card)
        {
            MonsterDefinition monster = Definitions().monsters.Find(m => m.uniqueId == card.cardId);
            return Definitions().rarities.Find(r => monster != null && r.rarity == monster.rarity) ?? new Rarity();
        }

        /// <summary>
        /// The card's monster's stats with the card's own over them, and each skill's activation
        /// chance at its level and the next (the data's skill chances).
        /// </summary>
        CalculateStartingStatsResponse StartingStats(Card card)
        {
            MonsterDefinition monster = Definitions().monsters.Find(m => m.uniqueId == card.cardId);
            var stats = (monster == null ? new List<Stat>() : monster.stat).Where(s => !card.stats.Exists(c => c.type == s.type)).Concat(card.stats).ToList();
            var response = new CalculateStartingStatsResponse { cardId = card.id, statPoints = (int)CardStat(card, StatPointsStat, 0).value };
            response.baseValues.AddRange(stats);
            response.totalValues.AddRange(stats);
            foreach (Skill skill in card.skills)
            {
                Entity entity = FindEntity(skill.id);
                List<int> chances = (Market.SkillChances.Find(c => c.Skill == entity.type) ?? new SkillChance()).Chances;
                Func<int, int> chance = level => chances.Count == 0 ? 0 : chances[Math.Min(Math.Max(level, 1), chances.Count) - 1];
                response.skillInfo.Add(new SkillInfo
                {
                    level = entity.level, nameCrc = entity.type, databaseId = entity.id, baseChance = chance(1), chance = chance(entity.level),
                    nextLevelChance = chance(entity.level + 1), maxChance = chance(chances.Count)
                });
            }
            return response;
        }

        /// <summary>
        /// The synthesis costs its store item's price times the rarity's multiplier. Its chance is
        /// the rarity's (premium or not), or the acquire setting, raised by each retry; only a
        /// certain chance succeeds: the skill (enhanced) goes up a level or (acquired) joins the
        /// card, and the sacrifice goes for its souls. A failure may be retried once.
        /// </summary>
        void Synthesise(Synthesis request)
        {
            Card card = FindCard(request.enhanceCardId), sacrifice = FindCard(request.sacrificeCardId);
            Rarity rarity = CardRarity(card);
            Entity skill = request.acquire ? FindEntity(sacrifice.skills.First().id) : FindEntity(request.skillId);
            bool retry = request.retryAttempt > 0;
            int costItem = SynthesisCosts[(request.acquire ? 0 : 3) + (retry ? 2 : request.spendPremium ? 1 : 0)];
            float multiplier = request.acquire ? rarity.acquireCostMultiplier : rarity.enhanceCostMultiplier.ElementAtOrDefault(skill.level);
            StoreItem price = Definitions().storeItems.Find(s => s.type == costItem);
            Refuse(price == null, "No price for synthesis");
            Spend(new[] { new ResourceAmount { type = price.currency, amount = (long)Math.Ceiling(price.cost * multiplier) } });

            float chance = request.acquire ? GlobalSetting(request.spendPremium ? AcquireChancePremium : AcquireChanceStandard)
                : rarity.stat.Where(s => s.type == (request.spendPremium ? PremiumChanceStat : ChanceStat)).Select(s => s.value).FirstOrDefault();
            for (int i = 0; i < request.retryAttempt && chance < 1; i++)
            {
                chance += (1 - chance) * rarity.retryBoost;
            }
            var result = new SynthesisResult { destinationCardId = card.id, sourceCardId = sacrifice.id, skillId = skill.id };
            if (chance >= 1)
            {
                if (request.acquire)
                {
                    card.skills.Add(new Skill { id = skill.id, activeSlot = card.skills.Count + 1 });
                    Send(new UpdateInventoryState { cardsAdded = { card } });
                }
                else
                {
                    skill.level++;
                    Send(new UpdateEntityState { entities = { skill } });
                }
                DiscardCards(new[] { sacrifice.id });
            }
            else
            {
                result.result = retry ? SynthesisFailedNoRetry : SynthesisFailedRetry;
            }
            Send(result);
        }

        // Crafting and equipment

        /// <summary>
        /// The recipe and materials are spent and the job runs for the recipe's duration; only one
        /// job runs at a time.
        /// </summary>
        void StartCrafting(StartCrafting request)
        {
            Refuse(Me().craftingState != null && Me().craftingState.currentJob != null && Me().craftingState.endDate > Now(), "Already crafting");
            CraftingRecipeDefinition recipe = Definitions().craftingRecipes.Find(r => r.resourceType == request.recipe.type);
            Refuse(recipe == null, "No recipe " + request.recipe.type);
            var spent = new List<ResourceAmount> { new ResourceAmount { type = request.recipe.type, amount = 1, level = request.recipe.level } };
            spent.AddRange(request.materials.Select(m => new ResourceAmount { type = m.type, amount = 1, level = m.level }));
            ChangeLevelled(spent, -1);
            craftingJobs.AddOrUpdate(Account, spent);
            long now = Now();
            Lorsalio.Server.CraftingState job = Me().craftingState = new Lorsalio.Server.CraftingState { currentJob = spent[0], startDate = now, endDate = now + recipe.duration * 1000L, duration = recipe.duration };
            Send(job);
            EndAt(job.endDate, session => session.EndCrafting(job));
        }

        /// <summary>
        /// A speedup moves the job's end forward (City.cs's SpedUpEnd; one item when the request
        /// names no amount); a job that ends by now is done: the recipe's first output comes as
        /// new equipment.
        /// </summary>
        void SpeedupCrafting(SpeedupCrafting request)
        {
            Lorsalio.Server.CraftingState job = Me().craftingState;
            Refuse(job == null || job.currentJob == null, "Nothing to speed up");
            Lorsalio.Server.CraftingState sped = Me().craftingState = new Lorsalio.Server.CraftingState { currentJob = job.currentJob, startDate = job.startDate, endDate = SpedUpEnd(job.endDate, request.speedupType, Math.Max(1, request.amount)), duration = job.duration };
            if (sped.endDate > Now())
            {
                Send(sped);
            }
            EndAt(sped.endDate, session => session.EndCrafting(sped));
        }

        /// <summary>
        /// The job ends: the recipe's first output comes as new equipment. One cancelled or sped
        /// up since is left as it is.
        /// </summary>
        void EndCrafting(Lorsalio.Server.CraftingState job)
        {
            if (Me().craftingState != job)
            {
                return;
            }
            CraftingRecipeDefinition recipe = Definitions().craftingRecipes.Find(r => r.resourceType == job.currentJob.type);
            CraftingRecipeLevelDefinition level = Definitions().craftingRecipeLevels.Find(l => l.level == job.currentJob.level);
            int outputLevel = level == null ? 1 : level.outputChance.FindIndex(c => c > 0) + 1;
            var made = new HeroEquipment { equipmentId = "equipment-" + Guid.NewGuid().ToString("N").Substring(0, 12), type = recipe.output[0], level = Math.Max(1, outputLevel) };
            State<UpdateEquipmentState>().equipmentAdded.Add(made);
            Send(new UpdateEquipmentState { equipmentAdded = { made } });
            Send(Me().craftingState);
            Send(new CraftingResult { newItems = { new ResourceAmount { type = made.type, amount = 1, level = made.level } }, uniqueIds = { made.equipmentId } });
        }

        /// <summary>
        /// The job stops and its recipe and materials come back.
        /// </summary>
        void CancelCrafting()
        {
            Lorsalio.Server.CraftingState job = Me().craftingState;
            Refuse(job == null || job.currentJob == null || job.endDate <= Now(), "Nothing to cancel");
            ChangeLevelled(craftingJobs.TryGetValue(Account, out List<ResourceAmount> spent) ? spent : new List<ResourceAmount> { job.currentJob }, 1);
            Me().craftingState = new Lorsalio.Server.CraftingState { currentJob = job.currentJob, startDate = job.startDate, endDate = Now(), duration = job.duration };
            Send(Me().craftingState);
        }

        /// <summary>
        /// Each fusion turns the setting's number of materials of the level below into one of the
        /// level asked for.
        /// </summary>
        void FuseMaterials(CraftingFuseMaterialsRequest request)
        {
            int required = (int)GlobalSetting(FusionNumberRequired);
            Refuse(request.level < 2 || request.amount < 1, "Nothing to fuse");
            ChangeLevelled(new[] { new ResourceAmount { type = request.type, level = request.level - 1, amount = (long)required * request.amount } }, -1);
            ChangeLevelled(new[] { new ResourceAmount { type = request.type, level = request.level, amount = request.amount } }, 1);
            Send(new CraftingFuseMaterialsResponse { numberGained = request.amount });
        }

        /// <summary>
        /// Adds each amount at its level (negative to spend, refused when a level holds too few)
        /// and sends the resources.
        /// </summary>
        void ChangeLevelled(IEnumerable<ResourceAmount> amounts, int sign)
        {
            UpdatePlayerResources resources = State<UpdatePlayerResources>();
            foreach (ResourceAmount amount in amounts)
            {
                Lorsalio.Server.ResourceInventoryInfo held = resources.resources.Find(r => r.type == amount.type);
                Refuse(held == null || amount.level < 1 || held.levels.Count < amount.level && sign < 0, "No level " + amount.level + " of " + amount.type);
                while (held.levels.Count < amount.level)
                {
                    held.levels.Add(0);
                }
                Refuse(held.levels[amount.level - 1] + sign * amount.amount < 0, "Not enough of " + amount.type);
                held.levels[amount.level - 1] += (int)(sign * amount.amount);
                held.amount += (int)(sign * amount.amount);
            }
            Send(resources);
        }

        /// <summary>
        /// The equipment goes into the slot, or the slot is emptied when the request names none.
        /// </summary>
        void ModifyEquipment(ModifyEquipment request)
        {
            Refuse(!string.IsNullOrEmpty(request.equipmentId) && !State<UpdateEquipmentState>().equipmentAdded.Exists(e => e.equipmentId == request.equipmentId), "No equipment " + request.equipmentId);
            List<EquippedHeroEquipment> equipped = State<UpdateEquippedState>().equippedItems;
            equipped.RemoveAll(e => e.slot == request.slot || e.equipmentId == request.equipmentId);
            var changed = new EquippedHeroEquipment { equipmentId = request.equipmentId ?? "", slot = request.slot };
            if (!string.IsNullOrEmpty(request.equipmentId))
            {
                equipped.Add(changed);
            }
            Send(new UpdateEquippedState { equippedItems = { changed } });
        }

        // The auction

        Auction NewAuction(Card card, int reserve)
        {
            var auction = new Auction
            {
                id = "auction-" + Guid.NewGuid().ToString("N").Substring(0, 12), reserve = reserve, startTime = Now(), endTime = Now() + (long)GlobalSetting(AuctionBidDurationSeconds) * 1000,
                cardId = card.cardId, cardLevel = (int)CardStat(card, LevelStat, 1).value,
            };
            auction.skills.AddRange(card.skills.Select(s => State<UpdateEntityState>().entities.Find(e => e.id == s.id)).Where(e => e != null).Select(e => new BattleSkill { type = e.type, level = e.level }));
            return auction;
        }

        Listing FindListing(string auctionId)
        {
            Listing listing = Market.Auctions.Find(l => l.Auction.id == auctionId);
            Refuse(listing == null, "No auction " + auctionId);
            return listing;
        }

        /// <summary>
        /// The auctions the request asks for (all, the player's own or those it bid on, of the
        /// monsters, rarity and race it names), a page of the setting's size.
        /// </summary>
        void SearchAuctions(RequestAuctionSearch request)
        {
            int perPage = Math.Max(1, (int)GlobalSetting(AuctionResultsPerPage));
            var found = Market.Auctions.Where(l => (!request.playersListings || l.Seller == Account.PlayerId) && (!request.playersBids || l.Bids.ContainsKey(Account.PlayerId)))
                .Where(l => request.monsterTypeFilters.Count == 0 || request.monsterTypeFilters.Contains(l.Card.cardId))
                .Where(l => request.rarityFilter == 0 || Definitions().monsters.Exists(m => m.uniqueId == l.Card.cardId && m.rarity == request.rarityFilter))
                .Where(l => request.raceFilter == 0 || Definitions().monsters.Exists(m => m.uniqueId == l.Card.cardId && m.type == request.raceFilter)).ToList();
            var result = new AuctionResult { pageTotal = (found.Count + perPage - 1) / perPage };
            foreach (Listing listing in found.Skip(request.page * perPage).Take(perPage))
            {
                listing.Auction.bids = listing.Bids.Count;
                listing.Auction.playerBid = listing.Bids.TryGetValue(Account.PlayerId, out int bid) ? bid : 0;
                result.auctions.Add(listing.Auction);
            }
            Send(result);
        }

        /// <summary>
        /// The card leaves the inventory for the auction house.
        /// </summary>
        void AddAuction(RequestAuctionAdd request)
        {
            Card card = FindCard(request.cardId);
            Refuse(request.reserve < 1, "No reserve");
            RemoveCards(new List<Card> { card });
            Market.Auctions.Add(new Listing { Seller = Account.PlayerId, Card = card, Reserve = request.reserve, Auction = NewAuction(card, request.reserve) });
        }

        /// <summary>
        /// The player's bid on another's auction is recorded; it has to reach the reserve.
        /// </summary>
        void Bid(RequestAuctionBid request)
        {
            Listing listing = FindListing(request.auctionId);
            Refuse(listing.Seller == Account.PlayerId || request.bid < listing.Reserve, "Bid refused");
            Refuse(!CanAfford(new[] { new ResourceAmount { type = SilverResource, amount = request.bid } }), "Cannot afford the bid");
            listing.Bids[Account.PlayerId] = request.bid;
        }

        /// <summary>
        /// The buyer pays the reserve in silver to the seller and takes the card.
        /// </summary>
        void Buyout(string auctionId)
        {
            Listing listing = FindListing(auctionId);
            Refuse(listing.Seller == Account.PlayerId, "Own auction");
            Spend(new[] { new ResourceAmount { type = SilverResource, amount = listing.Reserve } });
            Market.Auctions.Remove(listing);
            State<UpdateInventoryState>().cardsAdded.Add(listing.Card);
            Send(new UpdateInventoryState { cardsAdded = { listing.Card } });
            Account seller = Servers.Players.Find(p => p.PlayerId == listing.Seller);
            if (seller != null)
            {
                UpdatePlayerResources resources = (UpdatePlayerResources)seller.State.Find(m => m is UpdatePlayerResources);
                Lorsalio.Server.ResourceInventoryInfo silver = resources.resources.Find(r => r.type == SilverResource);
                if (silver == null)
                {
                    resources.resources.Add(silver = new Lorsalio.Server.ResourceInventoryInfo { type = SilverResource });
                }
                silver.amount += listing.Reserve;
                SendTo(seller, resources);
            }
        }

        /// <summary>
        /// The seller takes the auction down and the card back.
        /// </summary>
        void RemoveAuction(string auctionId)
        {
            Listing listing = FindListing(auctionId);
            Refuse(listing.Seller != Account.PlayerId, "Not the seller");
            Market.Auctions.Remove(listing);
            State<UpdateInventoryState>().cardsAdded.Add(listing.Card);
            Send(new UpdateInventoryState { cardsAdded = { listing.Card } });
        }
    }
}
