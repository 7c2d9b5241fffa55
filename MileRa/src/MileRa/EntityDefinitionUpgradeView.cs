/*
 * Shows one upgrade level of an entity definition: its level, effects, accumulated effects, entity
 * type and whether it unlocks something. ParentEntity is chosen in one of two ways. For a
 * definition with a research category, Refresh looks up an owned entity of that type in
 * EntityState. Otherwise it uses the entity given through SetParentEntity, which the list view
 * calls after each refresh.
 */
using System ;
using UnityEngine ;
using Lorsalio.UI ;
using System.Collections.Generic ;
using Lorsalio.UI.Binding ;

namespace MileRa
{
    public class EntityDefinitionUpgradeView : ItemView<EntityDefinition.Upgrade>
    {
        private Entity parentEntity ;

        public readonly Bindable<int> Level = new Bindable<int>() ;
        public readonly Bindable<bool> CanBeHelped = new Bindable<bool>() ;
        public readonly Bindable<List<EffectDefinition>> Effects = new Bindable<List<EffectDefinition>>(new List<EffectDefinition>()) ;
        public readonly Bindable<List<EffectDefinition>> AccumulatedEffects = new Bindable<List<EffectDefinition>>(new List<EffectDefinition>()) ;
        public readonly Bindable<Entities> EntityType = new Bindable<Entities>() ;

        public readonly Bindable<Entity> ParentEntity = new Bindable<Entity>() ;

		public readonly Bindable<bool> WillUnlock = new Bindable<bool>() ;
		

        protected override void OnEnable()
        {
            // Cleared on enable so that a re-enabled view does not keep the parent from its
            // earlier use.
            parentEntity = null ;

            base.OnEnable() ;
        }

        public void SetParentEntity(Entity parent)
        {
            parentEntity = parent ;

            EntityDefinition.Upgrade data = Item ;

            // A research upgrade keeps the owned entity found in Refresh.
            if (data == null || GameDefinitions.Entities[data.EntityType].ResearchCategory == ResearchCategories.None) {
                ParentEntity.Value = parentEntity ;
            }
        }

        public override void Refresh()
        {
            base.Refresh() ;

            EntityDefinition.Upgrade data = Item ;

            if (data == null) { return ; }

            Level.Value = data.Level ;
            // Copies of the definition's lists are bound, so changing the bound lists leaves the
            // definition's own lists untouched.
            Effects.Value = new List<EffectDefinition>(data.Effects) ;
            AccumulatedEffects.Value = new List<EffectDefinition>(data.AccumulatedEffects) ;
            EntityType.Value = data.EntityType ;

            EntityDefinition definition = GameDefinitions.Entities[data.EntityType] ;

            if (definition.ResearchCategory != ResearchCategories.None) {
                // The search matches on EntityType.Value, which is assigned just above from
                // data.EntityType.
                ParentEntity.Value = EntityState.Instance.Entities.Find((Entity e) => {
                    return e.Type == EntityType.Value ;
                }) ;
            } else {
                ParentEntity.Value = parentEntity ;
            }
			
			WillUnlock.Value = data.willUnlock ;
        }
    }
}
