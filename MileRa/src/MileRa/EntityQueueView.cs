/*
 * Lists entity upgrades with one EntityUpgradeView per upgrade and adds nothing to the base
 * dynamic list.
 */
using UnityEngine ;
using Lorsalio.UI ;
using Lorsalio.UI.Binding ;

namespace MileRa
{
    public class EntityQueueView : DynamicListView<EntityUpgradeView, EntityUpgrade>
    {

    }
}
