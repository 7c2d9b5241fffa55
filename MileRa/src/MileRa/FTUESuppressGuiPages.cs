/*
 * When enabled and FTUEManager exists, hides or shows the listed dialog and overlay pages. If
 * unsuppressPages is set and no pages are listed, all standard menus are shown instead.
 */
using Lorsalio.Utils;
using Lorsalio.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
	public class FTUESuppressGuiPages : MonoBehaviour
	{
		[SerializeField]
		private bool unsuppressPages;
		[SerializeField]
		[HashEnum(typeof(GuiPageIdentifier))]
		private List<GuiPageIdentifier> pagesToSuppress = new List<GuiPageIdentifier>();

		private Coroutine waitOnFTUEManager;

		private void OnEnable()
		{
			waitOnFTUEManager = StartCoroutine(WaitForFTUE());
		}

		private IEnumerator WaitForFTUE()
		{
			yield return MonoSingleton<FTUEManager>.WaitOnInstance();

			// unsuppressPages with an empty list shows all pages; otherwise the listed pages are
			// suppressed or shown.
			if(unsuppressPages && pagesToSuppress.Count == 0)
			{
				FTUEManager.Instance.ShowStandardMenus();
			}
			else
			{
				FTUEManager.Instance.SuppressGuiPages(pagesToSuppress, !unsuppressPages);
			}
		}

		private void OnDisable()
		{
			// Only the pending wait is stopped; pages already hidden stay hidden.
			if(waitOnFTUEManager != null)
			{
				StopCoroutine(waitOnFTUEManager);
			}
		}
	}
}
