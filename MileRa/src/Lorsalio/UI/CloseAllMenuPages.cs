/*
 * Offers a public method that tells the menu system to close all pages.
 */
using Lorsalio;
using UnityEngine;

namespace Lorsalio.UI
{
	public class CloseAllMenuPages : MonoBehaviour
	{
		#region Public Methods

		public void CloseAllPages()
		{
			MenuSystem.Instance.CloseAllPages();
		}

		#endregion
	}
}
