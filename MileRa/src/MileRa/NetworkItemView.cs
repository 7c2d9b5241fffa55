/*
 * Extends an item view for network items so it refreshes whenever the item's NetworkBusy signal
 * fires, and copies that busy flag into its own bindable. The Item setter moves the Refresh
 * listener from the old item to the new one. OnEnable and OnDisable add and remove the listener
 * for whichever item is current.
 */
using Lorsalio.UI.Binding;

namespace MileRa
{
    public abstract class NetworkItemView<T> : ItemView<T> where T : NetworkItem
    {
        public readonly Bindable<bool> NetworkBusy = new Bindable<bool>();

        public override T Item
        {
            get => ItemBinding.Value;
            set
            {
                T old = ItemBinding.Value;
                // Assigning the same item again does nothing, so no second listener is added.
                if (old != value)
                {
                    if (old != null)
                    {
                        old.NetworkBusy.RemoveListener(Refresh);
                    }
                    ItemBinding.Value = value;
                    if (value != null)
                    {
                        value.NetworkBusy.AddListener(Refresh);
                    }
                }
            }
        }

        protected override void OnEnable()
        {
            // If new item added before OnEnable is called, we need to bind here.
            if (Item != null)
            {
                Item.NetworkBusy.AddListener(Refresh);
            }

            base.OnEnable();
        }

        protected override void OnDisable()
        {
            if (Item != null)
            {
                Item.NetworkBusy.RemoveListener(Refresh);
            }

            base.OnDisable();
        }

        public override void Refresh()
        {
            base.Refresh();

            NetworkBusy.Value = Item != null ? Item.NetworkBusy : false;
        }

        /// <summary>
        /// Does nothing here; an overriding class supplies the work.
        /// </summary>
        public virtual void RefreshImmediate()
        {

        }
    }
}
