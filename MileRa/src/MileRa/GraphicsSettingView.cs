/*
 * Mirrors two animation flags of the graphics setting manager in two toggles. Start copies the
 * stored flags into the toggles and the two Change methods write a new toggle state straight back.
 * Start attaches no listeners, so the Change methods run only when something else calls them.
 */
using Lorsalio;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
	public class GraphicsSettingView : MonoBehaviour
	{
		[SerializeField]
		private Toggle enableCardDrawAnimationToggle;
        [SerializeField]
        private Toggle enableSynthesisAnimationToggle;

		protected void Start()
		{
			enableCardDrawAnimationToggle.isOn = GraphicsSettingManager.Instance.EnableCardDrawAnimation;
            enableSynthesisAnimationToggle.isOn = GraphicsSettingManager.Instance.EnableSynthesisAnimation;
        }

		public void ChangeCardDrawAnimationSetting(bool toggle)
		{
            GraphicsSettingManager.Instance.EnableCardDrawAnimation = toggle;
		}

        public void ChangeSynthesisAnimationSetting(bool toggle)
        {
            GraphicsSettingManager.Instance.EnableSynthesisAnimation = toggle;
        }
    }
}
