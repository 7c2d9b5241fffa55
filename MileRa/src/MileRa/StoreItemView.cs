/*
 * Shows one store entry. Refresh looks up the item's definition, fills images and labels from it,
 * and sets Cost from the definition's cost and Count, so the price follows both the item and the
 * quantity.
 */
using Lorsalio.UI.Binding;

namespace MileRa
{
    public class StoreItemView : ItemView<StoreItems>
    {
        [UnityEngine.SerializeField] private bool chooseStoreItem;
        [UnityEngine.SerializeField] private StoreItems storeItem;

        public readonly Bindable<ResourceAmount> Cost = new Bindable<ResourceAmount>();
        public readonly Bindable<int> Count = new Bindable<int>(1);

        /// <summary>
        /// Write-only hook that sets Count and refreshes at once, so Cost is rebuilt with the new
        /// quantity.
        /// </summary>
        public int CountSetter
        {
            set
            {
                Count.Value = value;
                Refresh();
            }
        }

        public override StoreItems Item
        {
            // With chooseStoreItem ticked, the inspector's storeItem is used instead of any
            // assigned item; the setter still stores into the base.
            get { return chooseStoreItem ? storeItem : base.Item; }
            set { base.Item = value; }
        }

        public override void Refresh()
        {
            base.Refresh();

            StoreItem item = GameDefinitions.StoreItems[Item];
            if (item == null)
            {
                return;
            }

            PopulateImages(item.Images);
            Lorsalio.UI.Binding.BindingUtils.PopulateStrings(Labels, item.Labels);
            Cost.Value = new ResourceAmount(item.Cost, Count.Value);
        }
    }
}
