/*
 * Gives tutorial map steps a coroutine that waits until the player's map targets can be read and
 * all of their tiles are valid. It leaves the first tile not owned by the player in targetTile and
 * the number of such tiles in attackableTiles; both are reset when the component is disabled.
 */
using UnityEngine;
using System.Collections;

namespace MileRa
{
	public abstract class FTUEMapOperation : MonoBehaviour
	{
		protected SimpleTileView targetTile;
		protected int attackableTiles = -1;

		protected IEnumerator WaitForValidMapTarget()
		{
			// Waits until the player state, its map targets and the map view all exist.
			while(PlayerState.me == null || PlayerState.me.MapTargets == null || MonoSingleton<MapView>.Instance == null)
				yield return null;

			bool allTilesValid = false;
			while(allTilesValid != true)
			{
				allTilesValid = true;
				targetTile = null;
				attackableTiles = 0;
				// Targets without a loaded tile view are skipped; one invalid tile restarts the
				// whole scan on the next frame.
				for(int i = 0; i < PlayerState.me.MapTargets.Count; i++)
				{
					var tileView = MonoSingleton<MapView>.Instance.GetTile((int)PlayerState.me.MapTargets[i].x, (int)PlayerState.me.MapTargets[i].y);
					if(tileView != null && tileView.Tile != null)
					{
						if(tileView.Tile.Valid == false)
						{
							allTilesValid = false;
							break;
						}

						if(tileView.Tile.OccupiedBy != TileStates.Mine)
						{
							attackableTiles++;
							if(targetTile == null)
							{
								targetTile = tileView;
							}
						}
					}
				}
				// Yields after every pass, so the coroutine finishes one frame after the pass that
				// found all tiles valid.
				yield return null;
			}
		}

		protected virtual void OnDisable()
		{
			// -1 marks that no scan has completed.
			targetTile = null;
			attackableTiles = -1;
		}
	}
}
