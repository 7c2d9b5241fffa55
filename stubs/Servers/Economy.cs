// Stands in for the game server's answers about the store, cards, synthesis, crafting, equipment, the auction and VIP.
// The store's bundles are the account's UpdateStoreBundles; a bundle priced in real money (a
// product id) is bought only once a test has marked it paid: there is no billing service.
using System;
using System.Collections.Generic;
using System.Linq;
using Lorsalio.Server;

namespace MileRa.StandIn
{
    public partial class GameSession
    {
        static readonly HashSet<string> paidBundles = new HashSet<string>();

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

        /// <summary>
        /// Answers the request when it is one of this group's; false leaves it to the others.
        /// </summary>
        bool Economy(int messageId, object data)
        {
            if (data is RequestStoreBundlePurchase)
            {
                PurchaseBundle((RequestStoreBundlePurchase)data);
            }
            else if (data is RequestResourcePurchase)
            {
                PurchaseResource((RequestResourcePurchase)data);
            }
            else if (data is RequestVipTimeExtension)
            {
                var extension = ((RequestVipTimeExtension)data).extension;
                Lorsalio.Server.VipState vip = UseVipItems(extension.type, extension.amount, out int seconds);
                long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                vip.startDate = vip.startDate == 0 ? now : vip.startDate;
                vip.endDate = Math.Max(now, vip.endDate) + seconds * 1000L;
                vip.isVip = true;
                Send(new UpdateVipState { vipState = vip });
            }
            else if (data is RequestVipXpIncrease)
            {
                var increase = ((RequestVipXpIncrease)data).increase;
                Lorsalio.Server.VipState vip = UseVipItems(increase.type, increase.amount, out int xp);
                vip.xp += xp;
                // A level's xp is what it takes to reach the next level; what is left over carries on.
                VipLevelDefinition level;
                while ((level = State<UpdateGameDefinitions>().vipLevels.Find(l => l.level == vip.xpLevel)) != null && vip.xp >= level.xp
                    && State<UpdateGameDefinitions>().vipLevels.Exists(l => l.level == vip.xpLevel + 1))
                {
                    vip.xp -= level.xp;
                    vip.xpLevel++;
                    vip.rewardLevelAvailable = vip.xpLevel;
                    vip.isNewLevel = true;
                }
                Send(new UpdateVipState { vipState = vip });
            }
            else if (data is RequestVipRewardsCollect)
            {
                Lorsalio.Server.VipState vip = Vip();
                int upTo = Math.Min(((RequestVipRewardsCollect)data).upToLevel, vip.rewardLevelAvailable);
                var rewards = State<UpdateGameDefinitions>().vipLevels.Where(l => l.level > vip.rewardLevelCollected && l.level <= upTo).SelectMany(l => l.rewards);
                ChangeResources(rewards.Select(r => new ResourceAmount { type = r.resourceType, amount = r.delta }), 1);
                vip.rewardLevelCollected = Math.Max(vip.rewardLevelCollected, upTo);
                vip.isNewLevel = false;
                Send(new UpdateVipState { vipState = vip });
            }
            else
            {
                return false;
            }
            return true;
        }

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
                if (index < 0 || request.quantity < 1)
                {
                    throw new AckStatusException((int)StatusCode.InvalidRequest, "Not a cost of bundle " + bundle.storeBundleId);
                }
                int price = index < bundle.discountCost.Count ? bundle.discountCost[index] : bundle.resourceCost[index];
                Spend(new[] { new ResourceAmount { type = spend.type, amount = (long)price * request.quantity } });
            }

            var gained = new List<ResourceAmount>();
            for (int i = 0; i < bundle.content.Count; i++)
            {
                if (IsResource(bundle.content[i]))
                {
                    gained.Add(new ResourceAmount { type = bundle.content[i], amount = (long)bundle.quantity[i] * Math.Max(1, request.quantity) });
                }
            }
            ChangeResources(gained, 1);
            result.resources.AddRange(gained);
            Send(result);
        }

        /// <summary>
        /// Buys the resource for its definition's premium price.
        /// </summary>
        void PurchaseResource(RequestResourcePurchase request)
        {
            Lorsalio.Server.ResourceDefinition resource = State<UpdateGameDefinitions>().resources.Find(r => r.type == request.resourceType);
            if (resource == null || request.quantity < 1)
            {
                throw new AckStatusException((int)StatusCode.InvalidRequest, "No resource " + request.resourceType);
            }
            long price = (long)Math.Round(Math.Pow(request.quantity * resource.premiumCostMultiplier, resource.premiumCostExponent));
            Spend(new[] { new ResourceAmount { type = resource.premiumCurrency, amount = price } });
            ChangeResources(new[] { new ResourceAmount { type = resource.type, amount = request.quantity } }, 1);
        }

        /// <summary>
        /// Spends the VIP items; their effect (time in seconds or xp) comes out as the total.
        /// </summary>
        Lorsalio.Server.VipState UseVipItems(int type, int count, out int total)
        {
            ResourceEffectDefinition effect = State<UpdateGameDefinitions>().resourceEffects.Find(e => e.type == type);
            if (effect == null || count < 1)
            {
                throw new AckStatusException((int)StatusCode.InvalidRequest, "No VIP item " + type);
            }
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
            Lorsalio.Server.Player me = State<UpdatePlayerData>().players.Find(p => p.isMe);
            return me.vipState = me.vipState ?? new Lorsalio.Server.VipState { xpLevel = 1 };
        }

        StoreBundleDefinition Bundle(int storeBundleId)
        {
            StoreBundleDefinition bundle = State<UpdateStoreBundles>().storeBundlesUpdated.Find(b => b.storeBundleId == storeBundleId);
            if (bundle == null)
            {
                throw new AckStatusException((int)StatusCode.InvalidRequest, "No store bundle " + storeBundleId);
            }
            return bundle;
        }

        bool IsResource(int type)
        {
            return State<UpdateGameDefinitions>().resources.Any(r => r.type == type);
        }
    }
}
