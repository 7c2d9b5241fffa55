/*
 * Carries the tile that a tile information dialog is opened for.
 */
using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
	[System.Serializable]
	public class TileInfoDialogParameters : GuiPageParameters
	{
		public Tile tileData;

		public TileInfoDialogParameters(Tile visibleTile)
		{
			tileData = visibleTile;
		}
	}
}
