/*
 * Hides one overlay page chosen in the inspector, either on demand through ClosePage or as soon as
 * the component is enabled when m_runOnEnable is set.
 */
using UnityEngine;
using Lorsalio.Utils;

namespace Lorsalio.UI
{
	public class CloseOverlayPage : MonoBehaviour
	{
		#region Inspector

		[HashEnum(typeof(GuiPageIdentifier))]
		[SerializeField] protected GuiPageIdentifier m_pageToClose;

		[SerializeField] protected bool m_runOnEnable;

		#endregion
		
		#region Monobehaviour

		private void OnEnable()
		{
			if (m_runOnEnable)
			{
				ClosePage();
			}
		} 

		#endregion
		#region Public API
		public void ClosePage()
		{
			// A zero identifier counts as unset and hides nothing.
			if (m_pageToClose != 0)
			{
				OverlaySystem.Instance.HidePage(m_pageToClose);
			}
		} 
		#endregion
	}
}
