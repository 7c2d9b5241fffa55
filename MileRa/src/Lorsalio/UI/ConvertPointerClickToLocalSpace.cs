/*
 * Turns pointer clicks on this object into 2D points in its own local space and raises
 * _onGetLocalSpaceClick with them. The camera tagged "UI Camera" is looked up on the first enable
 * and kept. A click goes through that camera to a world point, then through this transform's
 * inverse, and only clicks the gesture monitor accepts as taps are reported.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace Lorsalio.UI
{
	public class ConvertPointerClickToLocalSpace : MonoBehaviour, IPointerClickHandler
	{
		public event System.Action<Vector2> _onGetLocalSpaceClick = (s) => {};

		Camera uiCamera;

		public void OnEnable()
		{
			if (uiCamera == null)
			{
				string tag = "UI Camera";
				GameObject cameraObject = GameObject.FindWithTag(tag);
				uiCamera = cameraObject.GetComponent<Camera>();
			}
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			if (GestureMonitor.Instance.TapValid())
			{
				Vector2 mousePosition = eventData.position;
				Vector3 world = uiCamera.ScreenToWorldPoint(new Vector3(mousePosition.x, mousePosition.y));
				Vector3 local = transform.InverseTransformPoint(world);
				Vector2 local2D = new Vector2(local.x, local.y);

				if (_onGetLocalSpaceClick != null)
				{
					_onGetLocalSpaceClick(local2D);
				}
			}

		}
	}
}
