/*
 * Keeps a set of alliance views in step with a keyed alliance collection, spreading the work over
 * several frames. PopulateAlliances runs as a coroutine. It first destroys and drops views whose
 * key no longer appears. It then creates a view for each new alliance, parents it under the list
 * and moves it to its rank-sorted position from GetSiblingIndex. Views that already exist are left
 * as they are.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
	public class AllianceHelpers
	{
		const int YieldAmount = 10;

		public static IEnumerator PopulateAlliances(Dictionary<string, AllianceData> alliances, Dictionary<string, AllianceView> allianceEntries, Transform list, GameObject allianceEntryPrefab)
		{
			// Keys are gathered first and removed afterwards, because removing from a dictionary
			// while enumerating it throws.
			List<string> keysToRemove = new List<string>();
			foreach (KeyValuePair<string, AllianceView> entry in allianceEntries)
			{
				if (!alliances.ContainsKey(entry.Key))
				{
					if (entry.Value != null)
					{
						Object.Destroy(entry.Value.gameObject);
					}
					keysToRemove.Add(entry.Key);
				}
			}

			foreach (string key in keysToRemove)
			{
				allianceEntries.Remove(key);
			}

			int index = 0;
			// Now update the regular cards
			foreach (KeyValuePair<string, AllianceData> alliance in alliances)
			{
				index++;
				// Check if alliance exists in existing view
				if (!allianceEntries.ContainsKey(alliance.Key))
				{
					// if not create a new prefab
					GameObject prefabInstance = Object.Instantiate(allianceEntryPrefab);
					if (prefabInstance)
					{
						AllianceView entry = prefabInstance.GetComponent<AllianceView>();
						if (entry != null)
						{
							// The view is registered before sorting so that GetSiblingIndex finds
							// it among the dictionary's values.
							allianceEntries[alliance.Key] = entry;
							entry.SetDefinition(alliance.Value, list);
							int sortedIndex = GetSiblingIndex(entry, allianceEntries);
							entry.gameObject.transform.SetSiblingIndex(sortedIndex);
						}
					}
				}

				// The counter covers every alliance, new or not; with 25 alliances the loop yields
				// after the 10th and 20th, so the work spans three frames.
				if (index % YieldAmount == 0)
				{
					yield return null;
				}
			}
		}

		private static int GetSiblingIndex(AllianceView newEntry, Dictionary<string, AllianceView> existingEntries)
		{
			// Sorts every view, the new one included, by AllianceView.CompareTo (ascending Rank
			// stat); IndexOf then finds the new view through the alliance-id Equals override.
			List<AllianceView> listEntries = new List<AllianceView>(existingEntries.Values);
			listEntries.Sort();

			return listEntries.IndexOf(newEntry);
		}
	}
}
