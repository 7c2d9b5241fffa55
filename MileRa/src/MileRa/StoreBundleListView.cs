/*
 * Picks the prefab a dynamic list builds for each store bundle, based on the bundle's type and
 * promotion flag. It also links each built view's end-of-transaction callback to the parent store
 * page. GetPrefabForItem sends the bundle to GetPrefab with the type's regular and promo prefabs,
 * and ProcessView wires each created view.
 */
using UnityEngine;

namespace MileRa
{
    public class StoreBundleListView : DynamicListView<StoreBundleView, StoreBundleDefinition>
    {
        [SerializeField]
        private StoreBundleView goldPrefab;
        [SerializeField]
        private StoreBundleView goldPromoPrefab;
        [SerializeField]
        private StoreBundleView cardPackPrefab;
        [SerializeField]
        private StoreBundleView cardPackPromoPrefab;
        [SerializeField]
        private StoreBundleView resourcePrefab;
        [SerializeField]
        private StoreBundlesPage parentMenu;
        [SerializeField]
        private StoreBundleView resourcePromoPrefab;
        [SerializeField]
        private StoreBundleView buffPrefab;
        [SerializeField]
        private StoreBundleView buffPromoPrefab;

        protected override Object GetPrefabForItem(StoreBundleDefinition item)
        {
            if (item == null)
            {
                return null;
            }

            // The type checks run in this order, so a bundle for which more than one check holds
            // gets the prefab of the first match.
            if (item.IsOfType(StoreBundleItemTypes.Gold))
            {
                return GetPrefab(item, goldPrefab, goldPromoPrefab);
            } else if (item.IsOfType(StoreBundleItemTypes.DrawPack))
            {
                return GetPrefab(item, cardPackPrefab, cardPackPromoPrefab);
            } else if (item.IsOfType(StoreBundleItemTypes.Resource))
            {
                return GetPrefab(item, resourcePrefab, resourcePromoPrefab);
            } else if (item.IsOfType(StoreBundleItemTypes.Buff))
            {
                return GetPrefab(item, buffPrefab, buffPromoPrefab);
            }

            // A bundle of none of these types gets no prefab, and the base implementation is not
            // consulted.
            return null;
        }

        private Object GetPrefab(StoreBundleDefinition item, StoreBundleView regularPrefab, StoreBundleView promoPrefab)
        {
            if (item == null)
            {
                return null;
            }

            // A promoted bundle whose promo prefab is unassigned falls through to the regular
            // prefab.
            if (item.IsPromoted && promoPrefab != null)
            {
                return promoPrefab.gameObject;
            }

            if (regularPrefab != null)
            {
                return regularPrefab.gameObject;
            }

            // The base choice is used only when neither prefab is assigned.
            return base.GetPrefabForItem(item);
        }

        protected override void ProcessView(StoreBundleView view)
        {
            base.ProcessView(view);

            // Without a parent menu, the callback stays as base.ProcessView left it.
            if (parentMenu != null)
            {
                view.OnEndTransactionCallback = parentMenu.TransactionEnded;
            }
        }
    }
}
