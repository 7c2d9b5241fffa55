/*
 * Shows or hides a hero avatar object, and when it is shown, turns on only the child that matches
 * the hero's Free or Captured state.
 */
using UnityEngine;

namespace MileRa
{
	public class HeroAvatar : MonoBehaviour
	{
		public HeroAvatars AvatarId;
		public GameObject Free;
		public GameObject Captured;

		// Convenience method
		public void SetActive(bool active, HeroStates state) {
			gameObject.SetActive(active);
			if(active) {
				if(Free != null) {
					Free.SetActive(state == HeroStates.Free);
				}

				if(Captured != null) {
					Captured.SetActive(state == HeroStates.Captured);
				}
			}
		}
	}
}
