/*
 * Offers a public method that closes all dialog pages, passing false.
 */
using Lorsalio;
using UnityEngine;

namespace Lorsalio.UI
{
	public class CloseAllDialogPages : MonoBehaviour
	{
		#region Public Methods

		public void CloseAllPages()
		{
			DialogSystem.Instance.CloseAllPages(false);
		}

		#endregion
	}
}
