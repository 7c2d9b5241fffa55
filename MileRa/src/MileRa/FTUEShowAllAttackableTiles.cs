/*
 * Shows the player's attackable map targets by placing one indicator per tile not owned by the
 * player, with a delay between them, and removes them all when disabled. The map's capturable-tile
 * view is toggled on enable according to showLinkedLand.
 */
using Lorsalio.Utils;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace MileRa
{
	public class FTUEShowAllAttackableTiles : MonoBehaviour
	{
		[SerializeField]
		private GameObject tileIndicator;
		[SerializeField]
		private bool showLinkedLand;
		[SerializeField]
		private float delayBetweenIndicators = 0.25f;

		private List<GameObject> tileHighlights = new List<GameObject>();

		private void OnEnable()
		{
			MonoSingleton<MapView>.Instance.ToggleCapturableTileView(showLinkedLand);
			tileHighlights.Clear();

			// Indicators are added only when targets and a prefab are set.
			if(PlayerState.me.MapTargets != null && tileIndicator != null)
			{
				StartCoroutine(AddTileIndicators());
			}
		}

		private IEnumerator AddTileIndicators()
		{
			for(int i = 0; i < PlayerState.me.MapTargets.Count; i++)
			{
				SimpleTileView tileView = MonoSingleton<MapView>.Instance.GetTile((int)PlayerState.me.MapTargets[i].x, (int)PlayerState.me.MapTargets[i].y);
				// Polls once per frame until the tile view for this target exists.
				while(tileView == null)
				{
					tileView = MonoSingleton<MapView>.Instance.GetTile((int)PlayerState.me.MapTargets[i].x, (int)PlayerState.me.MapTargets[i].y);
					yield return null;
				}

				if(tileView.Tile.OccupiedBy == TileStates.Mine)
				{
					continue;
				}
				// Spawned on the tile, then moved under this object while keeping its world
				// position, so disabling this object also removes it.
				GameObject indicator = ObjectUtils.SpawnPrefab(tileIndicator, tileView.transform);
				tileHighlights.Add(indicator);
				indicator.transform.SetParent(this.transform, true);
				yield return new WaitForSeconds(delayBetweenIndicators);
			}
		}

		private void OnDisable()
		{
			// Stops spawning first so no indicator is added after the list is destroyed.
			StopAllCoroutines();
			for(int i = 0; i < tileHighlights.Count; i++)
			{
				Destroy(tileHighlights[i]);
			}
		}
	}
}
