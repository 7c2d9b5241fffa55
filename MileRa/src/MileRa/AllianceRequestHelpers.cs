/*
 * Keeps the on-screen rows for member join and merge requests in line with fresh request lists.
 * PopulateRequests first destroys rows whose request no longer appears and removes their keys from
 * the two dictionaries. It then creates a row for each request not yet keyed, yielding every
 * YieldAmount items so the work is spread over frames, and invokes onFinished at the end. Rows
 * whose request is still listed are left untouched. Member rows are keyed by player id and merge
 * rows by alliance id.
 */
namespace MileRa
{
	using System;
	using System.Collections;
	using System.Collections.Generic;

	using Lorsalio.Localisation;
	using Lorsalio.Server;
	using Lorsalio.Utils;
	using StringTable = Lorsalio.Localisation.StringTable;

	using Lorsalio.UI.Binding;

	using UnityEngine;

	public class AllianceRequestHelpers
	{
		/// <summary>
		/// Yields fall at i = 0, 10, 20 and so on, so 25 member requests yield three times.
		/// </summary>
		const int YieldAmount = 10;

		public static IEnumerator PopulateRequests(
			List<AllianceMemberRequestDefinition> memberRequests,
			List<AllianceMergeRequestDefinition> mergeInRequests,
			Dictionary<string, AllianceRequestViewWrapper> requestEntries,
			Dictionary<string, AllianceRequestViewWrapper> mergeEntries,
			Transform requestContainer,
			Transform mergeContainer,
			AllianceMemberLevels allianceMemberLevel,
			GameObject memberRequestPrefab,
			GameObject mergeRequestPrefab,
			int siblingOffset = 0,
			Action onFinished = null)
		{
			// non destructive rather than dumb

			var keysToRemove = new Dictionary<string, bool>();
			// The rows are copied to a list and removals are collected in keysToRemove because a
			// dictionary cannot be changed while it is being enumerated.
			var allEntries = new List<AllianceRequestViewWrapper>();
			allEntries.AddRange(requestEntries.Values);
			allEntries.AddRange(mergeEntries.Values);

			foreach (var entry in allEntries)
			{
				var index = -1;

				if (!entry.IsMerge)
				{
					if (memberRequests != null)
					{
						// IndexOf matches by the default equality of the definition type,
						// comparing the row's Item with each new definition.
						index = memberRequests.IndexOf(((AllianceMemberRequestView)entry.Request).Item);
					}
				}
				else
				{
					for (var i = 0; mergeInRequests != null && i < mergeInRequests.Count; ++i)
					{

						var alliance = ((AllianceMergeRequestView)entry.Request).Item;

						// Merge rows are matched by alliance id instead of by object.
						if (alliance != null && mergeInRequests[i].alliance.allianceId.Equals(alliance.AllianceDefinition.allianceId))
						{
							index = i;
							break;
						}
					}
				}

				if (index == -1)
				{
					GameObject.Destroy(entry.GameObject);
					// The bool records which dictionary the key belongs to, and the loop below
					// uses it.
					keysToRemove.Add(entry.Request.GetRequesterId(), entry.IsMerge);
				}
			}

			// we must remove all orphaned keys from the dictionaries
			foreach (var kvp in keysToRemove)
			{
				if (!kvp.Value)
				{
					requestEntries.Remove(kvp.Key);
				}
				else
				{
					mergeEntries.Remove(kvp.Key);
				}
			}

			if (memberRequests != null)
			{
				for (var i = 0; i < memberRequests.Count; ++i)
				{
					var request = memberRequests[i];

					// Rows already keyed are skipped, so only new requests create objects.
					UpdateMemberRequestEntry(request, requestEntries, requestContainer, allianceMemberLevel, memberRequestPrefab, siblingOffset);
					if (i % YieldAmount == 0)
					{
						yield return null;
					}
				}
			}

			if (mergeInRequests != null)
			{
				for (var i = 0; i < mergeInRequests.Count; ++i)
				{
					var request = mergeInRequests[i];

					UpdateMergeRequestEntry(request, mergeEntries, mergeContainer, allianceMemberLevel, mergeRequestPrefab, siblingOffset);
					if (i % YieldAmount == 0)
					{
						yield return null;
					}
				}
			}

			if (onFinished != null)
			{
				onFinished.Invoke();
			}
		}

		/// <summary>
		/// Builds a row only when the player id has no entry yet, and fills its local-time request
		/// date.
		/// </summary>
		static void UpdateMemberRequestEntry(
			AllianceMemberRequestDefinition request,
			Dictionary<string, AllianceRequestViewWrapper> requestEntries,
			Transform list,
			AllianceMemberLevels allianceMemberLevel,
			GameObject requestPrefab,
			int siblingOffset = 0)
		{
			var id = request.player.playerId;
			if (!requestEntries.ContainsKey(id))
			{
				var newEntryObj = GameObject.Instantiate(requestPrefab);
				// Uses Unity's object truth test, which is false for a null or destroyed object.
				if (newEntryObj)
				{
					var newEntry = newEntryObj.GetComponent<AllianceMemberRequestView>();

					// Without the component it logs and returns, and the id stays unregistered.
					if (newEntry == null)
					{
						HLOutput.LogError("Merge request prefab '" + newEntryObj.name + "' doesnt have the 'AllianceMemberRequestView' Component");
						return;
					}

					newEntry.SetDefinition(request, list, allianceMemberLevel);

					// read timeOfRequest as date;
					var date = TimeUtils.FromUnixTime(request.timeOfRequest);
					// convert to local date
					var dateTimeString = string.Format(StringTable.GetString(Strings.DATE_YEAR_MONTH_DAY_FULL_TIME), date.ToLocalTime());
					newEntry.TimeOfRequest.Value = dateTimeString;


					// The wrapper must be in the dictionary before GetSiblingIndex runs, because
					// that method sorts the dictionary's values and searches for it.
					requestEntries[id] = new AllianceRequestViewWrapper(newEntry);

					var siblingIndex = GetSiblingIndex(requestEntries[id], requestEntries);
					// The offset shifts every row down, so sorted index 2 with offset 1 places the
					// row at child 3.
					newEntry.gameObject.transform.SetSiblingIndex(siblingIndex + siblingOffset);
				}
			}

		}

		/// <summary>
		/// Works like UpdateMemberRequestEntry for merge requests, keyed by the requesting
		/// alliance's id.
		/// </summary>
		static void UpdateMergeRequestEntry(
			AllianceMergeRequestDefinition request,
			Dictionary<string, AllianceRequestViewWrapper> mergeEntries,
			Transform list,
			AllianceMemberLevels allianceMemberLevel,
			GameObject requestPrefab,
			int siblingOffset = 0)
		{
			var id = request.alliance.allianceId;
			if (!mergeEntries.ContainsKey(id))
			{
				var newMergeEntryObj = GameObject.Instantiate(requestPrefab);
				if (newMergeEntryObj)
				{
					var newEntry = newMergeEntryObj.GetComponent<AllianceMergeRequestView>();

					newEntry.SetDefinition(request.alliance.allianceId, list, allianceMemberLevel);

					// read timeOfRequest as date;
					var date = TimeUtils.FromUnixTime(request.timeOfRequest);
					// convert to local date
					var dateTimeString = string.Format(StringTable.GetString(Strings.DATE_YEAR_MONTH_DAY_FULL_TIME), date.ToLocalTime());
					newEntry.TimeOfRequest.Value = dateTimeString;

					mergeEntries[id] = new AllianceRequestViewWrapper(newEntry);

					var siblingIndex = GetSiblingIndex(mergeEntries[id], mergeEntries);
					newEntry.gameObject.transform.SetSiblingIndex(siblingIndex + siblingOffset);
				}
			}
		}

		/// <summary>
		/// Sorts a copy of all wrappers with the wrapper's CompareTo and returns the new entry's
		/// position, re-sorting the whole set on each insert.
		/// </summary>
		static int GetSiblingIndex(AllianceRequestViewWrapper newEntry, Dictionary<string, AllianceRequestViewWrapper> existingEntries)
		{
			var list = new List<AllianceRequestViewWrapper>(existingEntries.Values);
			list.Sort();
			return list.IndexOf(newEntry);
		}
	}
}
