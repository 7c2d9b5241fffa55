/*
 * Keeps a Unity list of alliance member rows in step with a member list, running as a coroutine.
 * PopulateMembers first destroys the rows whose member has gone or is now excluded. It then builds
 * a row from the prefab for each new member, stores it in the shared dictionary under the player
 * id, and moves it to its sorted place using GetSiblingIndex. That placement relies on the
 * ordering and equality defined by AllianceMemberView. The coroutine pauses for a frame every few
 * members and calls onFinished after the last one.
 */
using System.Collections;
using System.Collections.Generic;
using MileRa;
using Lorsalio.Server;
using UnityEngine;

namespace MileRa
{
    public class AllianceMemberHelpers
    {
        /// <summary>
        /// Yields happen when i is a multiple of this, so with 25 members the coroutine pauses
        /// after members 0, 10 and 20.
        /// </summary>
        private const int YieldAmount = 10;

        private static bool IncludeMember(AllianceMemberDefinition member, bool excludeLocalPlayer)
        {
            if (member == null) return false;
            // Null members are never shown. When excludeLocalPlayer is false every other member
            // passes; when it is true, only members whose id differs from the local player's pass.
            return excludeLocalPlayer ? member.player.playerId != PlayerState.me.PlayerId : true;
        }

        public static IEnumerator PopulateMembers(List<AllianceMemberDefinition> members, AllianceData alliance, Dictionary<string, AllianceMemberView> allianceMemberEntries, Transform list, AllianceMemberLevels allianceMemberLevel, GameObject prefab, int siblingOffset = 0, bool excludeLocalPlayer = false, System.Action onFinished = null)
        {
            // get a list of stale entries
            var keysToRemove = new List<string>();
            foreach (var entry in allianceMemberEntries)
            {
                // keep the entry if it is still in the member list
                int allianceMemberEntryIndex = members.IndexOf(entry.Value.Item);
                if (allianceMemberEntryIndex == -1 || !IncludeMember(entry.Value.Item, excludeLocalPlayer))
                {
                    // else, get rid of it!
                    Object.Destroy(entry.Value.gameObject);
                    keysToRemove.Add(entry.Key);
                }
            }

            // Keys are removed after the loop above because changing a Dictionary while
            // enumerating it throws.
            foreach (var key in keysToRemove)
				allianceMemberEntries.Remove(key);

            for (var i = 0; i < members.Count; ++i)
            {
                // Members already shown keep their existing row, so repeated calls only add the
                // missing ones.
                if (!allianceMemberEntries.ContainsKey(members[i].player.playerId) && IncludeMember(members[i], excludeLocalPlayer))
                {

                    var prefabInstance = Object.Instantiate(prefab);
                    if (prefabInstance)
                    {
                        var entry = prefabInstance.GetComponent<AllianceMemberView>();
                        allianceMemberEntries[members[i].player.playerId] = entry;

                        entry.Alliance = alliance;
                        entry.SetDefinition(members[i], list, allianceMemberLevel);

                        // place the entry at its sorted position (rank, then name)
                        int sortedIndex = GetSiblingIndex(entry, allianceMemberEntries);
                        // siblingOffset shifts every row past that many earlier children of the
                        // parent; for example, sorted index 2 with offset 1 gives sibling index 3.
                        entry.gameObject.transform.SetSiblingIndex(sortedIndex + siblingOffset);
                    }
                }

                if (i % YieldAmount == 0)
                {
                    yield return null;
                }
            }

            if (onFinished != null) onFinished();
        }

        /// <summary>
        /// Returns the expected position of the new entry in the sorted list
        /// </summary>
        /// <param name="newEntry"></param>
        /// <param name="existingEntries"></param>
        /// <returns></returns>
        private static int GetSiblingIndex(AllianceMemberView newEntry, Dictionary<string, AllianceMemberView> existingEntries)
        {
            // The new entry is already in the dictionary. Sorting all values with
            // AllianceMemberView.CompareTo and then finding the entry through its player-id Equals
            // gives its place among all rows, at the cost of a full sort for each inserted row.
            var sortedEntries = new List<AllianceMemberView>(existingEntries.Values);
            sortedEntries.Sort();
            return sortedEntries.IndexOf(newEntry);
        }
    }
}
