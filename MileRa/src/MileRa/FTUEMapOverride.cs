/*
 * Once the first attackable map target is known, centres the map on it, moves the optional
 * bounding box there, and applies camera limits and tile-selection limits to the map view. When
 * configured, reaching that point also advances the tutorial step, reported under this
 * GameObject's name.
 */
using UnityEngine;
using System.Collections;

namespace MileRa
{
	public class FTUEMapOverride : FTUEMapOperation
	{
		[SerializeField]
		[Tooltip("Constrain camera movement in map scene within these bounds (GameObject will be made local to camera when enabled)")]
		private BoxCollider boxCollider;
		[SerializeField]
		private AnimationCurve zoomOverride;
		[SerializeField]
		[Tooltip("Prevents any camera movement in map scene")]
		private bool lockCameraInPlace;
		[SerializeField]
		private bool constrainMovement;
		/// <summary>
		/// Overwritten by the found target's location; a value of Vector2.zero turns selection
		/// restriction off in AddConstraintsToMapView.
		/// </summary>
		[SerializeField]
		private Vector2 selectableTileLocation = new Vector2();
		[SerializeField]
		private bool incrementPhaseStep;

		private void OnEnable()
		{
			StartCoroutine(WaitForValidTile());
		}

		protected override void OnDisable()
		{
			base.OnDisable();
			// Stops a pending scan so no constraints are applied after disabling.
			StopAllCoroutines();
		}

		private IEnumerator WaitForValidTile()
		{
			yield return StartCoroutine(WaitForValidMapTarget());
			// When no attackable target is found, nothing is changed.
			if(targetTile != null)
			{
				selectableTileLocation = targetTile.Tile.Location;
				SetMapCoordinates(selectableTileLocation);
			}
		}

		private void SetMapCoordinates(Vector2 mapCoords)
		{
			Vector3? lastKnownPosition = MonoSingleton<MapView>.Instance.LastKnownPosition;
			// The view is moved to the target only when the map view has no last known position.
			if(lastKnownPosition == null)
			{
				MapView.ViewCoordinates(mapCoords, false, true, false);
			}

			if(boxCollider != null)
			{
				boxCollider.transform.position = Lorsalio.Grid.GridReferenceToPosition((int)mapCoords.x, (int)mapCoords.y);
			}

			if(MonoSingleton<MapView>.Instance != null)
			{
				AddConstraintsToMapView();
			}
			else
			{
				StartCoroutine(WaitToConstrainCamera());
			}
		}

		private IEnumerator WaitToConstrainCamera()
		{
			yield return MonoSingleton<MapView>.WaitOnInstance();
			AddConstraintsToMapView();
		}

		private void AddConstraintsToMapView()
		{
			if(constrainMovement)
			{
				MonoSingleton<MapView>.Instance.ConstrainCamera(boxCollider, zoomOverride, lockCameraInPlace);
			}
			// Restriction is on only for a non-zero location; the bounds and zoom apply only when
			// constrainMovement is set.
			MonoSingleton<MapView>.Instance.RestrictTileSelection(selectableTileLocation != Vector2.zero, selectableTileLocation);

			if(incrementPhaseStep)
			{
				FTUEManager.Instance.IncrementCurrentPhaseStep(this.gameObject.name);
			}
		}
	}
}
