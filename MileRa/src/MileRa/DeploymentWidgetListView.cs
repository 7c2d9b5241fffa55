/*
 * Typed list view of deployment entries, shown as entry views.
 */
namespace MileRa
{
    public class DeploymentWidgetListView : DynamicListView<DeploymentEntryView, DeploymentEntry> {

    }
}
