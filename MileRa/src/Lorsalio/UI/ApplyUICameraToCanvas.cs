/*
 * On each enable, points the assigned canvas at the camera on the object tagged "UI Camera".
 */
using UnityEngine;

namespace Lorsalio.UI {
	public class ApplyUICameraToCanvas: MonoBehaviour {
		[SerializeField]
		private Canvas canvas;
		public void OnEnable() {
			if(canvas != null) {
				Camera uiCam = GameObject.FindWithTag("UI Camera").GetComponent<Camera>();
				canvas.worldCamera = uiCam;
			}
		}
	}
}
