/*
 * Marks inventory items as viewed once the page has stayed enabled for setViewedDelay seconds;
 * disabling it sooner stops the coroutine, so nothing is marked.
 */
using Lorsalio.UI;
using UnityEngine;
using System.Collections;

namespace MileRa
{
	public class PlayerInventoryPage : MonoBehaviour
	{

		private Coroutine inventoryViewedCoroutine;
		[SerializeField]  private float setViewedDelay = 1f;

		public void OnEnable()
		{
			inventoryViewedCoroutine = StartCoroutine(SetInventoryViewed());
		}
			
		public void OnDisable()
		{
			if(inventoryViewedCoroutine != null)
			{
				StopCoroutine(inventoryViewedCoroutine);
			}
		}

		private IEnumerator SetInventoryViewed()
		{
			yield return new WaitForSeconds(setViewedDelay);
			PlayerState.Instance.UpdateInventoryItemsViewed();
		}

	}
}
