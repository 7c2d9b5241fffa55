/*
 * Places a timeline bookmark marker at an x position with an optional label, shows a running count
 * as markers stack, and shifts and rescales itself when paired.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.Assertions;

namespace MileRa {
	public class TimelineBookmarkIcon : MonoBehaviour {
		
		public BattlePage.TimelineBookmark BookmarkType;
		
		[SerializeField]
		private UnityEngine.UI.Text textComponent;
		/// <summary>
		/// Starts at 1, so the first IncrementMarkerCount shows "2".
		/// </summary>
		private int currentValue = 1;
		[SerializeField]
		private Vector3 offsetPosition = new Vector3 (0.0f, 0.0f, 0.0f);
		[SerializeField]
		private Vector3 offsetScale = new Vector3 (0.75f, 0.75f, 0.75f);
				
		// Methods
		public void SetUp(float xPosition, string text = "")
		{
			transform.localPosition = new Vector3(xPosition, 0.0f, 0.0f);
			if (textComponent != null)
			{
				textComponent.text = text;
			}
		}

		public void IncrementMarkerCount()
		{
			currentValue++;
			textComponent.text = string.Empty + currentValue;
		}

		public void SetAsDoubleMarker()
		{
			// Position is offset relative to the current one while scale is replaced, so repeat
			// calls keep shifting but leave scale fixed.
			transform.localPosition += offsetPosition;
			transform.localScale = offsetScale;
		}
	}

}
