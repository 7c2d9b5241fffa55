/*
 * Name plate variant for the selected tile. It listens to tile, base and land-info page events,
 * but not to map selection. After the base SetUp it enables exactly one canvas, and the info
 * dialog can later swap which one.
 */
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    public class SelectedTileNamePlateOverlay : NamePlateOverlay
    {
        /// <summary>
        /// The base OnEnable is not called, so the map selection handlers that hide the plate are
        /// never subscribed here.
        /// </summary>
        public override void OnEnable()
        {
            TileInfoDialog._onShowLandInfo += OnTileInfoShowLandPage;
            MapData.onTilesChanged += OnTileChanged;
            MapData.onTilesChangedDetailed += OnTileChanged;
			BaseState._onUpdateBaseStates += OnBaseUpdated;
		}

        public override void OnDisable()
        {
            TileInfoDialog._onShowLandInfo -= OnTileInfoShowLandPage;
            MapData.onTilesChanged -= OnTileChanged;
            MapData.onTilesChangedDetailed -= OnTileChanged;
			BaseState._onUpdateBaseStates -= OnBaseUpdated;
		}

        public override void SetUp(Tile tileData)
        {
            base.SetUp(tileData);

            bool isTower = Base.IsTowerObjective(tileData.BuildingType);
            bool isNonTower = Base.IsNonTowerObjective(tileData.BuildingType);

            // Tower objectives show the objective canvas only when the tile is unowned, while
            // other objectives always show it. For example, an owned tower tile shows the land
            // owner name instead.
            bool showObjective = isTower && !showTileOwnerPlayer.Value || isNonTower;

            landOwnerNames.enabled = !showObjective && showTileOwnerPlayer.Value;
            objectiveNames.enabled = showObjective;
        }

        private void OnTileInfoShowLandPage(bool showLand)
        {
            // Swaps canvases only for tiles with an owner id.
            if (!string.IsNullOrEmpty(tile.PlayerId))
            {
                landOwnerNames.enabled = showLand;
                objectiveNames.enabled = !showLand;
            }
        }
    }
}
