/*
 * Binds a resource definition's labels, images and flags, then lets ResourceView adjust the labels
 * for the resource type. Nothing past base.Refresh runs without a valid item.
 */
using Lorsalio.UI.Binding;

using static Lorsalio.UI.Binding.BindingUtils;

namespace MileRa
{
    public class ResourceDefinitionView : ItemView<ResourceDefinition>
    {
        public override void Refresh()
        {
            base.Refresh();
            if (!ValidItemSet) { return; }

            BindingUtils.PopulateStrings(Labels, Item.Label);
            PopulateImages(Item.Images);
            BindingUtils.Populate(Flags, Item.Flag);
            ResourceView.ProcessLabels(Labels, Item.Type);
        }
    }
}
