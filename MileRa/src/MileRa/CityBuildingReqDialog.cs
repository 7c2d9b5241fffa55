/*
 * Shows a building's requirements page and keeps its bound entity, upgrade and tile current while
 * the page is visible. OnShow takes the entity either directly from the parameters or from the
 * validator's building. It then subscribes to global entity updates and to changes of Entity,
 * refreshes at once, and afterwards refreshes every half second through a coroutine. OnHide
 * removes both subscriptions and stops the coroutine, so each OnShow must be paired with an
 * OnHide. Refresh decides whether the requirements section is shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    [Serializable]
    public class CityBuildingReqDialogParameters : GuiPageParameters
    {
        public Entity m_entity;
        public CityTile m_tile;
        public BuildingTileValidator m_validator;
    }

    public class CityBuildingReqDialog : GuiPageContent
    {
        public readonly Bindable<Entity> Entity = new Bindable<Entity>();
        public readonly Bindable<EntityUpgrade> CurrentUpgrade = new Bindable<EntityUpgrade>();
        public readonly Bindable<CityTile> Tile = new Bindable<CityTile>();
        public readonly Bindable<bool> ShowRequirements = new Bindable<bool>();

        [SerializeField]
        private SquadSelectDialogParameterComponent squadSelectionParamsAttack;

        private Coroutine refreshCoroutine;

		[SerializeField]
		private BuildingView buildingView;

        public override void OnShow(GuiPageParameters parameters)
        {
            CityBuildingReqDialogParameters cityBuildingReqDialogParameters = parameters as CityBuildingReqDialogParameters;
            if (cityBuildingReqDialogParameters != null)
            {
                if (cityBuildingReqDialogParameters.m_entity != null)
                {
                    Entity.Value = cityBuildingReqDialogParameters.m_entity;
                    Tile.Value = cityBuildingReqDialogParameters.m_tile;
                }
                else
                {
                    Entity.Value = cityBuildingReqDialogParameters.m_validator.Building;
                    // In the validator path the tile is found from the building's first location,
                    // so Location must have at least one element.
                    Tile.Value = CityMapView.Instance.FindTile(Entity.Value.Location[0]);
                }

                CurrentUpgrade.Value = Entity.Value.CurrentUpgrade;
                EntityState.EntitiesUpdated.Add(OnEntityStateUpdated);

                // From here on, any assignment to Entity.Value, including the one in
                // OnEntityStateUpdated, re-runs Refresh through this listener.
                Entity.AddListener(Refresh);
                Refresh();

                if (this.buildingView != null)
                {
                    BuildingViewManager.Instance.OnRefreshImmediate(this.buildingView);
                }

                // The handle is kept so that OnHide can stop this loop, which otherwise never
                // ends.
                refreshCoroutine = this.StartCoroutine(RefreshInSeconds(0.5f));

                if (squadSelectionParamsAttack != null)
                {
                    // Passes the tile's location to the attack squad selection page; Tile.Value
                    // must be non-null here.
                    squadSelectionParamsAttack.squadSeletDialogParameters.CityTile = Tile.Value.Location;
                }
            }
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            EntityState.EntitiesUpdated.Remove(OnEntityStateUpdated);
            Entity.RemoveListener(Refresh);

            if(refreshCoroutine != null)
            {
                this.StopCoroutine(refreshCoroutine);
            }
        }

        private void OnEntityStateUpdated(List<Entity> entities)
        {
            if (Entity.Value == null)
            {
                return;
            }
            
            // If we were watching a specific entity
            // Check if that entity instance changed, and update our own, if it did
            Entity updatedInstance = entities.Find(e => e.IsSameEntity(Entity.Value));
            // Instances are matched by IsSameEntity, not by reference, so a fresh copy of the same
            // building from the update replaces the bound one.
            if (updatedInstance != null)
            {
                Entity.Value = updatedInstance;
            }
            // Otherwise if we are watching a potential upgrade
            // that has not started yet,
            // Check if the parent was changed, if it was
            // re-run our refresh logic
            else if (CurrentUpgrade.Value != null)
            {
                // The upgrade's parent is checked instead, and Refresh is called directly because
                // Entity.Value is unchanged and its listener will not fire.
                Entity entityUpgradedYet = entities.Find(e => e.IsSameEntity(CurrentUpgrade.Value.Parent));
                if (entityUpgradedYet != null)
                {
                    Refresh();
                }
            }
        }

        private void Refresh()
        {
            Entity entity = Entity.Value;
            if (entity == null)
            {
                return;
            }

            CurrentUpgrade.Value = entity.CurrentUpgrade;
            // For example, Level 3 with MaxLevel 5 gives true, and Level 5 with MaxLevel 5 gives
            // false.
            bool upgradesAvailable = entity.Level < entity.MaxLevel;
            bool isDefenseBuilding = entity.Definition.Placement == EntityPlacementTypes.Attackable;
            
            // Requirements stay visible for a building at max level if it is attackable or locked;
            // otherwise, at Level 5 of 5, they are hidden.
            ShowRequirements.Value = upgradesAvailable || isDefenseBuilding || entity.IsLocked;
        }

        private IEnumerator RefreshInSeconds(float seconds)
        {
            WaitForSeconds timedWait = new WaitForSeconds(seconds);
            while(true)
            {
                yield return timedWait;
                Refresh();
            }
        }
    }
}
