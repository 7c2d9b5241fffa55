/*
 * Shows the building and tile chosen for a city location. Parameters can name the tile directly, a
 * validator or a building view, and SetParameters takes the first one set. One frame later
 * RefreshView puts an empty placeholder entity in place of a missing building and pushes the tile
 * into this object's BuildingView. While the page is shown, each entity update looks up the entity
 * at the tile's location again.
 */
using UnityEngine;
using System.Collections;
using Lorsalio.UI.Binding;
using System.Collections.Generic;
using Lorsalio.UI;
using MileRa;

[System.Serializable]
public class CityBuildingInfoDialogParameters : GuiPageParameters
{
    /// <summary>
    /// Only one of these three sources is used: the tile first, then the validator, then the
    /// building view.
    /// </summary>
    public CityTile m_tile;
    public BuildingTileValidator m_validator;
    public MileRa.BuildingView m_buildingView;
}

public class CityBuildingInfoDialog : GuiPageContent
{
    public readonly Bindable<Entity> Entity = new Bindable<Entity>();
    public readonly Bindable<CityTile> Tile = new Bindable<CityTile>();

    public override void OnShow(GuiPageParameters parameters)
    {
        SetParameters(parameters);
        // OnReset does not subscribe again, so there is one handler per show, and OnHide removes
        // it.
        EntityState.EntitiesUpdated.Add(OnEntityStateUpdated);
    }

    public override void OnReset(GuiPageParameters parameters)
    {
        SetParameters(parameters);
    }

    public override void OnHide(GuiPageParameters parameters)
    {
        EntityState.EntitiesUpdated.Remove(OnEntityStateUpdated);
    }

    private void SetParameters(GuiPageParameters parameters)
    {
        var buildingParameters = parameters as CityBuildingInfoDialogParameters;
        if ( buildingParameters != null )
        {
            if ( buildingParameters.m_tile != null )
            {
                Entity.Value = buildingParameters.m_tile.Building;
                Tile.Value = buildingParameters.m_tile;
            }
            else if ( buildingParameters.m_validator != null )
            {
                Entity.Value = buildingParameters.m_validator.Building;
                Tile.Value = buildingParameters.m_validator.Tile;
            }
            else if ( buildingParameters.m_buildingView != null )
            {
                Entity.Value = buildingParameters.m_buildingView.Item;
                Tile.Value = buildingParameters.m_buildingView.Tile;
            }

            // Runs for any parameters of this type, even when none of the three sources was set
            // and the old values remain.
            Entity.MarkChanged();
            Tile.MarkChanged();
        }

        // Unity cannot start a coroutine on an inactive object; OnEnable starts the refresh when
        // the object becomes active.
        if (isActiveAndEnabled)
        {
            StartCoroutine(RefreshView());
        }
    }

    protected virtual void OnEnable()
    {
        StartCoroutine(RefreshView());
    }

    IEnumerator RefreshView()
    {
        // Waits one frame, so the refresh sees the values set in this frame.
        yield return null;

        if (Tile.Value != null)
        {
            if (Entity.Value == null)
            {
                // With no building on the tile, an empty inner or outer entity that matches the
                // tile's placement stands in, so the view still has an item.
                var entityType = Tile.Value.Placement == EntityPlacementTypes.Inner ? Entities.EmptyInner : Entities.EmptyOuter;
                Entity.Value = new Entity(entityType, Tile.Value.Location, 0);
            }

            // The refresh needs a BuildingView on the same object as this dialog.
            var view = GetComponent<BuildingView>();
            view.Tile = Tile.Value;
            view.RefreshImmediate();
        }
    }

    private void OnEntityStateUpdated(List<Entity> entities)
    {
        RefreshEntity();
    }

    void RefreshEntity()
    {
        if (Tile.Value != null)
        {
            var list = EntityState.Instance.Entities;

            // use find, because we may be entering a tile not valid in the database
            var entity = list.Find(e => e.Location.Count > 0 && e.Location[0] == Tile.Value.Location);
            if (entity == null)
            {
                // Same placeholder rule as RefreshView, used when no stored entity has this tile
                // as its first location.
                var entityType = Tile.Value.Placement == EntityPlacementTypes.Inner ? Entities.EmptyInner : Entities.EmptyOuter;
                entity = new Entity(entityType, Tile.Value.Location, 0);
            }

            Entity.Value = entity;

            // if we're not active like when the dialog is closed, clearout the toolpanel
            if (!Tile.Value.isActiveAndEnabled)
            {
                Lorsalio.ContextUIManager.Instance.OnSelected(false, Tile.Value.gameObject);
            }
        }
    }
}
