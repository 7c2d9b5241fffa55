/*
 * Confirms building a chosen map base on a map tile. The page stores the base and tile passed to
 * OnShow, and BuildBase sends a build request with that base's type and the tile's coordinates to
 * the game server.
 */
using UnityEngine;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Server;

namespace MileRa {
    public class MapBaseBuildDialogParameters : GuiPageParameters {
        public Base mapBase;
        public Tile mapTile;

        public MapBaseBuildDialogParameters(Base mapBase, Tile mapTile) {
            this.mapBase = mapBase;
            this.mapTile = mapTile;
		}
    }

    public class MapBaseBuildDialog : GuiPageContent {
        public readonly Bindable<Base> MapBase = new Bindable<Base>();

        MapBaseBuildDialogParameters pageParams;
        public override void OnShow(GuiPageParameters parameters) {
            pageParams = parameters as MapBaseBuildDialogParameters;

            if(pageParams != null) {
                // Without matching parameters, pageParams stays null and MapBase keeps its
                // previous value.
                this.MapBase.Value = pageParams.mapBase;
            }
        }

        /// <summary>
        /// Relies on OnShow having received MapBaseBuildDialogParameters, since pageParams is
        /// dereferenced directly.
        /// </summary>
        public void BuildBase() {
            RequestBuildBase request = new RequestBuildBase();
            // The base type is sent as its int value, and the tile's X and Y become the target
            // position.
            request.baseType = (int)pageParams.mapBase.Type;
            request.position = new Coord();
            request.position.x = pageParams.mapTile.X;
            request.position.y = pageParams.mapTile.Y;
            GameServer4X.Send(request, null, true);
        }
    }
}
