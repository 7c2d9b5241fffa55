/*
 * Lists consumable speedup items for one entity. It also includes the instant-complete resource
 * alongside whatever the base list accepts. After each refresh it hands the parent entity to every
 * EntitySpeedupView in the list.
 */
using System ;
using Lorsalio.UI ;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    public class EntitySpeedupListView : ConsumableItemListView
    {
        private Entity parentEntity ;

        public override bool IncludeItem(ResourceDefinition item)
        {
            return base.IncludeItem(item) || item.Type == Resources.InstantComplete ;
        }

        /// <summary>
        /// This property is write-only. Set it before a refresh so the views receive the current
        /// entity.
        /// </summary>
        public Entity ParentEntity {
            set {
                parentEntity = value ;
            }
        }

        protected override void Refresh()
        {
            base.Refresh() ;

            foreach (var view in views) {
                if (view is EntitySpeedupView) {
                    (view as EntitySpeedupView).SetEntity(parentEntity) ;
                }
            }
        }
    }
}
