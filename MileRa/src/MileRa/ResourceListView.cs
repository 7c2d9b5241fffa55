/*
 * Dynamic list of resource amounts that can open the gift loot dialog with its full item list.
 */
using Lorsalio.UI;

namespace MileRa
{
    public class ResourceListView : DynamicListView<ResourceView, ResourceAmount>
    {
        public void ShowFullResourceContentsDialog()
        {
            var parameters = new ResourceListDialogParameters();
            // Passes the list's own backing items to the dialog.
            parameters.Resources = items;
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_gift_loot, parameters));
        }
    }
}
