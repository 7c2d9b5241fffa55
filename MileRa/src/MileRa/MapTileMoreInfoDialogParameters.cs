/*
 * Serializable page parameters holding a tile and a showLand flag, both set by the constructor.
 */
using System;
using Lorsalio.UI;

namespace MileRa{
    
	[Serializable]
	public class MapTileMoreInfoDialogParameters : GuiPageParameters{ 
		public Tile tile;
		public bool showLand = true;
		public MapTileMoreInfoDialogParameters(Tile tile, bool showLand)
		{
			this.tile = tile;
			this.showLand = showLand;
		}
	}
}
