/*
 * When shown with parameters, the page looks up the tile named in them on the city map singleton
 * and selects it if it exists; without parameters nothing is selected.
 */
using Lorsalio.UI;
using UnityEngine;
using UnityEngine.Assertions;

namespace MileRa
{
	[System.Serializable]
	public class CityPageParameters : GuiPageParameters
	{
		public CityTiles SelectedTile;

		public CityPageParameters(CityTiles defaultTile)
		{
			SelectedTile = defaultTile;
		}
	}

	public class CityPage : GuiPageContent
	{
		public override void OnShow(GuiPageParameters parameters)
		{
			if (parameters != null)
			{
				var cityPageParameters = parameters as CityPageParameters;
				CityTile cityTile = MonoSingleton<CityMapView>.Instance.FindTile(cityPageParameters.SelectedTile);
				if (cityTile != null)
				{
					cityTile.OnSelected(true);
				}
			}
		}
	}
}
