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
