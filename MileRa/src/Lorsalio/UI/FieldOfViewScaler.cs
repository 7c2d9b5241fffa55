/*
 * Sets a camera's field of view once, on Awake, by interpolating linearly between two aspect-ratio
 * and FoV pairs according to the screen's aspect ratio.
 */
using UnityEngine;
using UnityEngine.Serialization;

namespace Lorsalio.UI
{
	[AddComponentMenu("Lorsalio UI/Effects/Field Of View Scaler", 16)]
	public class FieldOfViewScaler : MonoBehaviour
	{
		[SerializeField]
		[FormerlySerializedAs("camera")]
		private Camera fovCamera;
		
		[SerializeField]
		private RatioFoV ratioFoV1 = new RatioFoV();
		
		[SerializeField]
		private RatioFoV ratioFoV2 = new RatioFoV();

		private void Awake()
		{
			CalculateFoV();
		}

		private void CalculateFoV()
		{
			if (fovCamera != null)
			{
				var width = (float) Screen.width;
				var height = (float) Screen.height;
				var aspectRatio = width / height;
				var ratio1Aspect = ratioFoV1.ratio.x / ratioFoV1.ratio.y;
				var ratio2Aspect = ratioFoV2.ratio.x / ratioFoV2.ratio.y;
				// t is not clamped, so screens outside the two ratios extrapolate; with 16:9 at 60
				// and 4:3 at 70, a 1.556 screen gives t 0.5 and FoV 65.
				var t = (aspectRatio - ratio1Aspect) / (ratio2Aspect - ratio1Aspect);
				var fov = ratioFoV1.fov + t * (ratioFoV2.fov - ratioFoV1.fov);
				fovCamera.fieldOfView = fov;
			}
		}

		[System.Serializable]
		public class RatioFoV
		{
			public Vector2 ratio;
			public float fov;
		}
	}
}
