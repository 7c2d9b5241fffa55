/*
 * Carries the inputs for the tile unit details dialog; each constructor sets the view mode that
 * matches what it stores, either a tile or a player id.
 */
using Lorsalio.UI;

namespace MileRa
{
    [System.Serializable]
    public class TileUnitDetailsDialogParameters : GuiPageParameters
    {
        public TileUnitDetailsDialog.ViewTypes viewMode;
        public TileUnitDetailsDialog.ManoeuvreTypes tabToSelect;
        public Tile tileData;
        public string playerId;

        public TileUnitDetailsDialogParameters(TileUnitDetailsDialog.ManoeuvreTypes tabType, Tile tile)
        {
            tabToSelect = tabType;
            tileData = tile;
            viewMode = TileUnitDetailsDialog.ViewTypes.SingleTile;
        }

        /// <summary>
        /// This form leaves tileData null and shows the player's owned land.
        /// </summary>
        public TileUnitDetailsDialogParameters(TileUnitDetailsDialog.ManoeuvreTypes tabType, string playerId)
        {
            tabToSelect = tabType;
            this.playerId = playerId;
            viewMode = TileUnitDetailsDialog.ViewTypes.OwnedLand;
        }
    }
}
