/*
 * Moves a UI root toward the side of the screen that has more room: RightOffset when the newly
 * enabled context object is in the left half of the viewport, otherwise LeftOffset.
 */
using UnityEngine;

namespace Lorsalio
{
	public class ContextUIPlacement : MonoBehaviour
	{
		[SerializeField]
		private Transform UIRoot;

		[SerializeField]
		private Vector2 LeftOffset = Vector2.zero;

		[SerializeField]
		private Vector2 RightOffset = Vector2.zero;
		
		private void OnEnable()
		{
			MonoSingleton<ContextUIManager>.Instance.ContextEnable.Add(OnContextEnable);
		}

		private void OnDisable()
		{
			MonoSingleton<ContextUIManager>.Instance.ContextEnable.Remove(OnContextEnable);
		}

		private void OnContextEnable(GameObject gameObject, bool invokeGlobals)
		{
			// Viewport x runs from 0 at the left edge to 1 at the right, so an object at 0.3 picks
			// RightOffset. This requires GameCamera to be set on the manager.
			if(MonoSingleton<ContextUIManager>.Instance.GameCamera.Camera.WorldToViewportPoint(gameObject.transform.position).x < 0.5f)
				UIRoot.transform.localPosition = RightOffset;
			else
				UIRoot.transform.localPosition = LeftOffset;
		}
	}
}
