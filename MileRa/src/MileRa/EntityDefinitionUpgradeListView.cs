/*
 * Lists the upgrade levels of an entity definition and hides level zero unless IncludeLevelZero is
 * set. After each refresh it hands the entity given to SetEntity to every item view.
 */
using UnityEngine ;
using Lorsalio.UI ;
using Lorsalio.UI.Binding ;

namespace MileRa
{
    public class EntityDefinitionUpgradeListView : DynamicListView<EntityDefinitionUpgradeView, EntityDefinition.Upgrade>
    {
        /// <summary>
        /// This can be set at any time, because each Refresh passes it to the views again.
        /// </summary>
        private Entity entity ;

        public bool IncludeLevelZero = false ;

        public void SetEntity(Entity entity)
        {
            this.entity = entity ;
        }

        public override bool IncludeItem(EntityDefinition.Upgrade item)
        {
            return IncludeLevelZero ? true : item.Level > 0 ;
        }

        protected override void Refresh()
        {
            base.Refresh() ;

            for (int i=0;i < views.Count;i++) {
                views[i].SetParentEntity(entity) ;
            }
        }
    }
}
