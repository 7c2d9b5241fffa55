/*
 * Deactivates every direct child, but not grandchildren, each time this object is disabled.
 */
using UnityEngine;
using Lorsalio.Utils;

public class DisableChildrenOnDisable : MonoBehaviour 
{
	void OnDisable()
	{
		for (int childIndex = 0; childIndex < transform.childCount; ++childIndex)
		{
			transform.GetChild(childIndex).gameObject.SetActive(false);
		}
	}
}
