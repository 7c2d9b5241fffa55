/*
 * Keeps the store bundle definitions sent by the server and decides whether the player can pay
 * resource costs. While the component is enabled, bundle updates arrive from
 * GameServer4X._onUpdateStoreBundles and are merged into StoreBundles; removals are applied after
 * the updates, and then _onUpdateStoreBundles fires. TryProcessTransaction and ProcessTransaction
 * check costs with CanAfford and either report success at once or send the player to a
 * cannot-afford dialog or to the gold store. After a store visit, the saved menu snapshot is
 * restored and BoughtGoldCallback checks the costs again one frame later. GetIAPCost reads display
 * prices from a fixed local table.
 */
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
    public class StoreBundleState : ServerStateBase<StoreBundleState>
    {
        public static event Action _onUpdateStoreBundles = delegate { };

        // Hacky IAP bundle costs for placeholders.
        static float[] placeHolderIAPCostsUK = { 0.99f, 3.99f, 7.99f, 14.99f, 39.99f, 79.99f };

        /// <summary>
        /// Keyed by bundle enum. OnStoreBundlesUpdated treats a missing key as returning null.
        /// </summary>
        public DictionaryWithDefault<StoreBundles, StoreBundleDefinition> StoreBundles = new DictionaryWithDefault<StoreBundles, StoreBundleDefinition>(EnumComparers.StoreBundlesComparer);

        /// <summary>
        /// This field is static, so it outlives ResetState and bundle updates; once a bundle is
        /// found for a resource, it stays cached.
        /// </summary>
        static Dictionary<Resources, StoreBundles> purchasableBundlesByResource;

        private void OnEnable()
        {
            GameServer4X._onUpdateStoreBundles += OnStoreBundlesUpdated;
        }

        private void OnDisable()
        {
            GameServer4X._onUpdateStoreBundles -= OnStoreBundlesUpdated;
        }

        protected override void ResetState()
        {
            StoreBundles.Clear();
            _onUpdateStoreBundles();
        }

        public static string GetIAPCost(string productID)
        {
            int index = 0;
            // Ids such as gold_bundle_3 and gold_bundle_3_extras both give index 3. Any other id,
            // or a remainder that does not parse, gives index 0.
            if (productID.StartsWith("gold_bundle_"))
            {
                string s = productID.Replace("gold_bundle_", string.Empty)
                    .Replace("_extras", string.Empty);
                int.TryParse(s, out index);
            }

            // Formats the table entry with two decimal places after a pound sign.
            return string.Format("£{0:0.00}", placeHolderIAPCostsUK[index]);
        }
        
        /// <summary>
        /// The ref parameter lets callers reuse one list: a null list is created, an existing one
        /// is cleared and refilled, and the same list is returned. A bundle is kept if it has no
        /// end time or ends after the current server time.
        /// </summary>
        public List<StoreBundleDefinition> PurchasableStoreBundles(ref List<StoreBundleDefinition> bundles)
        {
            if (bundles == null)
            {
                bundles = new List<StoreBundleDefinition>();
            }
            else
            {
                bundles.Clear();
            }

            foreach (StoreBundleDefinition bundle in StoreBundles.Values)
            {
                if (!bundle.HasEndTime || bundle.EndTime > ServerTime.CurrentTime)
                {
                    bundles.Add(bundle);
                }
            }

            return bundles;
        }

        public void OnStoreBundlesUpdated(UpdateStoreBundles updated)
        {
            for (int i = 0; i < updated.storeBundlesUpdated.Count; i++)
            {
                // A known bundle is refreshed in place and flagged as updated; an unknown id gets
                // a new definition.
                StoreBundleDefinition bundle = StoreBundles[(StoreBundles)updated.storeBundlesUpdated[i].storeBundleId];
                if (bundle != null)
                {
                    bundle.Refresh(updated.storeBundlesUpdated[i]);
                    bundle.NetworkUpdateReceived();
                }
                else
                {
                    StoreBundles[(StoreBundles)updated.storeBundlesUpdated[i].storeBundleId] = new StoreBundleDefinition(updated.storeBundlesUpdated[i]);
                }
            }

            // Removals run after the updates, so a bundle that is both updated and removed in the
            // same message ends up removed.
            for (int i = 0; i < updated.storeBundlesRemoved.Count; i++)
            {
                StoreBundles.Remove((StoreBundles)updated.storeBundlesRemoved[i]);
            }

            _onUpdateStoreBundles();
        }

        /// <summary>
        /// A null or empty collection counts as affordable; the first amount the player cannot
        /// cover makes the result false.
        /// </summary>
        public bool CanAfford(IEnumerable<ResourceAmount> resources)
        {
            if (resources != null)
            {
                foreach (ResourceAmount resource in resources)
                {
                    if (!CanAfford(resource))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public bool CanAfford(ResourceAmount resources)
        {
            if (resources == null) { return true; }

            int amount = PlayerState.me.GetResourceCurrentAmount(
                    resources.Type,
                    0,
                    false);
            // An amount exactly equal to the cost counts as affordable, so holding 50 against a
            // cost of 50 returns true.
            return amount >= resources.Amount;
        }

        public StoreBundles PurchasableBundleByResource(Resources resource)
        {
            if (purchasableBundlesByResource == null)
            {
                purchasableBundlesByResource = new Dictionary<Resources, StoreBundles>();
            }
            // Only the first entry of each bundle's ResourceCost is compared with the resource.
            // When nothing matches, no entry is cached, so the search runs again on the next call.
            if (!purchasableBundlesByResource.ContainsKey(resource))
            {
                foreach (KeyValuePair<StoreBundles, StoreBundleDefinition> storeBundle in StoreBundles)
                {
                    if (storeBundle.Value.ResourceCost.Count > 0 && storeBundle.Value.ResourceCost[0].Type == resource)
                    {
                        purchasableBundlesByResource[resource] = storeBundle.Key;
                        break;
                    }
                }
            }

            if (purchasableBundlesByResource.ContainsKey(resource))
            {
                return purchasableBundlesByResource[resource];
            }

            // Returns enum value 0 when no bundle's first cost uses this resource.
            return 0;
        }

        public void TryProcessTransaction(ResourceAmount costs, Action<bool, bool> onBoughtGold, Action cancelGold = null)
        {
            TryProcessTransaction(new ResourceAmount[] { costs }, onBoughtGold, cancelGold);
        }

        public void TryProcessTransaction(ResourceAmount[] costs, Action<bool, bool> onBoughtGold, Action cancelGold = null)
        {
            if (CanAfford(costs))
            {
                // The second argument is false on this immediate path; BoughtGoldCallback passes
                // true after a visit to the store.
                onBoughtGold.Invoke(true, false);
            }
            else
            {
                GoldFlowDialogParameters parameters = new GoldFlowDialogParameters(costs, onBoughtGold, cancelGold);
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_cannot_afford, parameters));
            }
        }

        /// <summary>
        /// True from the moment the gold store opens until the callback from the restored snapshot
        /// runs.
        /// </summary>
        public bool AwaitingCallback;

        public void ProcessTransaction(IEnumerable<ResourceAmount> costs, Action<bool, bool> onBoughtGold)
        {
            if (CanAfford(costs))
            {
                onBoughtGold.Invoke(true, false);
            }
            else
            {
                // The current menu state is saved before the store opens, so it can be restored
                // after the purchase flow ends.
                MenuSystem.Instance.SaveSnapshot();
                DialogSystem.Instance.CloseAllPages(false);
                AwaitingCallback = true;

                StorePageParameters parameters = new StorePageParameters(StoreBundleItemTypes.Gold, delegate (bool purchaseSuccess)
                {
                    MenuSystem.Instance.RestoreSnapshot(() =>
                    {
                        // The coroutine starts only after the snapshot has been restored, so
                        // onBoughtGold runs with the previous menu back in place.
                        StartCoroutine(BoughtGoldCallback(purchaseSuccess, costs, onBoughtGold));
                        AwaitingCallback = false;
                    });
                });
                MenuSystem.Instance.MoveToPage(
                    new GuiPageData(GuiPageIdentifier.s_menu_gold_store, parameters), false);
            }
        }

        private IEnumerator BoughtGoldCallback(bool purchaseSuccess, IEnumerable<ResourceAmount> costs, Action<bool, bool> onBoughtGold)
        {
            // Waits until the end of the frame. Success then requires both a successful purchase
            // and the player now being able to pay every cost.
            yield return new WaitForEndOfFrame();
            if (onBoughtGold != null)
            {
                bool success = purchaseSuccess && CanAfford(costs);
                onBoughtGold.Invoke(success, true);
            }

            yield return null;
        }
    }
}
