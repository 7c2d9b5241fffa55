/*
 * Shows a detail panel for one map tile and keeps it current while the page is visible. OnShow
 * subscribes to two tile-change events and the base-state event, stores the tile's location and
 * fills the view. OnHide removes the same handlers, so each show must be paired with a hide. Both
 * handlers fetch the tile again from the main container using the stored location, so the view is
 * redrawn from the container's data rather than from the tile that was passed in.
 */
using UnityEngine;
using UnityEngine.UI;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Server = Lorsalio.Server;
using Grid = Lorsalio.Grid;

namespace MileRa
{
    public class MapTileMoreInfoDialog : GuiPageContent
    {
        [SerializeField] private LightweightTileInfo tileInfo;
        
        public readonly Bindable<bool> ShowBaseInfo = new Bindable<bool>(false);
        public readonly Bindable<bool> ShowResources = new Bindable<bool>(false);
        
        /// <summary>
        /// Set only when a valid tile is passed; otherwise it keeps its previous value.
        /// </summary>
        private Vector2 tileLocation = Vector2.zero;

        public override void OnShow(GuiPageParameters parameters)
        {
            // Handlers are attached before the parameter check, so an early return below is still
            // balanced by OnHide.
            MapData.onTilesChanged += OnTileChanged;
            MapData.onTilesChangedDetailed += OnTileChanged;
            
            BaseState._onUpdateBaseStates += OnBaseUpdated;
            
            MapTileMoreInfoDialogParameters data = parameters as MapTileMoreInfoDialogParameters;

            if (data == null)
            {
                HLOutput.LogError("Tried to move to more info dialog without passing a valid page parameters");
                return;
            }
            
            if (tileInfo != null && data.tile != null)
            {
                tileLocation = data.tile.Location;
                tileInfo.RefreshTileView(data.tile, data.showLand);
                // The base panel appears only in the non-land view and only when the refreshed
                // view found a base, so this line must follow RefreshTileView.
                ShowBaseInfo.Value = !data.showLand && tileInfo.Base.Value != null;
                // Resources show for any tile that is not a virtual objective, and for a
                // virtual-objective tile only when the land view was requested.
                ShowResources.Value = !Base.IsVirtualObjective(data.tile.BuildingType) || data.showLand;
            }
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            MapData.onTilesChanged -= OnTileChanged;
            MapData.onTilesChangedDetailed -= OnTileChanged;
            
            BaseState._onUpdateBaseStates -= OnBaseUpdated;
        }

        private void OnTileChanged(MapData tileData, Grid.Region region)
        {
            // Coordinates are truncated to ints, and a change outside this tile is ignored.
            if (region.Contains((int) tileLocation.x, (int) tileLocation.y))
            {
                Tile tile = MapData.MainTileContainer.GetTile(tileLocation);
                tileInfo.RefreshTileView(tile);
            }
        }
        
        private void OnBaseUpdated(Server.UpdateBaseStates baseStates)
        {
            if (tileInfo.Base.Value == null)
            {
                return;
            }

            foreach (var baseState in baseStates.bases)
            {
                // Bases are matched by server id; on the first match the tile is refreshed once
                // and the loop stops.
                if (tileInfo.Base.Value.ServerId == baseState.baseId)
                {
                    Tile tile = MapData.MainTileContainer.GetTile(tileLocation);

                    if (tile != null)
                    {
                        tileInfo.RefreshTileView(tile);
                    }
                    else
                    {
                        HLOutput.LogError($"Attempting to refresh tile more info OnBaseUpdated, no tile was found at location {tileLocation}");
                    }

                    break;
                }
            }
        }
    }
}
