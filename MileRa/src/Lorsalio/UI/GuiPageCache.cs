using  Lorsalio;
using UnityEngine;
using Lorsalio.Utils;

namespace Lorsalio.UI
{
	/// <summary>
	/// <para>A page cache which, when its scene loads, loads all of the specified pages.</para>
	/// 
	/// <para>All pages specified and their dependencies WILL be loaded as part of this instance!</para>
	/// </summary>
	public class GuiPageCache : MonoBehaviour
	{
		[SerializeField]
		[HashEnum(typeof(GuiPageIdentifier))]
		private GuiPageIdentifier[] m_pagesToCache;

		private void Awake()
		{
			foreach (GuiPageIdentifier page in m_pagesToCache)
			{
				if (page != GuiPageIdentifier.None)
				{
					// Each listed page is preloaded with no callback; None entries are skipped.
					MonoSingleton<GuiPageLoader>.Instance.LoadPage(page, null, true);
				}
			}
		}
	}

}
