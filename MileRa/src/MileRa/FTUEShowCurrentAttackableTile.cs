/*
 * Waits for a valid attackable map target and places one indicator on it, parented to this object
 * at the tile's position; the indicator is destroyed on disable.
 */
using UnityEngine;
using Lorsalio.Utils;
using System.Collections;

namespace MileRa
{
	public class FTUEShowCurrentAttackableTile : FTUEMapOperation
	{
		[SerializeField]
		private GameObject tileIdentifierPrefab;

		private GameObject tileIdentifierInstance;

		private void OnEnable()
		{
			StartCoroutine(SetUpTileIndicator());
		}

		private IEnumerator SetUpTileIndicator()
		{
			yield return StartCoroutine(WaitForValidMapTarget());
			// No indicator appears when every target is owned by the player.
			if(targetTile != null)
			{
				tileIdentifierInstance = ObjectUtils.SpawnPrefab(tileIdentifierPrefab, targetTile.transform);
				tileIdentifierInstance.transform.SetParent(this.transform, true);
			}
		}

		protected override void OnDisable()
		{
			base.OnDisable();
			if(tileIdentifierInstance != null)
			{
				Destroy(tileIdentifierInstance);
			}
		}
	}
}
