/*
 * Shows one in-progress entity upgrade and keeps it up to date. Awake subscribes to entity and
 * player state updates, and OnDestroy removes both subscriptions. Either update swaps Item for the
 * matching entity's current upgrade and refreshes, and a coroutine started on enable also
 * refreshes once a second. Refresh fills the level, times, help and free-speedup flags, labels,
 * images, and whether the parent's definition counts as a clearing. Public actions request instant
 * completion or alliance help, open the speedup dialog or jump to the entity. CompareTo orders the
 * views within a queue.
 */
using System ;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;
using System.Collections.Generic ;
using System.Collections ;
using Lorsalio.Utils ;

namespace MileRa
{
    public class EntityUpgradeView : NetworkItemView<EntityUpgrade>, IComparable<EntityUpgradeView>
    {
        public readonly Bindable<EntityCategories> Category = new Bindable<EntityCategories>() ;
        public readonly Bindable<int> Level = new Bindable<int>() ;
        public readonly Bindable<DateTime> StartTime = new Bindable<DateTime>() ;
        public readonly Bindable<DateTime> EndTime = new Bindable<DateTime>() ;
        public readonly Bindable<bool> CanSpeedUpForFree = new Bindable<bool>() ;
        public readonly Bindable<bool> CanBeHelped = new Bindable<bool>() ;
        public readonly Bindable<Entity> ParentEntity = new Bindable<Entity>() ;
        public readonly Bindable<List<EffectDefinition>> AccumulatedEffects = new Bindable<List<EffectDefinition>>(new List<EffectDefinition>()) ;
        public readonly Bindable<bool> IsClearing = new Bindable<bool>() ;

        protected override void Awake() 
        {
            base.Awake() ;

            EntityState.EntitiesUpdated.Add(OnEntityStateUpdated) ;
            // Subscribing in Awake rather than OnEnable means a disabled view keeps following
            // updates until OnDestroy removes the handlers.
            PlayerState._onUpdatePlayerState += OnPlayerStateUpdated ;
        }

        protected override void OnEnable() 
        {
            base.OnEnable() ;

            // The loop never ends by itself; it refreshes once a second so that time-based values
            // stay current.
            StartCoroutine(RefreshInSeconds(1.0f)) ;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy() ;

            EntityState.EntitiesUpdated.Remove(OnEntityStateUpdated) ;
            PlayerState._onUpdatePlayerState -= OnPlayerStateUpdated ;
        }

        private void OnPlayerStateUpdated()
        {
            if (Item != null) {
                // A player state update carries no entity list, so the item's own parent is
                // wrapped in a one-item list and passed through the entity update path.
                var entities = new List<Entity>() ;
                entities.Add(Item.Parent) ;
                OnEntityStateUpdated(entities) ;
            }
        }

        private void OnEntityStateUpdated(List<Entity> entities)
        {
            var upgrade = Item ;
            if (upgrade == null) { return ; }

            var entity = entities.Find(e=> {
                return e.IsSameEntity(upgrade.Parent) ;
            }) ;

            if (entity == null) { return ; }

            // This becomes null when the entity no longer has an upgrade in progress, and Refresh
            // then resets every bound value.
            Item = entity.CurrentUpgrade ;

            Refresh() ;
        }

        public override void Refresh()
        {
            base.Refresh() ;

            var item = Item ;

            // An empty view resets the bound values so nothing from the previous upgrade remains.
            if (item == null) {
                Level.Value = 0 ;
                StartTime.Value = default(DateTime) ;
                EndTime.Value = default(DateTime) ;
                CanSpeedUpForFree.Value = false ;
                CanBeHelped.Value = false ;
                ParentEntity.Value = null ;
                AccumulatedEffects.Value = new List<EffectDefinition>() ;
                IsClearing.Value = false ;
                return ;
            }

            Level.Value = item.Level ;
            StartTime.Value = item.StartTime ;
            EndTime.Value = item.EndTime ;
            CanSpeedUpForFree.Value = item.CanInstantComplete() ;
            CanBeHelped.Value = item.CanBeHelped() ;
            ParentEntity.Value = item.Parent ;

            if (item.Definition != null) {
                AccumulatedEffects.Value = item.Definition.AccumulatedEffects ;
                BindingUtils.PopulateStrings(Labels, item.Definition.Labels) ;
                PopulateImages(item.Definition.Images) ;
            }

            EntityDefinition definition = GameDefinitions.Entities[item.Parent.Type] ;

            BindingUtils.PopulateStrings(Labels, definition.Labels) ;

            // A clearing is either an attackable placement with no secondary type, treated as fog
            // of war, or an obstruction placement that has a secondary type.
            bool clearFogOfWar = definition.Placement == EntityPlacementTypes.Attackable && definition.SecondaryType == Entities.None ;
            bool clearObstruction = definition.Placement == EntityPlacementTypes.Obstruction && definition.SecondaryType != Entities.None ;
            
            IsClearing.Value = clearFogOfWar || clearObstruction ;

            Category.Value = definition.Category ;
        }

        private IEnumerator RefreshInSeconds(float seconds) {
            var waitForSeconds = new WaitForSeconds(seconds) ;

            while (true) {
                yield return waitForSeconds ;
                Refresh() ;
            }
        }

        /// <summary>
        /// This uses one instant-complete resource and passes no callback, so any change shows up
        /// through the update handlers or the once-a-second refresh.
        /// </summary>
        public void RequestInstantComplete()
        {
            Speedup speedup = new Speedup(Resources.InstantComplete) ;
            EntityState.Instance.RequestEntitySpeedup(Item, speedup, 1, null) ;
        }

        public void RequestAllianceHelp()
        {
            Entity parent = Item.Parent ;
            EntityState.Instance.RequestEntityHelp(parent) ;
        }

        public void ShowSpeedups()
        {
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_speedup, new EntitySpeedupParameters{entity = Item.Parent}), null, null) ;
        }

        /// <summary>
        /// Same as the overload above, but the callback is also passed to the speedup dialog as its
        /// upgrade callback.
        /// </summary>
        public void ShowSpeedups(Action callback)
        {
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_speedup, new EntitySpeedupParameters{entity = Item.Parent, onUpgradeCallback = callback}), null, null) ;
        }

        public void ShowMe()
        {
            Item.Parent.JumpTo() ;
        }

        /// <summary>
        /// Sort order: views with no item go last. Next come upgrades that can be helped, then
        /// those that can be finished for free, then the rest, and each group is ordered by
        /// earliest end time. Example: a helpable upgrade ending in an hour sorts before a free one
        /// ending in a minute.
        /// </summary>
        public int CompareTo(EntityUpgradeView other)
        {
            if (Item == null && other.Item == null) { return 0 ; }
            else if (other.Item == null) { return -1 ; }
            else if (Item == null) { return 1 ; }

            bool amIHelped = Item.CanBeHelped() ;
            bool areYouHelped = other.Item.CanBeHelped() ;

            if (amIHelped && areYouHelped) {
                return Item.EndTime.CompareTo(other.Item.EndTime) ;
            } else if (amIHelped) {
                return -1 ;
            } else if (areYouHelped) {
                return 1 ;
            }

            bool amIFree = Item.CanInstantComplete() ;
            bool areYouFree = other.Item.CanInstantComplete() ;

            if (amIFree && areYouFree) {
                return Item.EndTime.CompareTo(other.Item.EndTime) ;
            } else if (amIFree) {
                return -1 ;
            } else if (areYouFree) {
                return 1 ;
            }

            return Item.EndTime.CompareTo(other.Item.EndTime) ;
        }
    }
}
