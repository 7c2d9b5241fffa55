/*
 * When enabled, unloads each listed page through the page loader, or, with unloadAllPages set,
 * every loaded page except the listed ones.
 */
using UnityEngine;
using Lorsalio.Utils;

namespace Lorsalio.UI
{
	/// <summary>
	/// Used on any in-scene object to unload a single page
	/// </summary>
	public class GuiPageUnloader : MonoBehaviour
	{
		[HashEnum(typeof(GuiPageIdentifier))]
		[SerializeField]
		private GuiPageIdentifier[] pagesToUnload;

		[SerializeField]
		private bool unloadAllPages = false;



		private void OnEnable()
		{
			if(unloadAllPages == true)
			{
				// In this mode the array lists the pages to keep.
				MonoSingleton<GuiPageLoader>.Instance.UnloadAllPages(pagesToUnload);
			} else
			{
				for(int i = 0; i < pagesToUnload.Length; i++)
				{
					MonoSingleton<GuiPageLoader>.Instance.UnloadPage(pagesToUnload[i], true);
				}
			}
		}
	}
}
