/*
 * Binds the list of resource amounts from ResourceListDialogParameters on show. A null or
 * different parameter type leaves the list from the previous show in place.
 */
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

namespace MileRa
{
    // Passes a list of resources to the resource list dialog.
    public class ResourceListDialogParameters :GuiPageParameters
    {
        public List<ResourceAmount> Resources;

    }

    public class ResourceListDialog : GuiPageContent
    {
        public readonly Bindable<List<ResourceAmount>> ResourceList = new Bindable<List<ResourceAmount>>();
        public override void OnShow(GuiPageParameters parameters)
        {
            if (parameters is ResourceListDialogParameters dialogParams)
            {
                ResourceList.Value = dialogParams.Resources;

            }
        }
    }
}
