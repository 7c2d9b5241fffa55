namespace MileRa
{
	using System;
	using System.Collections.Generic;
	using Lorsalio;
	using Lorsalio.Localisation;
	using UnityEngine;
	
	public class VassalHelpers
	{
		/// <summary>
		/// Coroutine that brings the view dictionary in line with the vassal list: destroys views
		/// whose id is gone, refreshes the rest and creates missing ones. Yields every tenth vassal
		/// so a long list is spread over frames.
		/// </summary>
		public static System.Collections.IEnumerator PopulateVassals(List<Lorsalio.Server.Vassal> vassals,
			Dictionary<string, VassalView> vassalEntries,
			Transform allianceVassalList,
			Transform playerVassalList,
			GameObject allianceVassalPrefab,
			GameObject playerVassalPrefab,
			Action<int, int> onFinished = null)
		{
			// legacy references may be on one list. Use it for both
			if (playerVassalList == null)
			{
				playerVassalList = allianceVassalList;
			}
			if (allianceVassalList == null)
			{
				allianceVassalList = playerVassalList;
			}

			// Keys are collected first and removed afterwards because removing from a dictionary
			// while enumerating it throws.
			List<string> keysToRemove = new List<string>();
			foreach (var entry in vassalEntries)
			{
				// see if the item is not contained anymore
				int index = 0;
				for(index = 0; index < vassals.Count; index++)
				{
					if (vassals[index].vassalId.Equals(entry.Key))
					{
						break;
					}
				}

				// The loop only runs to the end when no vassal matched, so index equal to Count
				// means this entry is stale.
				if (index >= vassals.Count)
				{
					GameObject.Destroy(entry.Value.gameObject);
					keysToRemove.Add(entry.Key);
				}
			}
			// remove the destroyed gameobjects from the list
			foreach(string key in keysToRemove)
			{
				vassalEntries.Remove(key);
			}

			// add missing items for entries
			int numAlliances = 0;
			int numPlayers = 0;
			for (int i = 0; i < vassals.Count; i++)
			{
				if (vassals[i].isPlayer)
				{
					numPlayers++;
				}
				else
				{
					numAlliances++;
				}

				if (vassalEntries.ContainsKey(vassals[i].vassalId))
				{
					// it exists, just refresh the dirty status
					VassalView click = vassalEntries[vassals[i].vassalId];

					// mark strings as dirty
					LocalisedUIString[] strings = click.GetComponentsInChildren<LocalisedUIString>();
					foreach (LocalisedUIString str in strings)
					{
						str.MakeDirty();
					}
					
				}
				else
				{
					// need to create the object
					GameObject prefabInstance = null;
					if (vassals[i].isPlayer)
					{
						prefabInstance = GameObject.Instantiate(playerVassalPrefab);
					}
					else
					{
						prefabInstance = GameObject.Instantiate(allianceVassalPrefab);
					}

					if (prefabInstance)
					{
						VassalView click = prefabInstance.GetComponent<VassalView>();
						// The new view is stored before the sibling index is computed, so the sort
						// below includes it.
						vassalEntries[vassals[i].vassalId] = click;
						
						// set the info
						if (vassals[i].isPlayer)
						{
							click.SetDefinition(vassals[i], playerVassalList);
						}
						else
						{
							click.SetDefinition(vassals[i], allianceVassalList);
						}

						// Sorting order
						int sortedIndex = GetSiblingIndex(click, vassalEntries);
						click.gameObject.transform.SetSiblingIndex(sortedIndex);

						// mark strings as dirty
						LocalisedUIString[] strings = click.GetComponentsInChildren<LocalisedUIString>();
						foreach (LocalisedUIString str in strings)
						{
							str.MakeDirty();
						}
					}

				}
				
				// Yields on i = 0, 10, 20 and so on, so the first frame only handles one vassal.
				if (i % 10 == 0)
				{
					yield return null;
				}
			}
			
			// Counts cover every vassal in the list, including those whose prefab failed to
			// instantiate.
			if( onFinished != null)
			{
				onFinished(numAlliances, numPlayers);
			}
		}
		
		/// <summary>
		/// Index of the entry in a sorted copy of the views sharing its parent, or -1 if it is not among them.
		/// </summary>
		private static int GetSiblingIndex(VassalView newEntry, Dictionary<string, VassalView> existingEntries)
		{
			List<VassalView> entries = new List<VassalView>();
			foreach (VassalView view in existingEntries.Values)
			{
				if (view.transform.parent == newEntry.transform.parent)
				{
					entries.Add(view);
				}
			}
			entries.Sort();
			return entries.IndexOf(newEntry);
		}
	}
}
