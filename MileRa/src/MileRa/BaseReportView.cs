/*
 * Shows a base report and finds the map tile at the report's location. It looks first in the main
 * map container and then in a shared 5×5 fallback cache. When neither has the tile, the view adds
 * itself to a static waiting list and sets RequestingTile. RequestMissingTiles subscribes every
 * waiting view to tile list responses and sends one request. Each view's handler stores the tile
 * at its own location in the fallback cache and binds it. Tile update broadcasts refresh cached
 * tiles, and ResetCachedTiles empties both the cache and the waiting list.
 */
using System.Collections.Generic;
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
	public class BaseReportView : ReportView
	{
		public readonly Bindable<Vector2> Location = new Bindable<Vector2>();
		public readonly Bindable<Tile> MapTile = new Bindable<Tile>();
		public readonly Bindable<Base> Base = new Bindable<Base>();
		public readonly Bindable<bool> RequestingTile = new Bindable<bool>();

		/// <summary>
		/// Shared by every BaseReportView, so a tile fetched for one report is found by any other
		/// report at the same coordinates.
		/// </summary>
		private static TileContainer baseReportTileContainer = new TileContainer(5, 5);
		/// <summary>
		/// Views whose tile was found in neither container. RequestMissingTiles subscribes these
		/// views and then empties the list.
		/// </summary>
		private static List<BaseReportView> viewsWaitingForMapTiles = new List<BaseReportView>();

		public override void Refresh()
		{
			base.Refresh();
			BaseReport baseReport = (BaseReport)Item;
			if (baseReport == null) { return; }
			
			Location.Value = baseReport.Location;

			// The float coordinates are cast to int, which truncates them. For example, 12.9
			// becomes 12.
			Tile tile = MapData.MainTileContainer.GetTile((int)baseReport.Location.x, (int)baseReport.Location.y);
			if (tile == null)
			{
				tile = baseReportTileContainer.GetTile((int)baseReport.Location.x, (int)baseReport.Location.y);
			}

			SetMapTile(tile);
		}

		/// <summary>
		/// Binds the tile and the Base built from it when the tile is present. With no tile, the
		/// view queues itself for the next RequestMissingTiles call and flags RequestingTile so the
		/// UI can reflect the pending fetch.
		/// </summary>
		private void SetMapTile(Tile tile)
		{
			MapTile.Value = tile;
			if (MapTile.Value != null)
			{
				EntityDefinition entityDefinition = GameDefinitions.Entities[MapTile.Value.BuildingType];
				Base.Value = new Base(MapTile.Value.TileBase, ((BaseReport)Item).Location);
				if (entityDefinition != null)
				{
					BindingUtils.PopulateStrings(Labels, entityDefinition.Labels);
				}
				RequestingTile.Value = false;
			}
			else
			{
				viewsWaitingForMapTiles.Add(this);
				RequestingTile.Value = true;
			}
		}

		public void View()
		{
			MapView.ViewCoordinates(Location.Value, false, true, false);
		}

		/// <summary>
		/// Only responses with the objectives flag are handled. The handler unsubscribes at once,
		/// so each subscription consumes one matching response.
		/// </summary>
		private void OnTileListResponse(TileListResponse tileListResponse)
		{
			if (tileListResponse.objectives)
			{
				GameServer4X._tileListResponse -= OnTileListResponse;
				foreach (TileData tileData in tileListResponse.mapRegion.fullTiles)
				{
					if (tileData.position.x == Location.Value.x && tileData.position.y == Location.Value.y)
					{
						// AddTile stores the tile in the shared fallback cache, so later Refresh
						// calls for this location find it without another request.
						SetMapTile(baseReportTileContainer.AddTile(tileData, tileListResponse.mapRegion));
					}
				}
			}
		}

		public static void RequestMissingTiles()
		{
			if (viewsWaitingForMapTiles.Count > 0)
			{
				foreach(BaseReportView v in viewsWaitingForMapTiles)
				{
					GameServer4X._tileListResponse += v.OnTileListResponse;
				}

				// One request serves all queued views, because each view subscribed its own
				// handler above and filters the response by its location.
				GameServer4X.Send(new TileListRequest { objectives = true });
			}
			// The list is cleared even when it was empty. Views that still miss a tile later
			// re-queue themselves through SetMapTile.
			viewsWaitingForMapTiles.Clear();
		}

		public static void OnTilesUpdatedBroadcast(List<TileData> affectedTiles, MapDataRegion mapRegion)
		{
			for (int i = 0; i < affectedTiles.Count; i++)
			{
				// Only tiles already held in the fallback cache are refreshed. Tiles that no
				// report view has fetched are ignored.
				Tile tile = baseReportTileContainer.GetTile(affectedTiles[i].position);
				if (tile != null)
				{
					tile.Refresh(affectedTiles[i], mapRegion);
				}
			}
		}

		/// <summary>
		/// Clears the shared cache and waiting list. Handlers already subscribed to tile list
		/// responses stay subscribed until a response arrives.
		/// </summary>
		public static void ResetCachedTiles()
		{
			baseReportTileContainer.Clear();
			viewsWaitingForMapTiles.Clear();
		}
	}
}
