/*
 * Moves a box collider to MapView's last known position and gives it to MapView as the camera
 * bounds. If MapView or that position is not ready yet, a coroutine waits for both. On disable,
 * MapView gets a null collider in place of the box.
 */
using System.Collections;
using UnityEngine;

namespace MileRa
{
	public class MapCameraConstraints : MonoBehaviour
	{

		[SerializeField] BoxCollider boxCollider = null;


		void OnEnable()
		{
			if (MapView.Instance != null && MapView.Instance.LastKnownPosition != null)
			{
				ConstrainCamera();
			}
			else
			{
				StartCoroutine(WaitToConstrainCamera());
			}
		}

		IEnumerator WaitToConstrainCamera()
		{
			yield return MapView.WaitOnInstance();

			// Checks once per frame until a position is known.
			while (MapView.Instance.LastKnownPosition == null)
				yield return null;
			ConstrainCamera();
		}

		void ConstrainCamera()
		{
			boxCollider.transform.position = (Vector3)MapView.Instance.LastKnownPosition;
			MapView.Instance.ConstrainCamera(boxCollider, null, false);

		}

		void OnDisable()
		{
			// Stops a pending wait, so the camera cannot be constrained after the component is
			// disabled.
			StopAllCoroutines();
			if (MapView.Instance != null)
			{
				MapView.Instance.ConstrainCamera(null, null, false);
			}
		}
	}
}
