/*
 * On click, opens the map overview dialog on its units sub-page through the shared DialogSystem,
 * passing the sub-page as page parameters.
 */
using MileRa;
using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
    public class DeploymentsMoreButtonHandler : ButtonHandler
    {
        protected override void OnClick()
        {
            MapOverviewDialogParameters parameters = new MapOverviewDialogParameters(MapOverviewDialog.MapOverviewSubPage.Units);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_map_overview, parameters));
        }
    }
}
